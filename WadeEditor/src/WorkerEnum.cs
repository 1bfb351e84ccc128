/*
 * WorkerEnum lists work kinds numbered 0 to 11, with EN_Last = 12 after them, and types
 * CBasics.TypeInWork. ENTextBoxType lists the CTextBox validation modes; PositivInt and
 * PositivInt0 take the maximum-value check.
 */
namespace WadeEditor
{
    public enum WorkerEnum
    {
        EN_None = 0,
        EN_QueryCycles = 1,
        EN_Station = 2,
        EN_DeviceConfig = 3,
        EN_SinglePoints = 4,
        EN_SingleCommands = 5,
        EN_DoublePoints = 6,
        EN_DoubleCommands = 7,
        EN_Measured = 8,
        EN_SetPoints = 9,
        EN_IntegratedTotals = 10,
        EN_TimeSync = 11,

        EN_Last = 12
    }

    /// ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ENTextBoxType - enumeration of validation types
    /// </summary>
    public enum ENTextBoxType
    {
        AllowAll,
        AllowDots,
        PositivInt,
        PositivInt0,
        RegularUnityType,
        VersionString,
        NetAddress,
        PositivFloat
    }
}
