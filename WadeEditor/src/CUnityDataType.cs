using System;

namespace WadeEditor
{
    /// <summary>
    /// Holds the current Unity data type and lists type names taken from UnityEDTEnum.
    /// </summary>
    public class CUnityDataType
    {
        /// <summary>
        /// Must equal the number of UnityEDTEnum values starting at EN_None, or the array below is
        /// too short or the names turn to null.
        /// </summary>
        private const int N_numUnityTypeNames = 16;

        /// <summary>
        /// current unity data type
        /// </summary>
        public UnityEDTEnum WEPDataTypeEnumU
        {
            set { m_DataType = value; }
            get { return m_DataType; }
        }

        // Returns the unity data type names
        public string[] WEPGetUnityTypeNames
        {
            get
            {
                string[] aNames = new string[N_numUnityTypeNames];
                for (UnityEDTEnum ii = UnityEDTEnum.EN_None; (int)ii < N_numUnityTypeNames; ii++)
                {
                    // The loop assumes the enum values run 0, 1, 2 in order, since each value is
                    // used as the array index.
                    aNames[(int)ii] = Enum.GetName(typeof(UnityEDTEnum), ii).Replace("EN_","");
                }
                return aNames;
            }
        }
        /// <summary>
        /// Returns a list of datatypes based on the enum listing passed to the 
        /// array
        /// </summary>
        /// <param name="aSelector"></param>
        /// <returns></returns>
        public string[] WEMGetUnityTypeNames(UnityEDTEnum[] aSelector)
        {
            string[] aNames = new string[aSelector.Length];
            int nCnt = 0;
            foreach (UnityEDTEnum nSelector in aSelector)
            {
                // Names follow the order of aSelector, with "EN_" removed; a value not defined in
                // the enum gives null, and Replace then throws.
                aNames[nCnt++] = Enum.GetName(typeof(UnityEDTEnum), nSelector).Replace("EN_", "");
            }
            return aNames;
        }


        private UnityEDTEnum m_DataType = UnityEDTEnum.EN_BOOL;

        /// <summary>
        /// Current unity data type name
        /// </summary>
        public string WEPDataTypeNameU
        {
            set { m_DataTypeName = value; }
            get { return m_DataTypeName; }
        }
        private string m_DataTypeName = "";
    }
}
