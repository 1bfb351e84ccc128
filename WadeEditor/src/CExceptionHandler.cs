using System;
using Logger;

namespace WadeEditor
{
    /// <summary>
    /// Handles the exceptions that the editor catches: each is written to the error log and
    /// reported in the log window.
    /// </summary>
    public static class CExceptionHandler
    {
        public static void WEMProcessError(Exception ex)
        {
            CLogger.Error(ex);
            if (CMain.TBoxHook != null)
            {
                CMain.TBoxHook.Invoke(true, CMain.WEMGetString("Exception_caught") + ": " + WEMGetExceptionMessages(ex));
            }
        }

        public static string WEMGetExceptionMessages(Exception ex)
        {
            return CLogger.GetExceptionMessages(ex);
        }
    }
}
