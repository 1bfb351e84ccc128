/*
 * Data exchange types numbered 0 to 16. The first three copy WadeEDTEnum's values; the rest are
 * set directly, so the two enums differ elsewhere: EN_INT is 8 here but 6 there.
 */
using System;

namespace WadeEditor
{
    /// ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Unity Data Exchange Types
    /// </summary>
    public enum UnityEDTEnum
    {
        EN_None = (Int32)WadeEDTEnum.EN_None,
        EN_BOOL = (Int32)WadeEDTEnum.EN_BOOL,
        EN_BYTE = (Int32)WadeEDTEnum.EN_BYTE,
        EN_DATE = 3,
        EN_DINT = 4,
        EN_DT = 5,
        EN_DWORD = 6,
        EN_EBOOL = 7,
        EN_INT = 8,
        EN_REAL = 9,
        EN_STRING = 10,
        EN_TIME = 11,
        EN_TOD = 12,
        EN_UDINT = 13,
        EN_UINT = 14,
        EN_WORD = 15,
        EN_Last = 16
    }
}
