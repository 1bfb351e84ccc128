/*
 * Checks that a project survives a save and a reopen, and how saving and loading fail. The
 * round-trip test builds the configuration so that every station has variable tables, edits some
 * texts, saves, and then opens the file in a second window and compares stations, tree nodes,
 * group sizes and addresses, and texts. The other tests make a save fail through the private save
 * method with a path that cannot be written, or open a truncated file.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WadeEditor;
using Xunit;

namespace Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void SaveThenOpenGivesBackStationsGroupsAndVariableTexts()
        {
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                // Building creates the per-station variable tables that the edits below write
                // into.
                ui.Click("miBuildConfiguration");
                CMain.m_SystemDatas[0].WEPSinglePoints.Rows[1]["State0"] = "Open";
                CMain.m_SystemDatas[0].WEPSinglePoints.Rows[1]["Comment"] = "Breaker Q1";
                CMain.m_SystemDatas[1].WEPMeasured.Rows[0]["Unit"] = "kV";
                // Marking South dirty makes the project dirty, so Save writes the file.
                ui.Main.WEPProjectData.WEPStationsList[1].WEPIsDirty = true;
                ui.Click("miFileSave");
                Assert.Contains("plant.config", ui.Main.Text);
            }
            using (var ui = new Ui(file))
            {
                Assert.Equal(Plant.Stations, ui.Main.WEPProjectData.WEMGetStationsNameList());
                TreeNode stations = ui.Find<TreeView>("tvProject").Nodes[0].Nodes[1];
                Assert.Equal(Plant.Stations, stations.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Plant gives North twice as many objects (n = 2): 20 × 2 = 40 single points
                // against 20 for South.
                Assert.Equal(new[] { 40, 20 }, ui.Main.WEPProjectData.WEPStationsList.Select(s => s.WEPSinglePointsValue.WEPNumber));
                Assert.Equal(5001, ui.Main.WEPProjectData.WEPStationsList[1].WEPSetPointsValue.WEPObjectAddress);
                var north = CMain.m_SystemDatas.Single(d => d.WEPAppliedToStation == "North");
                var south = CMain.m_SystemDatas.Single(d => d.WEPAppliedToStation == "South");
                // North's table has one row for each of its 40 single points.
                Assert.Equal(40, north.WEPSinglePoints.Rows.Count);
                Assert.Equal("Open", north.WEPSinglePoints.Rows[1]["State0"]);
                Assert.Equal("Breaker Q1", north.WEPSinglePoints.Rows[1]["Comment"]);
                Assert.Equal("kV", south.WEPMeasured.Rows[0]["Unit"]);
                // A row whose text was never set reads back as an empty string.
                Assert.Equal("", south.WEPMeasured.Rows[1]["Unit"]);
            }
        }

        [Fact]
        public void ASaveThatCannotWriteSaysSoAndKeepsTheProjectUnsaved()
        {
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                ui.Main.WEPProjectData.WEPStationsList[0].WEPIsDirty = true;
                string title = ui.Main.Text;
                object saved = null;
                // The "gone" folder is never created, so writing the file fails.
                string missing = Path.Combine(Ui.NewFolder(), "gone", "plant.config");
                // The private save is called directly so that its result can be checked; it shows
                // an error dialog, which WithDialog closes.
                Assert.Equal(CMain.WEMGetString("Error"), Ui.WithDialog(() => saved = typeof(CMain).GetMethod("save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Main, new object[] { missing })));
                Assert.False((bool)saved);
                // The title and the dirty state stay as they were before the failed save.
                Assert.Equal(title, ui.Main.Text);
                Assert.True(ui.Main.WEPProjectData.WEMDirty());
            }
        }

        [Fact]
        public void AnUnreadableFileGivesTheReadErrorAndAFreshStation()
        {
            string file = Path.Combine(Ui.NewFolder(), "broken.config");
            // A truncated XML file that cannot be parsed.
            File.WriteAllText(file, "<config><station name=");
            using (var ui = new Ui(file))
            {
                Assert.Contains(string.Format(CMain.WEMGetString("Error_file_read"), file), ui.Log);
                Assert.Contains(CMain.WEMGetString("INFO_new_station_created"), ui.Log);
                Assert.Single(ui.Main.WEPProjectData.WEPStationsList);
            }
        }
    }
}
