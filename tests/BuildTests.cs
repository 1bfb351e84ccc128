/*
 * Builds a sample plant through the main window's build menu item and inspects what is written
 * under a "plant" folder beside the config file. The first test loads each station's generated XML
 * and checks that the variable, block and pin counts agree. The second pushes double points and
 * then double commands past one section. The third saves an overlapping address and checks that
 * South's build is refused.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using WadeEditor;
using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void BuildWritesEachStationsFilesWellFormedAndHoldingItsVariables()
        {
            // Plant.Save writes the config into a fresh folder, and the build output lands in its
            // "plant" subfolder.
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                ui.Click("miBuildConfiguration");
                // The log must report the build-success message exactly twice, one line per
                // station built.
                Assert.Equal(2, ui.Log.Split('\n').Count(l => l.Contains(CMain.WEMGetString("Station_build") + " " + CMain.WEMGetString("Successfully"))));
            }
            string build = Path.Combine(Path.GetDirectoryName(file), "plant");
            Assert.True(File.Exists(Path.Combine(build, "Variables.TXT")));
            foreach (string station in Plant.Stations)
            {
                string folder = Path.Combine(build, station);
                string prefix = station.ToUpperInvariant();
                foreach (string name in new[] { prefix + "_Variables.XML", prefix + "_VariablesExcel.XML", "RTU.XSY", "RTU_DATA.XSY", "DateAndTime.XDD", "SP_S.XBD", "SC_S.XBD", "IT_S.XBD" })
                {
                    // Loading each file only checks that it is well-formed XML; a parse error
                    // fails the test.
                    XDocument.Load(Path.Combine(folder, name));
                }
                // In the sample plant North has 40 single points and the other station 20.
                int singlePoints = station == "North" ? 40 : 20;
                var variables = XDocument.Load(Path.Combine(folder, prefix + "_Variables.XML")).Descendants("variable").ToList();
                Assert.Equal(singlePoints, variables.Count(v => ((string)v.Attribute("name")).StartsWith("SP")));
                // The TXT companion must have one line reading "variable" for each variable
                // element in the XML.
                Assert.Equal(variables.Count, File.ReadAllLines(Path.Combine(folder, prefix + "_Variables.TXT")).Count(l => l.Trim() == "variable"));
                XElement device = XDocument.Load(Path.Combine(folder, "RTU.XSY")).Descendants("variables").First();
                Assert.Equal("%MW100", (string)device.Attribute("topologicalAddress"));
                var blocks = XDocument.Load(Path.Combine(folder, "SP_S.XBD")).Descendants("FFBBlock").ToList();
                // Blocks hold up to 16 points plus one more: 40 gives 40/16+1 = 3 blocks and 20
                // gives 20/16+1 = 2.
                Assert.Equal(singlePoints / 16 + 1, blocks.Count);
                // The ?? "" keeps pins without an effectiveParameter from throwing, and every
                // single point must reach one pin.
                Assert.Equal(singlePoints, blocks.SelectMany(b => b.Descendants("inputVariable")).Count(p => ((string)p.Attribute("effectiveParameter") ?? "").StartsWith("RTU_DATA.SP[")));
                var commands = XDocument.Load(Path.Combine(folder, "SC_S.XBD"));
                // The SC_S block instance names must equal, in order, the variable names declared
                // in its dataBlock.
                Assert.Equal(commands.Descendants("FFBBlock").Select(b => (string)b.Attribute("instanceName")),
                    commands.Root.Elements("dataBlock").Elements("variables").Select(v => (string)v.Attribute("name")));
            }
        }

        /// <summary>
        /// A section holds 54 blocks of 8 double points or commands, so 440 of either need a second
        /// section, and every one of them is wired.
        /// </summary>
        [Fact]
        public void DoublePointsAndCommandsPastOneSectionGoOnInASecondSection()
        {
            string file = Plant.Save(Ui.NewFolder());
            string north = Path.Combine(Path.GetDirectoryName(file), "plant", "North");
            using (var ui = new Ui(file))
            {
                // The limit is set to 500, above the 440 assigned below.
                CSettings.MaxNumDoubleVariables = 500;
                CStation station = ui.Main.WEPProjectData.WEPStationsList[0];
                foreach (var group in new[] { ("DP", "RTU_DATA.DP_", "inputVariable"), ("DC", "RTU_DATA.DC_", "outputVariable") })
                {
                    // Each pass gives 440 to the group under test and 4 to the other group.
                    station.WEPDoublePointsValue.WEPNumber = group.Item1 == "DP" ? 440 : 4;
                    station.WEPDoubleCommandsValue.WEPNumber = group.Item1 == "DC" ? 440 : 4;
                    ui.Click("miBuildConfiguration");
                    // Pins are counted across both section files, _1 and _2, together.
                    var pins = new[] { "_1.XBD", "_2.XBD" }.SelectMany(s => XDocument.Load(Path.Combine(north, group.Item1 + "_S" + s)).Descendants(group.Item3));
                    // 880 is 440 × 2, so each double value must be wired to two pins with the
                    // group's prefix.
                    Assert.Equal(880, pins.Count(p => ((string)p.Attribute("effectiveParameter") ?? "").StartsWith(group.Item2)));
                }
            }
        }

        [Fact]
        public void OverlappingGroupsAreRefusedAndNothingIsBuilt()
        {
            string folder = Ui.NewFolder();
            string file = Path.Combine(folder, "plant.config");
            // The build runs in a new window loaded from the saved file, so the overlapping
            // address has to survive save and load.
            using (var ui = new Ui())
            {
                Plant.Configure(ui.Main);
                // Address 1002 puts South's double points over its single commands, as the
                // expected message shows.
                ui.Main.WEPProjectData.WEPStationsList[1].WEPDoublePointsValue.WEPObjectAddress = 1002;
                ui.Main.WEPProjectData.WEMSaveConfig(file);
            }
            using (var ui = new Ui(file))
            {
                ui.Click("miBuildConfiguration");
                // The overlap message names SC_S and DP_S and is prefixed by the station's name,
                // so South must report it and North must not.
                Assert.Contains("South: " + string.Format(CMain.WEMGetString("Objects_Address_Overlapping"), "SC_S", "DP_S"), ui.Log);
                Assert.DoesNotContain("North: " + string.Format(CMain.WEMGetString("Objects_Address_Overlapping"), "SC_S", "DP_S"), ui.Log);
            }
            // A refused build leaves no South output folder.
            Assert.False(Directory.Exists(Path.Combine(folder, "plant", "South")));
        }
    }
}
