/*
 * Runs the installer's custom action with a "/server=build01" argument and answers its first open
 * form through a timer, then compares the returned text. It also checks the domain name read from
 * an LDAP entry, and returns the failure count as the exit code.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.DirectoryServices;
using System.Windows.Forms;
using WorkbenchDeployerConfig;

class Tests {
    static int passed, failed;

    static void Check(string name, bool ok) {
        if (ok) passed++; else { failed++; Console.WriteLine("FAIL " + name); }
    }

    static string Install(Action<Form> answer) {
        var timer = new Timer { Enabled = true };
        // Tick fires only while a message loop runs during Install; stopping first makes the
        // answer run once.
        timer.Tick += (s, e) => { timer.Stop(); answer(Application.OpenForms[0]); };
        try {
            new CustomAction.CustomAction { Context = new InstallContext(null, new[] { "/server=build01" }) }.Install(new Hashtable());
            return "installed";
        } catch (Exception e) { return e.Message; }
    }

    static int Main() {
        string listed = null;
        Check("OK", Install(f => { listed = ((ListBox)f.Controls[0]).Items[0] + ""; f.AcceptButton.PerformClick(); }) == "installed" && listed.EndsWith("server = build01"));
        Check("close", Install(f => f.Close()) == "Configuration has failed.");
        Check("domain", new DirectoryEntry("LDAP://127.0.0.1:3890/ou=Build,dc=corp,dc=test").GetDomainName() == "corp");
        Console.WriteLine(passed + " passed, " + failed + " failed");
        // Zero means every check passed.
        return failed;
    }
}
