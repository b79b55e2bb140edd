// STAND-IN: a plain replacement for installutil, the host that runs an assembly's
// installer classes as the setup does. Mono's installutil passes no install context,
// so the installer would get none of its /key=value parameters. This host hands them on,
// keys without the leading '/' and values unchanged:
//   InstallUtil [/u] /key=value ... ASSEMBLY
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

class InstallUtil
{
    static int Main(string[] args)
    {
        bool bUninstall = false;
        string sAssembly = null;
        InstallContext context = new InstallContext();
        foreach (string sArg in args)
        {
            if (sArg == "/u" || sArg == "/uninstall") { bUninstall = true; }
            else if (sArg.StartsWith("/") && sArg.Contains("="))
            {
                int iEq = sArg.IndexOf('=');
                context.Parameters[sArg.Substring(1, iEq - 1)] = sArg.Substring(iEq + 1);
            }
            else { sAssembly = sArg; }
        }
        if (sAssembly == null)
        {
            Console.Error.WriteLine("usage: InstallUtil [/u] /key=value ... ASSEMBLY");
            return 1;
        }

        foreach (Type t in Assembly.LoadFrom(sAssembly).GetTypes())
        {
            RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(t, typeof(RunInstallerAttribute));
            if (!t.IsSubclassOf(typeof(Installer)) || run == null || !run.RunInstaller) { continue; }

            Installer installer = (Installer)Activator.CreateInstance(t);
            installer.Context = context;
            Hashtable state = new Hashtable();
            try
            {
                if (bUninstall) { installer.Uninstall(state); }
                else { installer.Install(state); installer.Commit(state); }
                Console.WriteLine("{0}: {1} done", t.FullName, bUninstall ? "uninstall" : "install");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("{0}: {1}", t.FullName, e.Message);
                if (!bUninstall) { installer.Rollback(state); }
                return 1;
            }
        }
        return 0;
    }
}
