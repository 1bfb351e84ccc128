using System;
using System.Windows.Forms;

namespace WadeEditor
{
    /// <summary>
    /// Builds the nodes of the project tree and of the variables-editor tree. The levels and Tags
    /// are the ones CMain.IsOperatingSwitch and CMain.WEMIsVarsEditOperatingSwitch read:
    /// project root (0) / COMMON SETTINGS, Stations (1) / station (2) / Device configuration,
    /// Monitoring, Controlling (3) / the data-point groups (4); in the variables-editor tree the
    /// station is the root (0).
    /// </summary>
    public class CTreeViewer
    {
        /// <summary>The project root with its COMMON SETTINGS node and the Stations folder (Nodes[1]).</summary>
        public TreeNode CreateProjectTree(string sFirstStation, EventHandler contextMenuHandler)
        {
            TreeNode root = new TreeNode("Project");
            root.Tag = "ProjectTag";
            root.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Common_settings"), "CommonSettingsTag"));
            root.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Stations"), "StationsTag"));
            return root;
        }

        /// <summary>
        /// A station with its device configuration and its monitoring and controlling groups;
        /// with a handler, the station node gets the Add / Delete / Rename context menu.
        /// </summary>
        public TreeNode CreateStationTree(string sStation, EventHandler contextMenuHandler)
        {
            TreeNode station = WEMCreateNode(sStation, "StationTag");
            station.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Device_configuration"), CConstNames.TreeTags[0]));

            TreeNode monitoring = WEMCreateNode(CMain.WEMGetString("Monitoring"), CConstNames.TreeTags[1]);
            monitoring.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Single_points"), CConstNames.TreeTags[3]));
            monitoring.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Double_points"), CConstNames.TreeTags[4]));
            monitoring.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Measured_values"), CConstNames.TreeTags[5]));
            monitoring.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Integrated_totals"), CConstNames.TreeTags[6]));
            station.Nodes.Add(monitoring);

            TreeNode controlling = WEMCreateNode("Controlling", CConstNames.TreeTags[2]);
            controlling.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Single_commands"), CConstNames.TreeTags[7]));
            controlling.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Double_commands"), CConstNames.TreeTags[8]));
            controlling.Nodes.Add(WEMCreateNode(CMain.WEMGetString("Set_points"), CConstNames.TreeTags[9]));
            station.Nodes.Add(controlling);

            if (contextMenuHandler != null)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (string sItem in new[] { "Add", "Delete", "Rename" })
                {
                    menu.Items.Add(CMain.WEMGetString(sItem), null, contextMenuHandler).Name = "mi" + sItem;
                }
                station.ContextMenuStrip = menu;
            }
            return station;
        }

        /// <summary>The station's tree in the variables editor.</summary>
        public TreeNode CreateEditTree(string sStation, EventHandler contextMenuHandler)
        {
            return CreateStationTree(sStation, contextMenuHandler);
        }

        private static TreeNode WEMCreateNode(string sText, string sTag)
        {
            TreeNode node = new TreeNode(sText);
            node.Tag = sTag;
            return node;
        }
    }
}
