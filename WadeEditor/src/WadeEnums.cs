namespace WadeEditor
{
    /// <summary>
    /// The ways a station is reached; the configuration check indexes its flags with these.
    /// </summary>
    public enum EConnectionTypes
    {
        NetworkAddress,
        SlaveAddress,
        NoValidConnection
    }

    /// <summary>
    /// The parts of a station's configuration, numbered as WorkerEnum so that CStation's
    /// WEMGet*ToIndex methods give each part's address, count and structure name. The data-point
    /// groups run from SinglePoints to IntegratedTotals.
    /// </summary>
    public enum WEEConfParts
    {
        None = WorkerEnum.EN_None,
        QueryCycles = WorkerEnum.EN_QueryCycles,
        Station = WorkerEnum.EN_Station,
        DeviceConfig = WorkerEnum.EN_DeviceConfig,
        SinglePoints = WorkerEnum.EN_SinglePoints,
        SingleCommands = WorkerEnum.EN_SingleCommands,
        DoublePoints = WorkerEnum.EN_DoublePoints,
        DoubleCommands = WorkerEnum.EN_DoubleCommands,
        Measured = WorkerEnum.EN_Measured,
        SetPoints = WorkerEnum.EN_SetPoints,
        IntegratedTotals = WorkerEnum.EN_IntegratedTotals,
        NumOfParts
    }

    /// <summary>
    /// The data type of a value, numbered as column 6 of CUtils.WECDataTypesTranslation
    /// (WadeEDTEnum); an unsigned short integer is a BYTE there.
    /// </summary>
    public enum ENDataType
    {
        UsintType = WadeEDTEnum.EN_BYTE,
        IntType = WadeEDTEnum.EN_INT,
        UintType = WadeEDTEnum.EN_UINT,
        DintType = WadeEDTEnum.EN_DINT,
        UdintType = WadeEDTEnum.EN_UDINT,
        RealType = WadeEDTEnum.EN_REAL
    }
}
