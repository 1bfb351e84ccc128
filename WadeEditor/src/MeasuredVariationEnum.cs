/*
 * Measured variation kinds: fixed, percent, or time integral.
 */
namespace WadeEditor
{
    public enum MeasuredVariationEnum
    {
        EN_Fixed,
        EN_Percent,
        EN_TimeIntegral
    }
}
