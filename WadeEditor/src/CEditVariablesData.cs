/*
 * Keeps four separate collections of variable groups (digital, measured, integrated and general)
 * and offers one lookup per collection that picks a group by its WorkerEnum list type. The
 * constructor creates every list empty, and the properties expose or replace the list objects
 * themselves. Each lookup walks only its own list from the start, so callers fill the lists
 * through the properties before searching.
 */
using System.Collections.Generic;

namespace WadeEditor
{
    public class CEditVariablesData:CBuilder
    {
        private List< CDigitalVariables> m_DigitalVarList;
        private List<CMeasuredVariables> m_MeasuredVarList;
        private List<CIntegratedVariables> m_IntegratedVarList;
        private List<CVariables> m_OtherVarList;
        /// <summary>
        /// Starting with empty lists means a lookup on a fresh instance returns null instead of
        /// failing.
        /// </summary>
        public CEditVariablesData()
        {
            m_DigitalVarList = new List<CDigitalVariables>();
            m_MeasuredVarList = new List<CMeasuredVariables>();
            m_IntegratedVarList = new List<CIntegratedVariables>();
            m_OtherVarList = new List<CVariables>();
        }
        /// <summary>
        /// The getter hands out the live list, so items callers add are seen by
        /// WEMGetDigitalVariablesListToType; assigning null here would make that lookup throw when
        /// it enumerates.
        /// </summary>
        public List<CDigitalVariables> WEPDigitalVarList
        {
            get { return m_DigitalVarList; }
            set { m_DigitalVarList = value; }
        }
        public List<CMeasuredVariables> WEPMeasuredVarList
        {
            get { return m_MeasuredVarList; }
            set { m_MeasuredVarList = value; }
        }
        public List<CIntegratedVariables> WEPIntegratedVarList
        {
            get { return m_IntegratedVarList; }
            set { m_IntegratedVarList = value; }
        }
        public List<CVariables> WEPOtherVarList
        {
            get { return m_OtherVarList; }
            set { m_OtherVarList = value; }
        }
        /// <summary>
        /// Returns the first group whose WEPListType equals ListType; if two groups share a type,
        /// later ones are never reached, and no match yields null.
        /// </summary>
        public CDigitalVariables WEMGetDigitalVariablesListToType(WorkerEnum ListType)
        {
            CDigitalVariables FindedVarList=null;
            foreach(CDigitalVariables VarList in m_DigitalVarList)
            {
                if(VarList.WEPListType==ListType)
                {
                    FindedVarList= VarList;
                    break;
                }              
            }
            return FindedVarList;
        }
        /// <summary>
        /// Same first-match scan as the digital lookup, over the measured list.
        /// </summary>
        public CMeasuredVariables WEMGetMeasuredVariablesListToType(WorkerEnum ListType)
        {
            CMeasuredVariables FindedVarList = null;
            foreach (CMeasuredVariables VarList in m_MeasuredVarList)
            {
                if (VarList.WEPListType == ListType)
                {
                    FindedVarList = VarList;
                    break;
                }
            }
            return FindedVarList;
        }
        /// <summary>
        /// Same first-match scan, over the integrated list.
        /// </summary>
        public CIntegratedVariables WEMGetIntegratedVariablesListToType(WorkerEnum ListType)
        {
            CIntegratedVariables FindedVarList = null;
            foreach (CIntegratedVariables VarList in m_IntegratedVarList)
            {
                if (VarList.WEPListType == ListType)
                {
                    FindedVarList = VarList;
                    break;
                }
            }
            return FindedVarList;
        }
        /// <summary>
        /// Searches only the general list; groups held in the three typed lists are not consulted
        /// here.
        /// </summary>
        public CVariables WEMGetVariablesListToType(WorkerEnum ListType)
        {
            CVariables FindedVarList = null;
            foreach (CVariables VarList in m_OtherVarList)
            {
                if (VarList.WEPListType == ListType)
                {
                    FindedVarList = VarList;
                    break;
                }
            }
            return FindedVarList;
        }
    }
}
