namespace WadeEditor
{
    /// <summary>
    /// All node names have the "Tag" extension to avoid
    /// confusion with variables and other names
    /// </summary>
    public static class CConstNames
    {
        #region constant data
        /// <summary>
        /// Each entry ends in "Tag" so a tree node tag cannot be mistaken for a variable or other
        /// name of the same spelling.
        /// </summary>
        public static string[] TreeTags = 
                    { "DeviceConfigurationTag", "MonitoringTag","ControllingTag",
                      "SinglePointsTag","DoublePointsTag","MeasuredTag",
                      "IntegratedTotalsTag","SingleCommandsTag","DoubleCommandsTag",
                      "SetPointsTag"};

        #endregion constant data
    }
}
