using System.IO;
using WadeEditor;

namespace Tests
{
    /// <summary>
    /// A clean two-station project, configured as a user does in the property table: each station
    /// with its prefix, slave address and objects area, and groups with unique prefixes and
    /// structure names at addresses that do not overlap. Station "North" has more of each.
    /// </summary>
    public static class Plant
    {
        public static readonly string[] Stations = { "North", "South" };

        public static void Configure(CMain main)
        {
            CProject project = main.WEPProjectData;
            while (project.WEPStationsList.Count < Stations.Length)
            {
                project.WEMCreateNewStation();
            }
            for (int i = 0; i < Stations.Length; i++)
            {
                CStation station = project.WEPStationsList[i];
                project.WEMRename(station.WEPStationName, Stations[i]);
                int n = i == 0 ? 2 : 1;
                CStation.CDeviceConfig device = station.WEPDeviceConfigValue;
                device.WEPPrefixValue = Stations[i].ToUpperInvariant();
                device.WEPStructName = "RTU";
                device.WEPSlaveAddressValue = 10 + i;
                device.WEPObjectsMW = 100;
                Group(station.WEPSinglePointsValue, "SP", 20 * n, 1);
                Group(station.WEPSingleCommandsValue, "SC", 3 * n, 1001);
                Group(station.WEPDoublePointsValue, "DP", 4 * n, 2001);
                Group(station.WEPDoubleCommandsValue, "DC", 2 * n, 3001);
                Group(station.WEPMeasuredValue, "ME", 5 * n, 4001);
                Group(station.WEPSetPointsValue, "SE", 2 * n, 5001);
                Group(station.WEPIntegratedTotalsValue, "IT", 2 * n, 6001);
            }
        }

        private static void Group(CStation.CRtuElem group, string name, int number, int address)
        {
            group.WEPPrefix = name;
            group.WEPStructName = name + "_S";
            group.WEPApxSectionName = name + "_S";
            group.WEPNumber = number;
            group.WEPObjectAddress = address;
        }

        /// <summary>Configures and saves the plant in a fresh window; returns the file.</summary>
        public static string Save(string folder)
        {
            string file = Path.Combine(folder, "plant.config");
            using (var ui = new Ui())
            {
                Configure(ui.Main);
                ui.Main.WEPProjectData.WEMSaveConfig(file);
            }
            return file;
        }
    }
}
