/*
 * UI tests that drive the editor window through the Ui helper and check the Variables tab. Each
 * test opens a plant saved to a fresh folder, or configures one in the window, builds the
 * configuration so the tab exists, and selects a group of the North station in the tree. It then
 * acts on the group's grid through typed edits, the column context menus and the find-and-replace
 * dialog. The tests assert on grid values, the station's dirty flag, and the saved and built
 * files. Application.DoEvents runs after each step so pending UI handlers finish before the next
 * action or assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WadeEditor;
using Xunit;

namespace Tests
{
    /// <summary>The Variables tab: its tree, the grid of a group and the grid's context menu.</summary>
    public class VariablesTests
    {
        /// <summary>Opens the saved plant, selects the Variables tab and a group of the North station.</summary>
        private static DataGridView OpenGroup(Ui ui, string group)
        {
            // The build step must come first, because the third test shows tabPage2 is only among
            // the tabs after building.
            var tabs = ui.Find<TabControl>("tabControl1");
            ui.Click("miBuildConfiguration");
            tabs.SelectedTab = (TabPage)ui.Field("tabPage2");
            // Lets the tab-change handling run so the variables tree is filled before it is
            // searched.
            Application.DoEvents();
            var tree = ui.Find<TreeView>("tvEditVars");
            TreeNode station = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "North");
            // Groups sit two levels below the station, so grandchildren are flattened; Single
            // throws if the group text matches no node or more than one.
            tree.SelectedNode = station.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == group);
            Application.DoEvents();
            return ui.Find<DataGridView>("dgvVarsEdit");
        }

        private static void Edit(DataGridView grid, int row, string column, string text)
        {
            // Making the cell current comes before BeginEdit, which opens the editor on that cell
            // with its text selected.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // EndEdit commits the text to the cell, and EndCurrentEdit on the binding manager then
            // commits the pending row edit to the bound data source.
            grid.EndEdit();
            grid.BindingContext[grid.DataSource].EndCurrentEdit();
            Application.DoEvents();
        }

        [Fact]
        public void TextsTypedInTheGridAreSavedAndBuilt()
        {
            // Saves the sample plant into a new folder and returns the config file path, which is
            // later used to find the build output beside it.
            string file = Plant.Save(Ui.NewFolder());
            using (var ui = new Ui(file))
            {
                DataGridView grid = OpenGroup(ui, CMain.WEMGetString("Single_points"));
                TreeView tree = ui.Find<TreeView>("tvEditVars");
                // The tree's root nodes must be exactly the plant's stations, in the same order.
                Assert.Equal(Plant.Stations, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(40, grid.Rows.Count);
                // The first six columns are read-only, while the state text columns can be edited.
                Assert.True(Enumerable.Range(0, 6).All(i => grid.Columns[i].ReadOnly));
                Assert.False(grid.Columns["State0"].ReadOnly);

                Edit(grid, 2, "State1", "Closed");
                Edit(grid, 3, "Comment", "Feeder4");
                // The grid edits must mark the station at index 0 as changed before the save.
                Assert.True(ui.Main.WEPProjectData.WEPStationsList[0].WEPIsDirty);
                ui.Click("miFileSave");
                Assert.Contains("state1_text=\"Closed\"", File.ReadAllText(file));
                // Building inside the using block writes the station's variables file before the
                // window is disposed.
                ui.Click("miBuildConfiguration");
            }
            // The build output sits in a plant folder next to the config, with one subfolder per
            // station.
            string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "plant", "North", "NORTH_Variables.TXT"));
            Assert.Contains("state1_text=\"Closed\"", text);
            Assert.Contains("comment=\"Feeder4\"", text);
        }

        [Fact]
        public void ContextMenuCopiesDeletesAndPastesOnlyEditableCells()
        {
            using (var ui = new Ui(Plant.Save(Ui.NewFolder())))
            {
                DataGridView grid = OpenGroup(ui, CMain.WEMGetString("Single_points"));
                ContextMenuStrip menu = grid.Columns["Comment"].ContextMenuStrip;
                Func<string, ToolStripItem> item = key => MenuItem(grid, "Comment", key);
                Edit(grid, 0, "State0", "Low");
                Edit(grid, 0, "Comment", "Pump");
                // Kept so the asserts can show that the read-only External cell is never
                // overwritten.
                string external = (string)grid.Rows[0].Cells["External"].Value;

                // The selection mixes the read-only External cell with two editable cells, so copy
                // and delete must skip the read-only one.
                grid.ClearSelection();
                grid.Rows[0].Cells["External"].Selected = true;
                grid.Rows[0].Cells["State0"].Selected = true;
                grid.Rows[0].Cells["Comment"].Selected = true;
                item("MenuItemCopy").PerformClick();
                item("MenuItemDelete").PerformClick();
                Assert.Equal(external, grid.Rows[0].Cells["External"].Value);
                Assert.Equal("", grid.Rows[0].Cells["Comment"].Value);

                // A right-click on row 1 sets the paste anchor; on the read-only External column
                // the menu stays hidden.
                RightClick(grid, 1, "External");
                Assert.False(menu.Visible);
                item("MenuItemPaste").PerformClick();
                Assert.Equal("Low", grid.Rows[1].Cells["State0"].Value);
                Assert.Equal("Pump", grid.Rows[1].Cells["Comment"].Value);
                // The paste fills State0 and Comment in row 1 but leaves row 1's External value in
                // place.
                Assert.NotEqual(external, grid.Rows[1].Cells["External"].Value);
            }
        }

        [Fact]
        public void SelectingTheTabWhenTheCheckFailsStaysOnTheConfigurationAndDropsTheTab()
        {
            using (var ui = new Ui(Plant.Save(Ui.NewFolder())))
            {
                var tabs = ui.Find<TabControl>("tabControl1");
                ui.Click("miBuildConfiguration");
                Assert.Contains((TabPage)ui.Field("tabPage2"), tabs.TabPages.Cast<TabPage>());
                // Changes the first station's device configuration so the check run on tab
                // selection fails.
                ui.Main.WEPProjectData.WEPStationsList[0].WEPDeviceConfigValue.WEPObjectsMW = 101;
                // Selecting the tab must not raise; the handler returns to the configuration tab
                // and removes the Variables tab.
                Assert.Null(Record.Exception(() => { tabs.SelectedIndex = 1; Application.DoEvents(); }));
                Assert.Same(ui.Field("tabPage1"), tabs.SelectedTab);
                Assert.DoesNotContain((TabPage)ui.Field("tabPage2"), tabs.TabPages.Cast<TabPage>());
            }
        }

        /// <summary>Right-clicks a cell, which makes it the anchor of paste and find.</summary>
        private static void RightClick(DataGridView grid, int row, string column)
        {
            // Gets the full display rectangle of the cell, which is not clipped to the visible
            // area.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            // OnMouseDown is protected, so it is called through reflection to send a right-button
            // press 2 pixels inside the cell, without a real mouse.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
        }

        /// <summary>The item of a column's context menu with the text of the given key.</summary>
        private static ToolStripItem MenuItem(DataGridView grid, string column, string key)
        {
            // Item texts come from WEMGetString, so the item is found by the text of its key;
            // Single throws if zero or several items carry it.
            return grid.Columns[column].ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == CMain.WEMGetString(key));
        }

        [Fact]
        public void FindAndReplaceChangesEditableCellsOnly()
        {
            using (var ui = new Ui(Plant.Save(Ui.NewFolder())))
            {
                DataGridView grid = OpenGroup(ui, CMain.WEMGetString("Single_points"));
                string name = (string)grid.Rows[0].Cells["Name"].Value;
                RightClick(grid, 0, "State1");
                // The menu opens for the editable State1 column, unlike the read-only External
                // column above.
                Assert.True(grid.Columns["State1"].ContextMenuStrip.Visible);
                ToolStripItem find = MenuItem(grid, "State1", "MenuItemFindAndReplace");
                Exception error = null;
                Ui.WithDialog(() => find.PerformClick(), dialog =>
                {
                    // Replace with no find text leaves the cell as it is.
                    dialog.Controls.Find("cboxFind", true).Single().Text = "";
                    // Any exception is captured here and asserted after the dialog closes, so a
                    // failure inside the dialog callback still fails the test.
                    error = Record.Exception(() => ((Button)dialog.Controls.Find("btnReplace", true).Single()).PerformClick());
                    dialog.Controls.Find("cboxFind", true).Single().Text = "Active";
                    ((CheckBox)dialog.Controls.Find("chkBoxMatchCase", true).Single()).Checked = true;
                    // With match case on, "Active" is replaced by "On", but "Inactive" in State0
                    // is left alone because it only contains "active" in lower case.
                    dialog.Controls.Find("cboxReplace", true).Single().Text = "On";
                    ((ComboBox)dialog.Controls.Find("cboxLookIn", true).Single()).SelectedIndex = 1;
                    // Replace all after Find next still covers the clicked cell.
                    ((Button)dialog.Controls.Find("btnFindNext", true).Single()).PerformClick();
                    ((Button)dialog.Controls.Find("btnReplaceAll", true).Single()).PerformClick();
                });
                Assert.Null(error);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("On", r.Cells["State1"].Value));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Inactive", r.Cells["State0"].Value));
                // The read-only Name column is unchanged after Replace all.
                Assert.Equal(name, grid.Rows[0].Cells["Name"].Value);
                Assert.True(ui.Main.WEPProjectData.WEPStationsList[0].WEPIsDirty);
            }
        }

        [Fact]
        public void FindNextInAllColumnsPassesTheHiddenEmptyCellsOfMeasuredValues()
        {
            using (var ui = new Ui())
            {
                // Made in the window and saved, not opened: the grid's tables keep their hidden columns.
                Plant.Configure(ui.Main);
                // Calls the private save method by reflection to write the plant made in the
                // window, without reopening it.
                typeof(CMain).GetMethod("save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Main, new object[] { Path.Combine(Ui.NewFolder(), "plant.config") });
                DataGridView grid = OpenGroup(ui, CMain.WEMGetString("Measured_values"));
                Edit(grid, 1, "Comment", "Pump");
                // Anchors the search at row 0 of Unit, so Find next has to move past row 0's
                // remaining cells before it reaches row 1's comment.
                RightClick(grid, 0, "Unit");
                Exception error = null;
                Ui.WithDialog(() => MenuItem(grid, "Unit", "MenuItemFindAndReplace").PerformClick(), dialog =>
                {
                    dialog.Controls.Find("cboxFind", true).Single().Text = "Pump";
                    ((ComboBox)dialog.Controls.Find("cboxLookIn", true).Single()).SelectedIndex = 1;
                    // Find next must move through the hidden empty cells without throwing.
                    error = Record.Exception(() => ((Button)dialog.Controls.Find("btnFindNext", true).Single()).PerformClick());
                });
                Assert.Null(error);
                Assert.True(grid.Rows[1].Cells["Comment"].Selected);

                // Copy of the whole grid takes those empty cells as empty text.
                grid.SelectAll();
                MenuItem(grid, "Unit", "MenuItemCopy").PerformClick();
                // Copying the whole grid must succeed, and the clipboard text must contain the
                // edited comment in the asserted form.
                Assert.Contains("Pump\\@#", Clipboard.GetText());
            }
        }
    }
}
