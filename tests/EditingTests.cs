/*
 * Drives the editor's main window through Ui the way a user does, one editing job per test, and
 * checks the project data, the log text, the settings or the saved XML afterwards. Most tests
 * first save the two-station plant with Plant.Save and then open that file in a new window. The
 * command-line test instead starts this assembly as a separate process under mono, whose entry
 * point opens the window and prints what it took from the switches. Every Ui resets the settings
 * unless keepSettings is set. The quit test depends on that: its first window stores the geometry
 * and the file, and its second window reads them back.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using WadeEditor;
using Xunit;

namespace Tests
{
    /// <summary>The editing jobs of the main window, each from the entry a user reaches it by.</summary>
    public class EditingTests
    {
        /// <summary>
        /// Returns the station at index in the open project. For a saved plant index 0 is "North";
        /// a window with no configuration file has only its single new station at index 0.
        /// </summary>
        private static CStation Station(Ui ui, int index = 0)
        {
            return ui.Main.WEPProjectData.WEPStationsList[index];
        }

        /// <summary>Starts the host with its settings and registry under the given home folder.</summary>
        private static string RunHost(string home, params string[] args)
        {
            // The path of this test assembly, which is started as the program so that its own
            // entry point opens the window with the given switches.
            string host = Assembly.GetExecutingAssembly().Location;
            // Each argument is wrapped in quotes so that a path containing spaces stays a single
            // argument. For example, ("/fw=B", "/tmp/a b/plant.config") becomes "host" "/fw=B"
            // "/tmp/a b/plant.config".
            var start = new ProcessStartInfo("mono", "\"" + host + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                // UseShellExecute must be false for output redirection and for the environment
                // change below to take effect.
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Calls that pass the same home folder share the stored settings and language, so one
            // run can check what an earlier run wrote.
            start.EnvironmentVariables["HOME"] = home;
            using (Process process = Process.Start(start))
            {
                // The whole output is read before waiting for exit; otherwise a full pipe buffer
                // could block the child while the parent waits for it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void CommandLineSetsAndStoresLanguageFirmwareLimitsAndOpensTheFile()
        {
            string file = Plant.Save(Ui.NewFolder());
            string home = Ui.NewFolder();
            // Without /fw=, firmware A's limits, on the first start and the next.
            Assert.Contains("limits=1000/50/1000", RunHost(home));
            // The second start in the same home still shows firmware A's limits, so a first start
            // stores nothing that changes them.
            Assert.Contains("limits=1000/50/1000", RunHost(home));

            string output = RunHost(home, "/lang=de", "/fw=B", file);
            // 1031 is the LCID of German (Germany), the culture that /lang=de selects.
            Assert.Contains("culture=1031", output);
            Assert.Contains("language=de", output);
            // Firmware B changes the second and third limits (500/500 against 50/1000); the file
            // argument opens the plant.
            Assert.Contains("limits=1000/500/500", output);
            Assert.Contains("stations=North,South", output);

            // No /lang is given here, so the culture still being 1031 shows that the language from
            // the previous run was stored.
            output = RunHost(home, "/fw=A");
            Assert.Contains("culture=1031", output);
            Assert.Contains("limits=1000/50/1000", output);

            // 1033 is the LCID of English (United States); the start that follows, with no switch,
            // then reports the stored "en".
            Assert.Contains("culture=1033", RunHost(home, "/lang=en"));
            Assert.Contains("language=en", RunHost(home));
        }

        [Fact]
        public void NewGivesAFreshProjectWithOneStation()
        {
            // The saved plant is opened first, so New has two stations to replace.
            using (var ui = new Ui(Plant.Save(Ui.NewFolder())))
            {
                ui.Click("btnNew");
                // Only one station is left after New, even though the loaded plant had two.
                Assert.Single(ui.Main.WEPProjectData.WEPStationsList);
                Assert.Equal("", ui.Log);
                Assert.True(((ToolStripMenuItem)ui.Field("miFileSaveAs")).Enabled);
                Assert.Equal(CMain.WEMGetString("New_project_created"), ((ToolStripStatusLabel)ui.Field("sbToolTipField")).Text);
            }
        }

        [Fact]
        public void QuitAsksToSaveAChangeAndTheNextStartTakesTheWindowAsLeft()
        {
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                ui.Main.Left = 33;
                ui.Main.Width = 900;
                ui.Find<SplitContainer>("splitContainer2").SplitterDistance = 420;
                Station(ui).WEPIsDirty = true;
                // Marking the station dirty makes Quit ask about saving; WithDialog closes that
                // prompt and returns its title, which is the program name.
                Assert.Equal(CMain.WEMGetString("Program_Name"), Ui.WithDialog(() => ui.Click("miFileQuit")));
                Assert.True(ui.Main.IsDisposed);
            }
            // Quitting stored the open file and the window position in the settings.
            Assert.Equal(file, WadeEditor.Properties.Settings.Default.WadeConfigFile);
            Assert.Equal(33, WadeEditor.Properties.Settings.Default.StartFormLeft);
            // keepSettings stops the reset, so this window reads what the first one stored and
            // reopens the plant file.
            using (var ui = new Ui(keepSettings: true))
            {
                Assert.Equal(33, ui.Main.Left);
                Assert.Equal(900, ui.Main.Width);
                Assert.Equal(420, ui.Find<SplitContainer>("splitContainer2").SplitterDistance);
                Assert.Equal(Plant.Stations, ui.Main.WEPProjectData.WEMGetStationsNameList());
            }
        }

        [Fact]
        public void QueryCyclesAreListedInTheGroupsAndSaved()
        {
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                // Select treats "COMMON SETTINGS" as the first node below the root, not as a
                // station.
                ui.Select("COMMON SETTINGS");
                ui.Type("tboxCycle03", "250");
                // The cycle edit marks the whole project dirty, not a single station.
                Assert.True(ui.Main.WEPProjectData.WEMDirty());
                ui.Select("North", "Monitoring", "Single points");
                // The property table is built for the selected node, so the combo box is looked up
                // only among that table's direct children.
                var cycles = (ComboBox)ui.Find<TableLayoutPanel>("tblPanel").Controls.Find("comboBoxCycles", false).Single();
                Assert.Contains("250ms", cycles.Items.Cast<string>());
                ui.Click("miFileSave");
            }
            // The value typed into field 03 is saved as attribute cycle3 of the cycles element.
            Assert.Equal("250", (string)XDocument.Load(file).Root.Element("cycles").Attribute("cycle3"));
        }

        [Fact]
        public void DeviceConfigurationRefusesInvalidEntriesAndRestoresTheField()
        {
            // A window with no file, whose single station carries the localized "Unknown" name.
            using (var ui = new Ui())
            {
                ui.Select(CMain.WEMGetString("Unknown"), CMain.WEMGetString("Device_configuration"));
                Assert.Equal("12", ui.Type("tboxSlaveAddress", "12").Text);
                // 248 is refused and the field goes back to the last accepted value, 12; the
                // non-number on the next line is refused the same way.
                Assert.Equal("12", ui.Type("tboxSlaveAddress", "248").Text);
                Assert.Equal("12", ui.Type("tboxSlaveAddress", "1x").Text);
                // The station keeps 12, so the refused entries never reached the data.
                Assert.Equal(12, Station(ui).WEPDeviceConfigValue.WEPSlaveAddressValue);
                Assert.Equal("10.0.254.1", ui.Type("tboxNetworkAddress", "10.0.254.1").Text);
                Assert.Equal("10.0.254.1", ui.Type("tboxNetworkAddress", "10.0.255.1").Text);
                Assert.Equal("10.0.254.1", Station(ui).WEPDeviceConfigValue.WEPNetworkAddress);
                ui.Type("tboxPrefix", "PLANT");
                ui.Type("tboxStructName", "RTU");
                Assert.Equal("PLANT", Station(ui).WEPDeviceConfigValue.WEPPrefixValue);
                Assert.Equal("RTU", Station(ui).WEPDeviceConfigValue.WEPStructName);
                // The accepted edits marked the station dirty.
                Assert.True(Station(ui).WEPIsDirty);
            }
        }

        [Fact]
        public void GroupFieldsSetTheGroupAndTheResetValueFollowsTheDataType()
        {
            using (var ui = new Ui())
            {
                string station = CMain.WEMGetString("Unknown");
                ui.Select(station, CMain.WEMGetString("Monitoring"), CMain.WEMGetString("Single_points"));
                ui.Type("tboxPrefix", "SP");
                ui.Type("tboxNumObjects", "16");
                ui.Type("tboxObjAddress", "1");
                Assert.Equal(16, Station(ui).WEPSinglePointsValue.WEPNumber);
                Assert.Equal(1, Station(ui).WEPSinglePointsValue.WEPObjectAddress);
                Assert.Equal("SP", Station(ui).WEPSinglePointsValue.WEPPrefix);

                // Single points now occupy addresses 1 to 16, because they start at 1 and hold 16
                // objects.
                ui.Select(station, CMain.WEMGetString("Monitoring"), CMain.WEMGetString("Double_points"));
                Control address = ui.Find<TableLayoutPanel>("tblPanel").Controls.Find("tboxObjAddress", false).Single();
                // Focusing the still-empty address field makes the window propose an address; the
                // message pump has to run first.
                ui.Main.ActiveControl = address;
                Application.DoEvents();
                // 17 is the first address after single points: 1 + 16.
                Assert.Equal("17", address.Text);

                ui.Select(station, CMain.WEMGetString("Monitoring"), CMain.WEMGetString("Integrated_totals"));
                var type = (ComboBox)ui.Find<TableLayoutPanel>("tblPanel").Controls.Find("comboBoxDatatype", false).Single();
                // Choosing INT makes the window fill in the reset value for that type, 32767
                // (short.MaxValue).
                type.SelectedItem = "INT";
                Application.DoEvents();
                Assert.Equal(short.MaxValue.ToString(), ui.Find<TableLayoutPanel>("tblPanel").Controls.Find("tboxResetValue", false).Single().Text);
            }
        }

        [Fact]
        public void StationsAreAddedRenamedAndDeletedFromTheContextMenu()
        {
            using (var ui = new Ui())
            {
                var tree = ui.Find<TreeView>("tvProject");
                // The second child of the root is the Stations folder, and its first child is the
                // first station.
                TreeNode first = tree.Nodes[0].Nodes[1].Nodes[0];
                ToolStripItemCollection menu = first.ContextMenuStrip.Items;
                // Add creates a second station with a name of its own and variable data attached
                // to it.
                menu["miAdd"].PerformClick();
                string[] names = ui.Main.WEPProjectData.WEMGetStationsNameList().ToArray();
                Assert.Equal(2, names.Distinct().Count());
                Assert.Contains(CMain.m_SystemDatas, d => d.WEPAppliedToStation == names[1]);

                // No real mouse action on the tree happens, so the private active-node and
                // previous-name fields that the rename handler reads are set by reflection.
                typeof(CMain).GetField("m_ActiveTreeNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui.Main, first);
                typeof(CMain).GetField("m_TreeNodePrevName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui.Main, first.Text);
                menu["miRename"].PerformClick();
                // Rename starts a label edit; the edit box is the TextBox that the tree adds as a
                // child control.
                tree.Controls.OfType<TextBox>().Single().Text = "Harbour";
                // EndEdit(false) commits the typed text instead of cancelling the edit.
                first.EndEdit(false);
                Application.DoEvents();
                Assert.Equal("Harbour", Station(ui).WEPStationName);
                // The rename is carried over to the station's variable data as well.
                Assert.Contains(CMain.m_SystemDatas, d => d.WEPAppliedToStation == "Harbour");

                // The previous name is set to the new name before deleting, so the handler removes
                // "Harbour".
                typeof(CMain).GetField("m_TreeNodePrevName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui.Main, first.Text);
                menu["miDelete"].PerformClick();
                // Only the station added earlier is left.
                Assert.Equal(new[] { names[1] }, ui.Main.WEPProjectData.WEMGetStationsNameList());
            }
        }

        [Fact]
        public void CleanUpEmptiesTheLogWindow()
        {
            using (var ui = new Ui())
            {
                // A window with no file logs that a new station was created, so the log is not
                // empty before the clean-up.
                Assert.NotEqual("", ui.Log);
                ui.Click("cleanupLogWindowMenuItem");
                Assert.Equal("", ui.Log);
            }
        }
    }
}
