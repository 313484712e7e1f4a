/*
 * After the base install work, shows a centered configuration dialog built from the install
 * context, and fails the install unless the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Permissions;
using WorkbenchDeployerConfig;

namespace CustomAction {
    [RunInstaller(true)]
    public class CustomAction : Installer {
        [SecurityPermission(SecurityAction.Demand)]
        public override void Install(System.Collections.IDictionary stateSaver) {
            base.Install(stateSaver);

            var configurator = new Configurator(this.Context) {
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen
            };

            var result = configurator.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.OK) {
                // Throwing here fails the Install step, so the installer rolls back instead of
                // finishing unconfigured.
                throw new Exception("Configuration has failed.");
            }
        }
    }
}
