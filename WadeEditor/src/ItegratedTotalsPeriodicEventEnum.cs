/*
 * Integrated totals periods, from ten seconds up to one day.
 */
namespace WadeEditor
{
    public enum ItegratedTotalsPeriodicEventEnum
    {
        EN_10sec,
        EN_30sec,
        EN_1min,
        EN_3min,
        EN_5min,
        EN_10min,
        EN_15min,
        EN_30min,
        EN_1hour,
        EN_1Day
    }
}
