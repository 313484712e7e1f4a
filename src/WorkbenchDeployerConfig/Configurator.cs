/*
 * Shows a window listing every install context parameter as a "key = value" line, closed with an
 * OK button.
 */
using System.Configuration.Install;
using System.Windows.Forms;

namespace WorkbenchDeployerConfig
{
    public class Configurator : Form
    {
        public Configurator(InstallContext context)
        {
            Text = "Workbench Deployer Config";
            var list = new ListBox { Dock = DockStyle.Fill };
            // A null context leaves the list empty.
            if (context != null)
                foreach (string key in context.Parameters.Keys)
                    list.Items.Add(key + " = " + context.Parameters[key]);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            // Enter clicks OK, whose DialogResult closes a modal dialog returning OK.
            AcceptButton = ok;
        }
    }
}
