/*
 * Runs the app as a single instance identified by a fixed GUID. The first instance listens for
 * arguments from later launches, starts logging, loads every configuration, runs the main form,
 * and then saves the configurations and shuts logging down once the form closes. Any later launch
 * only forwards its command-line arguments to the first instance and returns. Forwarded arguments
 * are handed to the form on its UI thread.
 */
using System;
using System.Windows.Forms;
using GaldaBex;
using SKCLNET;
using System.Security.Cryptography;

namespace IntelliGantt
{
    static class Program
    {
        /// <summary>
        /// Assigned inside the Application.Run call, so it stays null until the main form has been
        /// constructed.
        /// </summary>
        static Main sForm;

        [STAThread]
        static void Main()
        {
            // See https://msdn.microsoft.com/en-us/library/system.threading.mutex.aspx
            // Get a unique identifier for the app so that only a single instance can run.
            // Each instance must have the same signature.
            Guid signatureGuid = Guid.Parse("{F6217656-44DB-4786-88D6-579E4041F399}");
            using (IntelliGanttSingleton singleInstance = new IntelliGanttSingleton(signatureGuid))
            {
                if (singleInstance.IsFirstInstance)
                {
                    singleInstance.ArgumentsReceived += singleInstance_ArgumentsReceived;
                    // Listening starts before the form exists, so arguments that arrive while
                    // configurations load hit the null check in the handler and are ignored.
                    singleInstance.ListenForArgumentsFromSuccessiveInstances();

                    // Ensure logging initializes.
                    MeldaNo.Logger.Initialize();

                    // Configurations load before the form is constructed and are saved only after
                    // Run returns, which happens when the main form closes.
                    LoadConfigurations();

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Let the Main form receive remaining arguments
                    Application.Run(sForm = new Main(Environment.GetCommandLineArgs()));

                    // Save settings
                    SaveConfigurations();

                    // Cleanup logging.
                    MeldaNo.Logger.Shutdown();
                }
                else
                {
                    // Pass Args to the already running instance.
                    singleInstance.PassArgumentsToFirstInstance(Environment.GetCommandLineArgs());
                }
            }
        }

        static void singleInstance_ArgumentsReceived(object sender, ArgumentsReceivedEventArgs e)
        {
            MeldaNo.Logger.EnteringMethod();
            // Eliminate the exception, "sForm has not be properly initialized"
            if (sForm == null)
            {
                MeldaNo.Logger.ExitingMethod("sForm == null");
                return;
            }
            // Invoke runs this delegate on the thread that owns the form's handle and blocks until
            // it completes, because the form's members are touched here.
            Action<string[]> args = new Action<string[]>(delegate(string[] arguments)
            {
                // Puts the window back into the normal state, for example out of minimized, before
                // the arguments are handled.
                sForm.WindowState = FormWindowState.Normal;

                sForm.HandleArguments(arguments);
            });
            sForm.Invoke(args, new object[] { e.Args });
            MeldaNo.Logger.ExitingMethod();
        }

        [STAThread()]
        static void LoadConfigurations()
        {
            ApplicationConfiguration.LoadXML();
            UIConfiguration.LoadXML();
            DomainConfiguration.LoadXML();
            WorkspaceConfiguration.LoadXML();
            ProjectConfiguration.LoadXML();
            SharepointConfiguration.LoadXML();
            BasecampConfiguration.LoadXML();
            LocalWorkGroupConfiguration.LoadXML();
            CloudWorkGroupConfiguration.LoadXML();
        }

        [STAThread()]
        static void SaveConfigurations()
        {
            // Saves the configurations in the same order that LoadConfigurations loads them.
            ApplicationConfiguration.SaveXML();
            UIConfiguration.SaveXML();
            DomainConfiguration.SaveXML();
            WorkspaceConfiguration.SaveXML();
            ProjectConfiguration.SaveXML();
            SharepointConfiguration.SaveXML();
            BasecampConfiguration.SaveXML();
            LocalWorkGroupConfiguration.SaveXML();
            CloudWorkGroupConfiguration.SaveXML();
        }
    }
}
