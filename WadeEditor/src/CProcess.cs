/*
 * Static process checks. WEMIsOtherInstanceRunning opens a mutex named from the product name and
 * tries to own it without waiting. The mutex stays in a static field so WEMFinishApp can release
 * it at exit, from the thread that took it. WEMIsUnityRunning scans five process names for a
 * window title match. WEMUnityVersion reads a version from the registry key of the first edition
 * that WEMIsUnityInstalled finds.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using WadeEditor;

namespace WadeEditor
{
    public static class CProcess
    {
        private static Mutex m_Mutex;

        public static bool WEMIsOtherInstanceRunning()
        {
            string sMutexName = Application.ProductName + "_MultiStartPrevent";
            m_Mutex = new Mutex(false, sMutexName);
            // A zero timeout returns at once; true means this process now owns the mutex.
            if (m_Mutex.WaitOne(0, true))
            {
                // New Instance
                return false;
            }
            return true;
        }

        public static bool WEMIsApplicationRunning(string name, string title)
        {
            bool bReport = false;
            Process[] processes = Process.GetProcessesByName(name);
            foreach (Process p in processes)
            {
                // Case-insensitive substring test on the main window title; an empty title
                // argument matches any process.
                int iIndex = p.MainWindowTitle.ToLower().IndexOf(title.ToLower());
                if (iIndex >= 0)
                {
                    // found corresponding process
                    bReport = true;
                    break;
                }
            }

            return bReport;
        }

        public static bool WEMIsUnityRunning()
        {
            bool bReport = false;
            // With the setting off, reports false without looking at processes.
            if (CSettings.CheckIsUnityRunning)
            {
                string[] sNames = { "UnityL", "UnityM", "UnityS", "UnityXL", "UnityXLS" };
                foreach(string sName in sNames)
                {
                    bReport |= WEMIsApplicationRunning(sName, "Unity Pro");
                    if(bReport)
                    {
                        break;
                    }
                }
            }

            return bReport;
        }

        public static bool WEMIsUnityInstalled(ref string sType)
        {
            bool bReport = false;
            String[] sNames = { "Unity Pro L", "Unity Pro M", "Unity Pro S", "Unity Pro XL", "Unity Pro XLS" };
            sType = "";
            foreach (string sName in sNames)
            {
                // An edition counts as installed when the registry read returns non-null for its
                // name.
                string sValue = CRegistryUtils.ReadDeterminant(sName );
                if (sValue != null)
                {
                    bReport = true;
                    sType = sName;
                    break;
                }
            }

            return bReport;
        }

        public static int WEMUnityVersion()
        {
            int iVersion = 0;

            string sType = "";
            if (WEMIsUnityInstalled(ref sType))
            {
                string sKey = @"SOFTWARE\Zallanex Electric\{0}".Replace("{0}", sType);
                // Dots are removed before parsing, so "13.1" becomes 131.
                string sVal = CRegistryUtils.ReadString(sKey, "Version").Replace(".", "");

                iVersion = Convert.ToInt32(sVal);
            }

            return iVersion;
        }

        public static void WEMFinishApp()
        {
            if(m_Mutex != null)
            {
                m_Mutex.ReleaseMutex();
            }
        }
    }
}
