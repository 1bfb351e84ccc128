using System;
using System.Threading;
using System.Windows.Forms;
using WadeEditor;

namespace Tests
{
    /// <summary>
    /// Run as a program (Tests.exe with the editor's switches), this opens the main window as
    /// Program.Main does behind the licence check, so the window reads this process's command
    /// line, and prints what it took from it.
    /// </summary>
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Logger.CLogger.Initialize();
            using (var main = new CMain())
            {
                main.Show();
                Application.DoEvents();
                Console.WriteLine("culture=" + Thread.CurrentThread.CurrentUICulture.LCID);
                Console.WriteLine("language=" + WadeEditor.Properties.Settings.Default.AppDefaultLanguage);
                Console.WriteLine("limits=" + CSettings.MaxNumSingleVariables + "/" + CSettings.MaxNumDoubleVariables + "/" + CSettings.MaxNumMeasuredVariables);
                Console.WriteLine("stations=" + string.Join(",", main.WEPProjectData.WEMGetStationsNameList()));
                main.Close();
            }
            return 0;
        }
    }
}
