namespace WadeEditor
{
    /// <summary>
    /// Application-wide limits and settings.
    /// </summary>
    public static class CSettings
    {
        /// <summary>
        /// Maximum Modbus address
        /// </summary>
        public const int MaxModbusAddress = 247;
        /// <summary>
        /// The maximum network address
        /// </summary>
        public const int MaxNetworkAddress = 254;
        /// <summary>
        /// The maximum length of a node description
        /// </summary>
        public const int MaxDescriptionLength = 1024;
        /// <summary>
        /// The maximum name length for a structure
        /// </summary>
        public const int MaxStructureNameLength = 32;
        /// <summary>
        /// The maximum name length for a variable
        /// </summary>
        public const int MaxVariableNameLength = 32;
        /// <summary>
        /// The maximum name length for an instance
        /// </summary>
        public const int MaxInstanceNameLength = 32;        
        /// <summary>
        /// The maximum number of specifics per variable
        /// </summary>
        public const int MaxSpecifics = 3;
        /// <summary>
        /// Check on unity state before executing ui operation
        /// </summary>
        public static bool CheckIsUnityRunning = false;
        /// <summary>
        /// Unlike the constants above, these caps are mutable statics and can be changed at run
        /// time. They are the maxima for single, double and measured variables. The count messages
        /// show them through their {0} placeholder.
        /// </summary>
        public static int MaxNumSingleVariables = 1000;
        public static int MaxNumDoubleVariables = 500;
        public static int MaxNumMeasuredVariables = 500;
    }
}
