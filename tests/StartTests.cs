/*
 * Checks the start of the program: without a licence it ends with no window. A first start shows
 * one new station and only the first tab. It also checks that the About box reports the licence
 * state and that help points to the file for the current language.
 */
using System.Linq;
using System.Windows.Forms;
using WadeEditor;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartEndsWithoutWindowWhenTheLicenceIsRefused()
        {
            // A refused licence makes Main return 2, and no main window is left open.
            Assert.Equal(2, Program.Main());
            Assert.Empty(Application.OpenForms.OfType<CMain>());
        }

        [Fact]
        public void FirstStartShowsOneNewStationWithoutTheVariablesTab()
        {
            using (var ui = new Ui())
            {
                var tree = ui.Find<TreeView>("tvProject");
                TreeNode stations = tree.Nodes[0].Nodes[1];
                Assert.Single(stations.Nodes);
                // The station node is marked by the tag "StationTag".
                Assert.Equal("StationTag", stations.Nodes[0].Tag);
                var tabs = ui.Find<TabControl>("tabControl1");
                // Only the first tab is present; the variables tab is missing.
                Assert.Equal(new[] { "tabPage1" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Contains(CMain.WEMGetString("INFO_new_station_created"), ui.Log);
            }
        }

        [Fact]
        public void AboutBoxFromTheHelpMenuShowsTheLicenceAsNotRegistered()
        {
            var registration = new CRegistration();
            // The same registration state is checked directly first, then in the About box.
            Assert.False(registration.IsRegistered());
            using (var ui = new Ui())
            {
                string state = null;
                string title = Ui.WithDialog(() => ui.Click("aboutToolStripMenuItem"),
                    box => state = box.Controls.Find("labelLicenseStateValue", true).Single().Text);
                Assert.Equal(CMain.WEMGetString("NotRegistered"), state);
                Assert.StartsWith("About", title);
            }
        }

        [Fact]
        public void HelpMenuOpensTheHelpFileOfTheLanguage()
        {
            using (var ui = new Ui())
            {
                var help = (HelpProvider)ui.Field("helpProvider");
                // 1033 is the English (United States) LCID; with no stored language, help points
                // to that folder.
                Assert.EndsWith(@"\Doc\1033\WadeEditor.CHM", help.HelpNamespace);
                Assert.Equal(HelpNavigator.TableOfContents, help.GetHelpNavigator(ui.Main));
                ui.Click("miContentsMenu");
                ui.Click("indexToolStripMenuItem");
            }
        }
    }
}
