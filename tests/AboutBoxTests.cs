/*
 * Calls the about box's InitData twice on one instance and reads its controls by name, checking
 * the title, tab texts, labels, technical-info list and the register button. The second call
 * passes empty agreement dictionaries and an enabled button status on the same box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolviZa;
using Xunit;

namespace Tests
{
    public class AboutBoxTests
    {
        [Fact]
        public void InitDataFillsTheTabsAndTheRegisterButtonFollowsItsState()
        {
            using (var box = new SolviZa.AboutBox())
            {
                // The title checked next is "About " followed by the first argument, and the last
                // argument, ButtonDisable, decides whether the register button is enabled.
                box.InitData("RTU Editor", "1.2", null, "Copyright", null, null, null, null,
                    "Jane Doe", null, null, null, null, "not registered", null, null, null, ButtonStatus.ButtonDisable);
                Assert.Equal("About RTU Editor", box.Text);
                // Find with true also searches nested containers, and Single fails the test if the
                // name is missing or appears twice.
                var tabs = (TabControl)box.Controls.Find("tabControlAboutBox", true).Single();
                Assert.Equal(new[] { "General", "License", "License Agreement", "Technical Info" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("Version 1.2", box.Controls.Find("labelVersion", true).Single().Text);
                Assert.Equal("not registered", box.Controls.Find("labelLicenseStateValue", true).Single().Text);
                Assert.False(box.Controls.Find("labelCompany", true).Single().Visible);
                Assert.False(box.Controls.Find("buttonRegisterProduct", true).Single().Enabled);
                var assemblies = (ListView)box.Controls.Find("listViewTechnicalInfo", true).Single();
                // The list must hold an item whose text is SolviZa, the namespace that declares
                // the about box.
                Assert.Contains(assemblies.Items.Cast<ListViewItem>(), i => i.Text == "SolviZa");

                // Empty agreement lists leave their choices off, and the rest is still set up.
                box.InitData("RTU Editor", "1.2", null, "Copyright", null, null, null, null,
                    "Jane Doe", null, null, null, null, "registered", null, new Dictionary<string, string>(), new Dictionary<string, string>(), ButtonStatus.ButtonEnable);
                Assert.False(box.Controls.Find("comboBoxCountrySpecific", true).Single().Enabled);
                // Because the same box is reused, this shows that a second InitData turns the
                // button from disabled to enabled.
                Assert.True(box.Controls.Find("buttonRegisterProduct", true).Single().Enabled);
            }
        }
    }
}
