/*
 * Data types numbered 0 to 12, with EN_Last = 13 as the count; UnityEDTEnum copies the first
 * three.
 */
namespace WadeEditor
{
    public enum WadeEDTEnum
    {
        EN_None = 0,
        EN_BOOL = 1,
        EN_BYTE = 2,
        EN_EBOOL = 3,
        EN_EDBOOL = 4,
        EN_DBOOL = 5,
        EN_INT = 6,
        EN_UINT = 7,
        EN_DINT = 8,
        EN_UDINT = 9,
        EN_WORD = 10,
        EN_REAL = 11,
        EN_TIME = 12,
        EN_Last = 13
    }

}
