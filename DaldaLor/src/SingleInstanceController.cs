/*
 * Runs the main form through the Visual Basic application model with single-instance mode on, so a
 * second launch is handed to the running instance, which only logs it. Main calls Run, and
 * OnCreateMainForm supplies MainForm2. ReStartAsAdmin starts an elevated copy of the executable
 * and then exits the current one.
 */
using Microsoft.VisualBasic.ApplicationServices;
using NLog;
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Win32 = Microsoft.Win32;

namespace DaldaLor
{
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        /// <summary>
        /// Optional; every use below checks it for null first.
        /// </summary>
        public Logger Logger { get; set; }

        public SingleInstanceController()
        {
            this.IsSingleInstance = true;
            this.StartupNextInstance += This_StartupNextInstance;
        }

        public void ReStartAsAdmin()
        {
            // https://stackoverflow.com/questions/5648258/how-to-start-new-instance-and-close-current-one

            if (Logger != null)
                Logger.Debug("Attempting ReStartAsAdmin");

            // disable the single instance restriction on 2nd start
            IsSingleInstance = false;

            HandleRestartOnExit(null, null);

            Application.Exit();
        }

        protected void HandleRestartOnExit(object sender, System.EventArgs args)
        {
            // Start a new instance.
            try
            {
                // The runas verb with UseShellExecute shows the UAC prompt. Declining it makes
                // Process.Start throw; the exception is caught and logged, and ReStartAsAdmin
                // still exits the current instance.
                Process.Start(new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    WorkingDirectory = System.Environment.CurrentDirectory,
                    FileName = Application.ExecutablePath,
                    Verb = "runas"
                });
                if (Logger != null)
                    Logger.Debug("Attempting ReStartAsAdmin - Proces.Start complete");
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.Error("User canceled Admin re-start. Cannot complete installation.");
            }
        }

        void This_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            if (Logger != null)
                Logger.Trace("this_StartupNextInstance");

            // this code executes when a second instance is detected.
        }

        protected override void OnCreateMainForm()
        {
            if (Logger != null)
                Logger.Trace("SingleInstanceController - OnCreateMainForm");

            MainForm = new MainForm2();
        }
    }
}
