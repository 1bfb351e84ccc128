/*
 * Extension methods turn a DateTime into text, either date only (yyyy-MM-dd) or with 24-hour time,
 * which the ISO form joins to the date with T and the other form with a hyphen.
 */
using System;

namespace WadeEditor
{
    public static class CDateAndTime
    {
        public static string WEMToIsoDateTime(this DateTime date, bool includeTime)
        {                        
            if (includeTime)
            {
                return string.Format("{0:yyyy-MM-ddTHH:mm:ss}", date);
            }
            else
            {
                return string.Format("{0:yyyy-MM-dd}", date);
            }
        }
        public static string WEMToUnityDateTime(this DateTime date, bool includeTime)
        {            
            if (includeTime)
            {
                // The colons in these formats are custom-format time separators, so they follow
                // the current culture.
                return string.Format("{0:yyyy-MM-dd-HH:mm:ss}", date);
            }
            else
            {
                return string.Format("{0:yyyy-MM-dd}", date);
            }
        }
    }
}
