/*
 * Either waits for another process to exit and then calls UpdateLauncher in a reflectively loaded
 * patch library, or by default runs MainApp.exe in a new shadow-copying application domain,
 * passing every argument through.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace AppStart
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Patch mode reads args[1] as a process id and args[2] as UpdateLauncher's argument,
            // so fewer than three arguments throw.
            if (args.Length > 0 && args[0] == "PATCHLAUNCHER")
            {
                Process launcherProc= Process.GetProcessById(Convert.ToInt32(args[1]));
                launcherProc.CloseMainWindow();
                // The update call is reached only after the target process has exited.
                launcherProc.WaitForExit();
                Assembly patchDLL = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "dlls\\patchsupport.dll");
                Object patchApp = patchDLL.CreateInstance("patchsupport.PatchApplication");
                object[] paraAry = new Object[1];
                paraAry[0]=args[2];
                patchApp.GetType().InvokeMember("UpdateLauncher", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, patchApp, paraAry);

            }
            else
            {
                AppDomainSetup setup = new AppDomainSetup();
                // Shadow copying makes the domain load copies of assemblies, leaving the files in
                // the base directory unlocked.
                setup.ShadowCopyFiles = "true";
                setup.ConfigurationFile = AppDomain.CurrentDomain.BaseDirectory + "MainApp.exe.config";
                AppDomain domain = AppDomain.CreateDomain("6NDomain", AppDomain.CurrentDomain.Evidence, setup);
                domain.ExecuteAssembly(AppDomain.CurrentDomain.BaseDirectory + "MainApp.exe", args);

            }
        }
    }
}
