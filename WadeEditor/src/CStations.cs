/*
 * Keeps an in-memory list of CStation objects and keeps CMain's system data tables in step as
 * stations are created, removed, renamed or cleared. Every station added through WEPAddStation
 * gets a name no other listed station has, by appending a number, so the name lookups stop at the
 * first match. The class also holds the cycle choices: a set of millisecond values in CCycles and
 * a display list built from them, index for index, whose first entry is a localized "None" in
 * place of the value 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WadeEditor
{
    public class CStations : CStation
    {
        private List<CStation> m_Stations; // Stations dynamic array.

        /// <summary>
        /// Holds the selectable cycle times in milliseconds and can be enumerated with foreach,
        /// which yields each value boxed as an object.
        /// </summary>
        public class CCycles
        {
            private int[] m_Cycles;
            public CCycles()
            {
                m_Cycles = new int[] { 0, 1000, 2000, 3000, 4000, 5000 };
            }
            // Create an enumerator so the class can be used in foreach
            public System.Collections.IEnumerator GetEnumerator()
            {
                for (int i = 0; i < m_Cycles.Length; i++)
                {
                    yield return m_Cycles[i];
                }
            }
            public int[] WEPData
            {
                get { return (int[])m_Cycles; }
                set { m_Cycles = value; }
            }
        }

        private CCycles m_Cycles;
        /// <summary>
        /// Display texts matched to m_Cycles by index, so entry i describes value i.
        /// </summary>
        private string[] m_CyclesList;

        public CStations()
        {
            m_Stations = new List<CStation>();
            m_Cycles = new CCycles();

            // The list is built only here, from the values present at construction; assigning
            // WEPCyclesValue or WEPData later does not rebuild it. Example: value 1000 gives
            // "1000ms", while index 0 always gets the "None" text whatever its value.
            m_CyclesList = new string[m_Cycles.WEPData.Length];
            m_CyclesList[0] = (string)CMain.WEMGetString("None");
            for (int idx = 1; idx < m_Cycles.WEPData.Length; ++idx)
            {
                m_CyclesList[idx] = m_Cycles.WEPData[idx].ToString() + "ms";
            }
        }

        public List<CStation> WEPStationsList
        {
            get { return m_Stations; }
        }

        // Create a new station.
        public CStation WEMCreateNewStation()
        {
            CStation station = new CStation();
            station.WEPStationName = (string)CMain.WEMGetString("Unknown");
            station.WEPXmlStationRoot = null;
            // WEPAddStation may change the name to make it unique, so the data table is checked
            // and created afterwards, under the final name.
            WEPAddStation(station);

            // Add to Datatable
            if (CMain.WEMSystemDataTableExists(station.WEPStationName) == false)
            {
                CMain.WEMAddSystemDataTable(station.WEPStationName);
            }

            return station;
        }

        // Get all data from the give station.
        public CStation WEMGetStationData(string stnName)
        {
            CStation ms = null;
            if (stnName != null)
            {
                // Stops at the first match; returns null when the name is null or not listed.
                for (int i = 0; i < m_Stations.Count(); i++)
                {
                    if (m_Stations[i].WEPStationName.Equals(stnName))
                    {
                        ms = m_Stations[i];
                        break;
                    }
                }
            }
            return (ms);
        }

        // Check if sations dirty flag was set.
        public bool WEMDirty()
        {
            bool rtn = false;

            // ORs the flags of all stations, so one dirty station is enough; an empty or null list
            // gives false.
            if (m_Stations != null && m_Stations.Count() > 0)
            {
                foreach (CStation station in m_Stations)
                {
                    rtn |= station.WEPIsDirty;
                }
            }
            return (rtn);
        }

        //!Obtains the station count
        public int WEMCount()
        {
            if (m_Stations == null)
            {
                return 0;
            }
            return (m_Stations.Count); // may be zero
        }

        //!Find the station. Return index position in the array. 
        public int WEMFind(string stnName)
        {
            // Stays -1 when no station has the name, which WEMRemove and WEMRename test for.
            int index = -1;
            int i = 0;
            foreach (CStation station in m_Stations)
            {
                if (station.WEPStationName.Equals(stnName))
                {
                    index = i;
                    break;
                }
                i++;
            }
            return (index);
        }

        public bool WEMExists(string stnName)
        {
            bool found = false;
            foreach (CStation station in m_Stations)
            {
                if (station.WEPStationName.Equals(stnName))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        //!Remove the station. 
        public bool WEMRemove(string stnName)
        {
            int index = WEMFind(stnName);
            if (index >= 0)
            {
                m_Stations.RemoveAt(index);
            }
            // The data table removal runs even when no station was found; the return value only
            // reports whether a station was in the list.
            CMain.WEMRemoveSystemDataTable(stnName);
            return (index >= 0);
        }

        //!Rename the station with the specified first argument into the second argument. 
        public bool WEMRename(string oldName, string newName)
        {
            int index = -1;

            bool rtn;
            string regexpression = "";

            // The whole name must match: the first character may be anything but a digit, the rest
            // must be word characters. Example: "ab-c" matches only "ab", length 2 against 4, so
            // it is rejected; "2ab" does not match at all.
            regexpression = @"(^[^\d])\w*";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regexpression);
            System.Text.RegularExpressions.Match m = r.Match(newName);
            rtn = (newName.Length == m.Length);

            // Exclude umlauts and special chars if default language is german
            if (WadeEditor.Properties.Settings.Default.AppDefaultLanguage == "de")
	        {
                // \w also accepts letters such as umlauts, so for these languages any of the
                // listed characters rejects the name.
                regexpression = @"[äÄöÖüÜßµ]+";
                r = new System.Text.RegularExpressions.Regex(regexpression);
                m = r.Match(newName);
                rtn &= (m.Length <= 0);
	        }
             // Exclude umlauts and special chars if default language is english
            else if (WadeEditor.Properties.Settings.Default.AppDefaultLanguage == "en")
	        {
                regexpression = @"[äÄöÖüÜßµ]+";
                r = new System.Text.RegularExpressions.Regex(regexpression);
                m = r.Match(newName);
                rtn &= (m.Length <= 0);
	        }

            // Once the name is valid, the data table is renamed even if oldName is not found. True
            // is returned only when the name is valid and a station with oldName exists.
            if (rtn)
            {
                index = WEMFind(oldName);
                CMain.WEMRenameSystemDataTable(oldName, newName);

                if (index >= 0)
                {
                    m_Stations[index].WEPStationName = newName;
                }
            }
            return (index >= 0);
        }

        public int WEPSize
        {
            get { return (m_Stations.Count); }
        }

        public List<string> WEMGetStationsNameList()
        {
            List<string> list = new List<string>();
            foreach (CStation stn in m_Stations)
            {
                list.Add(stn.WEPStationName);
            }
            return list;
        }

        public string[] WEMGetStationsNameList2()
        {
            string[] list = new string[m_Stations.Count];
            foreach (CStation stn in m_Stations)
            {
                // Each name is placed at the index IndexOf reports for its station, so the array
                // keeps list order.
                list[m_Stations.IndexOf(stn)] = stn.WEPStationName;
            }
            return list;
        }

        //! Remove all stations 
        public bool WEMRemoveAllStations()
        {
            bool rtn = true;
            try
            {
                m_Stations.Clear();
                if (CMain.WEPSystemDataList != null)
                {
                    // Clears the whole CMain system data list, not only the tables named after
                    // stations.
                    CMain.WEPSystemDataList.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, leaving whatever was cleared
                // before it cleared.
                rtn = false;
                Logger.CLogger.Error(ex);
            }

            return (rtn);
        }

        //! Add an additional station.
        public bool WEPAddStation(CStation Item)
        {
            bool rtn = true;
            try
            {
                // The number suffix starts at the current station count and is always added to the
                // original name, never to an earlier try. Example: with two stations, one named
                // "Unknown", a new "Unknown" becomes "Unknown2", or "Unknown3" if "Unknown2" is
                // also taken.
                int inc = m_Stations.Count();
                string newValue = Item.WEPStationName;
                while (WEMExists(newValue) == true)
                {
                    newValue = Item.WEPStationName + inc.ToString();
                    inc++;
                }
                Item.WEPStationName = newValue;
                m_Stations.Add(Item);
            }
            catch (Exception ex)
            {
                rtn = false;
                Logger.CLogger.Error(ex);
            }
            return (rtn);
        }

        public CStation this[int index]
        {
            get
            {
                if (index >= 0 && index < m_Stations.Count)
                {
                    return m_Stations[index];
                }
                else
                {
                    // Any index outside 0 to Count-1 throws instead of returning null.
                    throw new System.IndexOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Yields the stations lazily in list order, or nothing when the list is null.
        /// </summary>
        public System.Collections.IEnumerable GetItem()
        {
            if (m_Stations != null)
            {
                for (int i = 0; i < m_Stations.Count; i++)
                {
                    yield return m_Stations[i];
                }
            }
        }
        public CCycles WEPCyclesValue
        {
            get { return (m_Cycles); }
            set { m_Cycles = value; }
        }

        public string[] WEPCyclesList
        {
            get { return (m_CyclesList); }
            set { m_CyclesList = value; }
        }
    }
}
