/*
 * Writes timestamped error, warning and info lines to three append-only log files in one folder
 * under the user's temp directory, and flattens chains of exception messages. Initialize must run
 * first: it sets the shared folder path that every writer builds its file name from, and it
 * recreates that folder empty. Error and Warning turn an Exception into text, strip a leading
 * directory prefix taken from the calling assembly, and append one line. Failures in these three
 * writers are swallowed, so logging never throws back to the caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Logger
{
    public static class CLogger
    {
        /// <summary>
        /// Null until Initialize runs.
        /// </summary>
        private static string m_sLoggingDir;
        #region Methods
        public static void Initialize()
        {
            m_sLoggingDir = Path.GetTempPath();
            m_sLoggingDir += "Zallanex Electric" + Path.DirectorySeparatorChar + "RTU Configuration Software" + Path.DirectorySeparatorChar + "Logs";
            if (Directory.Exists(m_sLoggingDir))
            {
                // The recursive delete removes the logs of earlier runs along with the folder, so
                // each Initialize starts with empty files; unlike the writers, exceptions here are
                // not caught.
                Directory.Delete(m_sLoggingDir, true);
            }

            Directory.CreateDirectory(m_sLoggingDir);
        }

        public static void Error(object e)
        {
            try
            {
                StreamWriter swErrorFile;
                string sErrorFile;
                string sFileHeader;
                string sErrorMessage;
                string sPathPrefix;
                string[] sPathParts;
                int i;

                sErrorFile = m_sLoggingDir + Path.DirectorySeparatorChar + "Errors.log";
                // The cast comes before the file is opened, so an argument that is not an
                // Exception leaves no writer open on the file.
                sErrorMessage = ((Exception)e).ToString();
                // The second argument appends, so the file keeps every line written since
                // Initialize.
                swErrorFile = new StreamWriter(sErrorFile, true, System.Text.Encoding.GetEncoding("windows-1252"));

                // The date text follows the current culture, and the milliseconds are appended
                // after a comma because the default format omits them.
                sFileHeader = DateTime.Now.ToString() + "," + DateTime.Now.Millisecond.ToString();
                sPathPrefix = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

                sPathParts = sPathPrefix.Split(Path.DirectorySeparatorChar);
                // The prefix is the assembly directory minus its last two parts: for
                // C:\App\bin\Debug the parts are C:, App, bin, Debug, and the loop runs i = 0..1
                // to give C:\App\. With two parts or fewer, the whole directory is used.
                if (sPathParts.Length > 2)
                {
                    sPathPrefix = "";
                    for (i = 0; i <= (sPathParts.Length - 3); i++)
                    {
                        sPathPrefix = sPathPrefix + sPathParts[i] + Path.DirectorySeparatorChar;
                    }
                }

                // Every occurrence is removed, which shortens the source paths in the stack trace
                // to paths relative to that prefix.
                sErrorMessage = sErrorMessage.Replace(sPathPrefix, "");
                swErrorFile.WriteLine(sFileHeader + " [ERROR] - " + sErrorMessage);
                swErrorFile.Close();
            }
            catch
            { }
        }

        public static void Warning(object w)
        {
            try
            {
                StreamWriter swWarningFile;
                string sWarningFile;
                string sFileHeader;
                string sWarningMessage;
                string sPathPrefix;
                string[] sPathParts;
                int i;

                sWarningFile = m_sLoggingDir + Path.DirectorySeparatorChar + "Warnings.log";
                sWarningMessage = ((Exception)w).ToString();
                swWarningFile = new StreamWriter(sWarningFile, true, System.Text.Encoding.GetEncoding("windows-1252"));

                sFileHeader = DateTime.Now.ToString() + "," + DateTime.Now.Millisecond.ToString();
                sPathPrefix = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

                sPathParts = sPathPrefix.Split(Path.DirectorySeparatorChar);
                if (sPathParts.Length > 2)
                {
                    sPathPrefix = "";
                    for (i = 0; i <= (sPathParts.Length - 3); i++)
                    {
                        sPathPrefix = sPathPrefix + sPathParts[i] + Path.DirectorySeparatorChar;
                    }
                }

                sWarningMessage = sWarningMessage.Replace(sPathPrefix, "");
                swWarningFile.WriteLine(sFileHeader + " [WARNING] - " + sWarningMessage);
                swWarningFile.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Takes plain text, so there is no cast or path trimming, and the tag has no dash.
        /// </summary>
        public static void Info(string sMessage)
        {
            try
            {
                StreamWriter swInfoFile;
                string sInfoFile;
                string sFileHeader;

                sInfoFile = m_sLoggingDir + Path.DirectorySeparatorChar + "Infos.log";
                swInfoFile = new StreamWriter(sInfoFile, true, System.Text.Encoding.GetEncoding("windows-1252"));

                sFileHeader = DateTime.Now.ToString() + "," + DateTime.Now.Millisecond.ToString();
                swInfoFile.WriteLine(sFileHeader + " [INFO] " + sMessage);
                swInfoFile.Close();
            }
            catch
            { }
        }
        #endregion

        #region Helper Functions
        public static string GetExceptionMessages(Exception ex)
        {
            string message = ex.Message;
            int i;
            if (ex.InnerException != null)
            {
                // Recursion adds one Message per nested exception, outermost first.
                message = message + System.Environment.NewLine + GetExceptionMessages(ex.InnerException);
            }

            string[] lines = Regex.Split(message, System.Environment.NewLine);
            for (i = 0; i <= (lines.Length - 1); i++)
            {
                // Later copies of a line are set to null, so only the first occurrence survives:
                // A, A, B becomes A, B.
                for (int j = i + 1; j <= (lines.Length - 1); j++)
                {
                    if (lines[j] == lines[i])
                    {
                        lines[j] = null;
                    }
                }
            }

            // Resetting to null lets the loop put a newline only between kept lines, not before
            // the first.
            message = null;
            for (i = 0; i <= (lines.Length - 1); i++)
            {
                if (lines[i] != null)
                {
                    if (message != null)
                    {
                        message = message + System.Environment.NewLine;
                    }

                    message = message + lines[i];
                }
            }

            return message;
        }
        #endregion
    }
}
