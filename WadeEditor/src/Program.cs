using System;
using System.Windows.Forms;
using Logger;

namespace WadeEditor
{
    /// <summary>
    /// The start: the logger, one instance only, the licence check (kept while the window is
    /// open), then the main window.
    /// </summary>
    public static class Program
    {
        /// <summary>How often the licence is checked again while the window is open.</summary>
        private const int LicenseCheckInterval = 10 * 60 * 1000;

        [STAThread]
        public static int Main()
        {
            CLogger.Initialize();
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            if (CProcess.WEMIsOtherInstanceRunning())
            {
                CLogger.Info("Another instance is running");
                return 1;
            }
            try
            {
                CRegistration registration = new CRegistration();
                if (!registration.IsRegistered())
                {
                    CLogger.Info("No valid licence: the start ends");
                    return 2;
                }

                using (Timer licenseTimer = new Timer())
                {
                    licenseTimer.Interval = LicenseCheckInterval;
                    licenseTimer.Tick += delegate { registration.timerLicenseCheck_Tick(); };
                    licenseTimer.Start();
                    System.Windows.Forms.Application.Run(new CMain());
                }
                return 0;
            }
            finally
            {
                CProcess.WEMFinishApp();
            }
        }
    }
}
