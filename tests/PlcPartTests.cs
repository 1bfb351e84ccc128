/*
 * Exercises Build > Prepare part from start to finish. Each test installs the PLC tool into a new
 * folder with Install.Run, saves the plant there, opens it, builds the configuration and then
 * opens the PLC-part dialog. The tests choose a station and a target path and press Start.
 * Afterwards they read the log and the station's .rtu.stu XML, or check that the file is missing
 * or unchanged. The tests cover creating a new application, extending an existing one, refusing a
 * different CPU family, a missing RTU library and batch mode.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using WadeEditor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Build > Prepare part: the PLC-part dialog, through CUnityApp, hands the build's files to the
    /// PLC tool (its stand-in, installed as the README's start command does).
    /// </summary>
    public class PlcPartTests
    {
        /// <summary>A new folder with the PLC tool's stand-in installed and the plant saved in it.</summary>
        private static string InstalledPlant(out string folder)
        {
            folder = Ui.NewFolder();
            // The tool is installed before the plant is saved into the same folder, so the window
            // finds both there.
            UnityProBroker.Install.Run(folder);
            return Plant.Save(folder);
        }

        /// <summary>Builds the configuration, then opens the PLC-part dialog as Build > Prepare part does.</summary>
        private static CUnityAppManager OpenDialog(Ui ui)
        {
            // The configuration is built before the dialog opens; the Prepare part menu item is
            // then enabled.
            ui.Click("miBuildConfiguration");
            var dialog = new CUnityAppManager(ui.Main.WEPProjectData);
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        private static void Start(CUnityAppManager dialog, string station, string file)
        {
            // The station is chosen by setting the combo box text.
            dialog.Controls.Find("cboxStations", true).Single().Text = station;
            Control path = dialog.Controls.Find("textBox1", true).Single();
            // The path is cleared first so that setting it produces a text change even when the
            // path is already the same.
            path.Text = "";
            path.Text = file;
            ((Button)dialog.Controls.Find("btnStart", true).Single()).PerformClick();
        }

        [Fact]
        public void NewApplicationForAStationIsSavedAndThenExtended()
        {
            string file = InstalledPlant(out string folder);
            // The output is named after the station with ".rtu.stu", next to the plant file.
            string stu = Path.Combine(folder, "North.rtu.stu");
            using (var ui = new Ui(file))
            {
                using (var dialog = OpenDialog(ui))
                {
                    Assert.True(((ToolStripMenuItem)ui.Field("miPrepareUnityProPart")).Enabled);
                    // Cancelling the import dialog keeps the new application that was named.
                    dialog.Controls.Find("textBox1", true).Single().Text = Path.Combine(folder, "North.stu");
                    // The import button opens a modal dialog, which WithDialog closes without
                    // choosing a file.
                    Ui.WithDialog(() => ((Button)dialog.Controls.Find("btnUAppImport", true).Single()).PerformClick());
                    Assert.True(dialog.Controls.Find("btnStart", true).Single().Enabled);
                    // The path does not exist yet, so Start creates North.rtu.stu and imports the
                    // variables file RTU.XSY.
                    Start(dialog, "North", Path.Combine(folder, "North.stu"));
                    Assert.Contains(string.Format(CMain.WEMGetString("File_successfully_created"), "North.rtu.stu"), ui.Log);
                    Assert.Contains(CMain.WEMGetString("Variables_import_done") + ": RTU.XSY", ui.Log);

                    // Starting again on the created file extends it, and the log reports the file
                    // as written rather than created.
                    Start(dialog, "North", stu);
                    Assert.Contains(string.Format(CMain.WEMGetString("File_successfully_written"), "North.rtu.stu"), ui.Log);
                }
            }
            XElement project = XDocument.Load(stu).Root;
            Assert.Equal("BMX P34 2020", (string)project.Attribute("partNumber"));
            Assert.Equal("Micro Basic", (string)project.Attribute("family"));
            var imports = project.Elements("import").ToList();
            // Each of the two runs imported RTU.XSY once.
            Assert.Equal(2, imports.Count(i => (string)i.Attribute("file") == "RTU.XSY"));
            // The single-points section file SP_S.XBD declares the group's structure name SP_S,
            // which Plant builds as the prefix plus "_S".
            Assert.Contains(imports, i => (string)i.Attribute("target") == "sections:MAST" && (string)i.Attribute("file") == "SP_S.XBD"
                && i.Elements("declares").Any(d => (string)d.Attribute("name") == "SP_S"));
            Assert.Contains(imports, i => (string)i.Attribute("target") == "ddts" && (string)i.Attribute("file") == "DateAndTime.XDD");
        }

        [Fact]
        public void AnApplicationOfAnotherCpuFamilyIsRefused()
        {
            string file = InstalledPlant(out string folder);
            string stu = Path.Combine(folder, "North.rtu.stu");
            using (var ui = new Ui(file))
            {
                using (var dialog = OpenDialog(ui))
                {
                    // South's CPU is set to a different family from the one North's application
                    // was created for.
                    ui.Main.WEPProjectData.WEPStationsList[1].WEPDeviceConfigValue.WEPCpuIndex = (int)CpuFamily.EN_Premium;
                    Start(dialog, "North", Path.Combine(folder, "North.stu"));
                    // The write time is recorded so the refusal can be shown to leave the file
                    // untouched.
                    DateTime written = File.GetLastWriteTimeUtc(stu);
                    Assert.Equal(CMain.WEMGetString("Unity_import"), Ui.WithDialog(() => Start(dialog, "South", stu)));
                    Assert.Equal(written, File.GetLastWriteTimeUtc(stu));
                }
            }
        }

        [Fact]
        public void WithoutTheRtuLibraryNothingIsImported()
        {
            string folder = Ui.NewFolder();
            // Install.Run returns the install folder; removing the RTU library from it leaves the
            // tool without that library.
            Directory.Delete(Path.Combine(UnityProBroker.Install.Run(folder), UnityProBroker.Install.RtuLibrary));
            string file = Plant.Save(folder);
            using (var ui = new Ui(file))
            {
                using (var dialog = OpenDialog(ui))
                {
                    // Start throws because the library is missing.
                    Assert.Throws<InvalidOperationException>(() => Start(dialog, "North", Path.Combine(folder, "North.stu")));
                }
                Assert.Contains(CMain.WEMGetString("ERROR_RTU_Library_not_found"), ui.Log);
                Assert.DoesNotContain(CMain.WEMGetString("Variables_import_done"), ui.Log);
            }
            // No application file was written.
            Assert.False(File.Exists(Path.Combine(folder, "North.rtu.stu")));
        }

        /// <summary>
        /// Reads a private field of the dialog by reflection.
        /// </summary>
        private static T Field<T>(CUnityAppManager dialog, string name)
        {
            return (T)typeof(CUnityAppManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        [Fact]
        public void BatchModeMakesAnApplicationForEveryStation()
        {
            string file = InstalledPlant(out string folder);
            using (var ui = new Ui(file))
            {
                using (var dialog = OpenDialog(ui))
                {
                    Control batch = dialog.Controls.Find("chkBoxBatchMode", true).Single();
                    // The check box is clicked through its protected OnClick. The folder browser
                    // it opens is answered by setting the private dialog's path to the plant
                    // folder and closing the modal with OK.
                    Ui.WithDialog(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(batch, new object[] { EventArgs.Empty }),
                        browser => { Field<FolderBrowserDialog>(dialog, "folderBrowserDialog").SelectedPath = folder; browser.DialogResult = DialogResult.OK; });
                }
            }
            // Batch mode wrote one application for each station of the plant.
            foreach (string station in Plant.Stations)
            {
                XElement project = XDocument.Load(Path.Combine(folder, station + ".rtu.stu")).Root;
                Assert.Equal("Micro Basic", (string)project.Attribute("family"));
                Assert.Contains(project.Elements("import"), i => (string)i.Attribute("file") == "RTU.XSY");
            }
        }
    }
}
