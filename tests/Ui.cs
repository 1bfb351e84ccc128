using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using WadeEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the editor's main window as Program.Main does behind the licence check, on a fresh
    /// start (default settings, no language in the registry), and finds its parts by name.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly CMain Main;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wade-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A window on a fresh start; with a configuration file, that file is the one remembered
        /// from the last session, which the window opens as it loads.
        /// </summary>
        public Ui(string configFile = null, bool keepSettings = false)
        {
            Logger.CLogger.Initialize();
            if (!keepSettings)
            {
                // Each setting back to its default, as in a settings file of a first start (under
                // Mono, Settings.Reset leaves the stored values in place).
                foreach (System.Configuration.SettingsProperty setting in WadeEditor.Properties.Settings.Default.Properties)
                {
                    WadeEditor.Properties.Settings.Default[setting.Name] = System.ComponentModel.TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string)setting.DefaultValue);
                }
            }
            Registry.CurrentUser.DeleteSubKeyTree(CRegistryUtils.ReadCurrentUserLanguageKeyPath(Application.ProductName), false);
            if (configFile != null)
            {
                WadeEditor.Properties.Settings.Default.WadeConfigFile = configFile;
            }
            Main = new CMain();
            Main.Show();
            Application.DoEvents();
            // The splash runs a message loop of its own on another thread, over the same X
            // connection; Mono's X11 driver can lose an event to it (a grid scroll then waits
            // forever), so the tests go on once the splash has closed, a few seconds after loading.
            var wait = Stopwatch.StartNew();
            while (SolviZa.SplashScreenZallanex.FormRef != null && wait.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        public T Find<T>(string name) where T : class
        {
            var control = Main.Controls.Find(name, true).FirstOrDefault();
            if (control != null)
            {
                return (T)(object)control;
            }
            return (T)Field(name);
        }

        /// <summary>A designer field of the window that is not a control (menu items, tool buttons).</summary>
        public object Field(string name)
        {
            return typeof(CMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Main);
        }

        public void Click(string name)
        {
            ((ToolStripItem)Field(name)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs a step that opens a modal dialog: once the dialog is up, inspect reads it and it is
        /// closed, as a user would after reading it. Returns the dialog's text.
        /// </summary>
        public static string WithDialog(Action step, Action<Form> inspect = null)
        {
            string title = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    title = dialog.Text;
                    inspect?.Invoke(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            step();
            timer.Stop();
            timer.Dispose();
            return title;
        }

        /// <summary>Selects the project-tree node at the path of texts below the Stations folder.</summary>
        public void Select(params string[] path)
        {
            var tree = Find<TreeView>("tvProject");
            TreeNodeCollection nodes = tree.Nodes[0].Nodes;
            TreeNode node = path[0] == "COMMON SETTINGS" ? nodes[0] : null;
            nodes = nodes[1].Nodes;
            foreach (string text in path)
            {
                if (node != null && node.Text == text)
                {
                    continue;
                }
                node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                nodes = node.Nodes;
            }
            tree.SelectedNode = node;
            Application.DoEvents();
        }

        /// <summary>Types into a field of the property table, as a user does, and leaves it.</summary>
        public Control Type(string field, string text)
        {
            Control box = Find<TableLayoutPanel>("tblPanel").Controls.Find(field, false).Single();
            Main.ActiveControl = box;
            box.Text = text;
            Main.ActiveControl = Find<TreeView>("tvProject");
            Application.DoEvents();
            return box;
        }

        public string Log
        {
            get { return Find<TextBox>("tbOutput").Text; }
        }

        public void Dispose()
        {
            typeof(CMain).GetField("m_dirty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, false);
            foreach (CStation station in Main.WEPProjectData.WEPStationsList)
            {
                station.WEPIsDirty = false;
            }
            Main.Close();
            Main.Dispose();
            Application.DoEvents();
        }
    }
}
