/*
 * Keeps a current Wade data type as an enum value plus a separate name string, set independently,
 * and turns enum members into display names by stripping the "EN_" prefix. The property lists the
 * first thirteen types by numeric value, while the method names only the types a caller picks.
 */
using System;

namespace WadeEditor
{
    public class CWadeDataType
    {
        private const int N_numWadeTypeNames = 13;

        /// <summary>
        /// current wade data type
        /// </summary>
        public WadeEDTEnum WEPDataTypeEnumW
        {
            set { m_DataType = value; }
            get { return m_DataType; }
        }

        // Returns the wade data type names
        public string[] WEPGetWadeTypeNames
        {
            get
            {
                string[] aNames = new string[N_numWadeTypeNames]; 
                // Each name lands at the slot equal to its enum's integer value, so an array index
                // converts back to the enum by a cast.
                for (WadeEDTEnum ii = WadeEDTEnum.EN_None; (int)ii < N_numWadeTypeNames; ii++)
                {
                    aNames[(int)ii] = Enum.GetName(typeof(WadeEDTEnum), ii).Replace("EN_", "");
                }
                return aNames;
            }
        }

        public string[] WEMGetWadeTypeNames(WadeEDTEnum[] aSelector)
        {
            string[] aNames = new string[aSelector.Length];
            int nCnt = 0;
            // Names come out in selector order with duplicates kept, and an empty selector gives
            // an empty array; for example EN_BOOL becomes "BOOL".
            foreach (WadeEDTEnum nSelector in aSelector)
            {
                aNames[nCnt++] = Enum.GetName(typeof(WadeEDTEnum), nSelector).Replace("EN_", "");
            }
            return aNames;
        }

        /// <summary>
        /// The enum starts as EN_BOOL while the name starts empty, so the two only agree once a
        /// caller sets both.
        /// </summary>
        private WadeEDTEnum m_DataType = WadeEDTEnum.EN_BOOL;

        /// <summary>
        /// Current wade data type name
        /// </summary>
        public string WEPDataTypeNameW
        {
            set { m_DataTypeName = value; }
            get { return m_DataTypeName; }
        }
        private string m_DataTypeName = "";
    }
}
