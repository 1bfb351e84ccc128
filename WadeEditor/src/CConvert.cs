using System;

namespace WadeEditor
{
    public static class CConvert
    {
        /// //////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// converts a string to int - resturns 0 in case of problems
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static int ToInt32(string sText)
        {
            int iVal;
            try
            {
                iVal = Convert.ToInt32(sText);
            }
            catch
            {
                iVal = 0;
            }

            return iVal;
        }

        /// //////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// converts a string to unsigned int - resturns 0 in case of problems
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static uint ToUInt32(string sText, ref Boolean bError)
        {
            uint uVal;
            bError = false;
            try
            {
                uVal = Convert.ToUInt32(sText);
            }
            catch
            {
                uVal = 0;
                bError = true;
            }

            return uVal;
        }
    }
}
