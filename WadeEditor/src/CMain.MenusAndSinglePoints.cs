/*
 * Part of the main editor form: file menu and toolbar handlers, the station tree's context menu,
 * the tab switching between the property page and the variable editor, the about and help dialogs,
 * and the single-point property editor. A file is opened, saved or saved again through open and
 * save, and before each save the first tab is selected so the variable editor is closed first. A
 * dirty flag is merged from the project at several points, and WEMUpdateSaveMenu uses it to enable
 * Save. The single-point editor builds label and input rows in tblPanel, and its event handlers
 * validate each input, write it into the current station's model and mark the station dirty when a
 * value changed. Column widths for the variable editor are loaded from and stored into the
 * application settings as semicolon-separated strings.
 */
using System;
using System.Collections.Generic;
using Logger;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data;
using System.Linq;
using RegBrickDotNetWrapper;
using SolviZa;

namespace WadeEditor
{
    using AboutBox = SolviZa.AboutBox;

    #region class CMain

    public partial class CMain : Form
    {
        #region class CSystemData

        /// <summary>
        /// Holds one DataTable per signal category (single and double points, single and double
        /// commands, measured values, integrated totals, set points) plus the name of the station
        /// the data belongs to. Each table is reached through a plain get/set property, and
        /// WEMClear empties one table chosen by enum value.
        /// </summary>
        public class CSystemData
        {
            #region member declaration

            // *** single points
            private DataTable m_SinglePoints;
            // *** single commands
            private DataTable m_SingleCommands;
            // *** double points
            private DataTable m_DoublePoints;
            // *** double commands
            private DataTable m_DoubleCommands;
            // *** measured values
            private DataTable m_Measured;
            // *** integrated totals
            private DataTable m_IntegratedTotals;
            // *** settings
            private DataTable m_SetPoints;
            // *** assigned to station
            private string m_AppliedToStation;

            #endregion

            #region construction / deconstruction

            /// <summary>
            /// Every table starts as null, so any code that reads a table must allow for one that
            /// has not been assigned yet; WEMClear does this.
            /// </summary>
            public CSystemData()
            {
                m_SinglePoints = null;
                m_SingleCommands = null;
                m_DoublePoints = null;
                m_DoubleCommands = null;
                m_Measured = null;
                m_IntegratedTotals = null;
                m_SetPoints = null;
                m_AppliedToStation = null;
            }

            #endregion

            #region properties

            public DataTable WEPSinglePoints
            {
                get
                {
                    return m_SinglePoints;
                }

                set
                {
                    m_SinglePoints = value;
                }
            }

            public DataTable WEPSingleCommands
            {
                get
                {
                    return m_SingleCommands;
                }

                set
                {
                    m_SingleCommands = value;
                }
            }

            public DataTable WEPDoublePoints
            {
                get
                {
                    return m_DoublePoints;
                }

                set
                {
                    m_DoublePoints = value;
                }
            }

            public DataTable WEPDoubleCommands
            {
                get
                {
                    return m_DoubleCommands;
                }

                set
                {
                    m_DoubleCommands = value;
                }
            }

            public DataTable WEPMeasured
            {
                get
                {
                    return m_Measured;
                }

                set
                {
                    m_Measured = value;
                }
            }

            public DataTable WEPIntegratedTotals
            {
                get
                {
                    return m_IntegratedTotals;
                }

                set
                {
                    m_IntegratedTotals = value;
                }
            }

            public DataTable WEPSetPoints
            {
                get
                {
                    return m_SetPoints;
                }

                set
                {
                    m_SetPoints = value;
                }
            }

            /// <summary>
            /// Plain name string with no checks; null until a caller assigns it.
            /// </summary>
            public string WEPAppliedToStation
            {
                get
                {
                    return m_AppliedToStation;
                }

                set
                {
                    m_AppliedToStation = value;
                }
            }

            #endregion

            #region public methods

            /// <summary>
            /// Rows.Clear removes the data rows but keeps the table's columns, so a cleared table
            /// can be filled again without rebuilding its schema. A WorkerEnum value with no case
            /// here does nothing.
            /// </summary>
            public void WEMClear(WorkerEnum eTblType)
            {
                switch (eTblType)
                {
                    case WorkerEnum.EN_SinglePoints:
                        // The null check turns clearing a table that was never assigned into a
                        // no-op instead of a NullReferenceException.
                        if (m_SinglePoints != null)
                        {
                            m_SinglePoints.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        if (m_SingleCommands != null)
                        {
                            m_SingleCommands.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        if (m_DoublePoints != null)
                        {
                            m_DoublePoints.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        if (m_DoubleCommands != null)
                        {
                            m_DoubleCommands.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_Measured:
                        if (m_Measured != null)
                        {
                            m_Measured.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_SetPoints:
                        if (m_SetPoints != null)
                        {
                            m_SetPoints.Rows.Clear();
                        }
                        break;

                    case WorkerEnum.EN_IntegratedTotals:
                        if (m_IntegratedTotals != null)
                        {
                            m_IntegratedTotals.Rows.Clear();
                        }
                        break;
                }
            }

            #endregion
        }
        #endregion


        #region UI Functions

        #region menu functions

        #region FILE

        /// <summary>
        /// The open is abandoned when nothingToSave returns false. After a file has been loaded,
        /// both tab pages are added back, the first one is selected and the split container is
        /// shown, so the property page is the first thing visible.
        /// </summary>
        private void miFileOpen_Click(object sender, EventArgs e)
        {
            if (!nothingToSave())
            {
                return;
            }

            // The dialog starts in the folder of the file currently loaded.
            m_openFileDialog1.InitialDirectory = Path.GetDirectoryName(m_filename);

            if (m_openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                open(m_openFileDialog1.FileName);
                // The property table stays hidden until the code that fills it makes it visible
                // again.
                tblPanel.Visible = false;
                CUtils.WEMTabPageAdd(tabControl1, tabPage1);
                CUtils.WEMTabPageAdd(tabControl1, tabPage2);
                tabControl1.SelectTab(0);
                splitContainer2.Visible = true;
            }
        }

        /// <summary>
        /// Selecting tab 0 before saving fires tabControl1_Deselecting for the variable editor tab
        /// when that tab is active. That handler hides the grid and calls WEMVariableEditorEnd, so
        /// the editor has finished before save runs.
        /// </summary>
        private void miFileSave_Click(object sender, EventArgs e)
        {
            // we want to save the configuration only, first page
            if (tabControl1.TabPages.Count > 0)
            {
                tabControl1.SelectTab(0);
            }
            // Writes to the current file name; Save As instead passes null.
            save(m_filename);
        }

        /// <summary>
        /// The save is skipped when the project has no entries. After a save, tabPage2 is added
        /// back so the variable editor tab is available again.
        /// </summary>
        private void miFileSaveAs_Click(object sender, EventArgs e)
        {
            // The initial folder has to be set before save shows the dialog, because m_filename
            // may point to a folder that does not exist on this machine.
            SetInitialDirectory(); // very important, because of definition outside of Wade
            // we want to save the configuration only, first page
            if (tabControl1.TabPages.Count > 0)
            {
                tabControl1.SelectTab(0);
            }
            if (m_Project.WEMCount() > 0)
            {
                // null replaces m_filename here, which is what separates Save As from Save.
                save(null);
                tblPanel.Visible = false;
                CUtils.WEMTabPageAdd(tabControl1, tabPage2);
            }
        }

        /// <summary>
        /// Falls back to the user's Personal folder when no file name is set or its folder is
        /// missing. Example: m_filename "plant.esv" gives an empty directory name,
        /// Directory.Exists("") is false, and the dialog opens in the Personal folder.
        /// </summary>
        private void SetInitialDirectory()
        {
            if (m_filename == null || !Directory.Exists(Path.GetDirectoryName(m_filename)))
            {
                // *** when ESV file does not exist
                // Property setting
                m_saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                m_saveFileDialog1.InitialDirectory = Path.GetDirectoryName(m_filename);
            }
        }

        private void miFileQuit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region OTHER

        /// <summary>
        /// Timer tick that writes the current time in short format to the status bar clock field.
        /// </summary>
        void OnTimer(object sender, EventArgs args)
        {
            sbClockField.Text = DateTime.Now.ToShortTimeString();
        }


        private void menuItem_MouseHover(object sender, EventArgs e)
        {
        }

        // *** grid für aktiven Tab leeren
        void ClearTablePanel()
        {
            try
            {
                tblPanel.Controls.Clear();
                CreateLabel(0, 0, WEMGetString("Data"));
                CreateLabel(1, 0, WEMGetString("Property"));
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region ButtonBar

        // *** öffnen einer Projektdatei (?.esv)
        private void btnOpen_Click(object sender, EventArgs e)
        {
            miFileOpen_Click(sender, e);
        }

        /// <summary>
        /// Chooses the action by comparing the clicked item's text with the localized strings, so
        /// the menu items must carry exactly the texts WEMGetString returns for "Add", "Delete" and
        /// "Rename".
        /// </summary>
        private void ContextMenu_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Selects the node the menu was opened on, so the tree's selection matches the
                // node being acted on.
                if (m_ActiveTreeNode != null)
                {
                    tvProject.SelectedNode = m_ActiveTreeNode;
                }
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                if (tsmi.Text == WEMGetString("Add"))
                {
                    // add new station to list
                    CStation newStationCreated = m_Project.WEMCreateNewStation();
                    AddStationToProjectTree(newStationCreated.WEPStationName);
                    CUtils.WEMTabPageRemove(tabControl1, tabPage2);
                    m_dirty = true;
                }

                else if (tsmi.Text == WEMGetString("Delete"))
                {
                    // Removal uses m_TreeNodePrevName, not the text of the selected node. When
                    // WEMRemove returns false, the tree is rebuilt from the project anyway.
                    if (m_Project.WEMRemove(m_TreeNodePrevName))
                    {
                        // Once the last entry is gone, the tree, every tab page and the output log
                        // are cleared instead of rebuilding the tree.
                        if (m_Project.WEMCount() == 0)
                        {
                            tvProject.Nodes.Clear();
                            foreach (TabPage tp in tabControl1.TabPages)
                            {
                                tabControl1.TabPages.Remove(tp);
                            }
                            tbOutput.Text = @"";
                        }
                        else
                        {
                            FillTree();
                            m_dirty = true;
                        }
                    }
                    else
                    {
                        FillTree();
                    }
                }
                else if (tsmi.Text == WEMGetString("Rename"))
                {
                    // LabelEdit must be on before BeginEdit can open the node's label for editing.
                    // A node already being edited is left alone.
                    tvProject.LabelEdit = true;
                    if (!m_ActiveTreeNode.IsEditing)
                    {
                        m_ActiveTreeNode.BeginEdit();
                    }
                }
                // Refreshes Save and Save As after each action. WEMUpdateSaveMenu applies
                // m_bExists again, so Save stays disabled while no file exists.
                WEMUpdateSaveMenu(m_dirty & m_bExists);
            } // if (sender is ToolStripMenuItem)
        } // ContextMenu_Click(object sender, EventArgs e)

        // *** esv-Datei speichern
        private void btnSave_Click(object sender, EventArgs e)
        {
            miFileSave_Click(sender, e);
        }

        // *** neue Projektdatei (?.esv) anlegen
        private void btnNew_Click(object sender, EventArgs e)
        {
            miFileNew_Click(sender, e);
        }

        #endregion

        #region MAIN

        /// <summary>
        /// Merges the project's dirty state and asks a Yes/No question. Yes saves to the current
        /// file. No closes without saving. This handler never sets e.Cancel, so the form closes
        /// either way.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_dirty |= m_Project.WEMDirty();
            string strWarning = WEMGetString("Save_changes");
            if (m_dirty)
            {
                DialogResult dr = DialogResult.No;
                dr = MessageBox.Show(strWarning, WEMGetString("Program_Name"), MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dr)
                {
                    save(m_filename);
                }
            }
        }

        /// <summary>
        /// Runs BuildConfig with true. The tab and UnityPro paths call it with false.
        /// </summary>
        void BuildConfig_Click(object sender, EventArgs e)
        {
            BuildConfig(true);
        }

        /// <summary>
        /// Opening the File menu ORs the project's dirty state into m_dirty. The OR only ever
        /// raises the flag; it is never cleared here.
        /// </summary>
        private void miFile_Click(object sender, EventArgs e)
        {
            // *** are there any changes ?
            m_dirty |= m_Project.WEMDirty();
        }

        /// <summary>
        /// Same dirty merge as the File menu, done when the Build menu opens.
        /// </summary>
        private void miBuild_Click(object sender, EventArgs e)
        {
            // *** are there any changes ?
            m_dirty |= m_Project.WEMDirty();
        }

        /// <summary>
        /// Cursor.Current changes the cursor only until the message loop resets it, so the two
        /// calls are meant to bracket synchronous work on the UI thread.
        /// </summary>
        private void startLengthyOperation()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        private void stopLengthyOperation()
        {
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #endregion

        #region tools for UnityPro

        /// <summary>
        /// The UnityPro dialog opens only when BuildConfig(false) returns true. It gets the current
        /// project and is shown modally.
        /// </summary>
        private void miPrepareUnityProPart_Click(object sender, EventArgs e)
        {
            if (BuildConfig(false))
            {

                CUnityAppManager ua = new CUnityAppManager(m_Project);
                if (ua != null)
                {
                    ua.ShowDialog();
                }
                ua = null;
            }
        }

        #endregion

        #region Functions used with Variable Editor

        /// <summary>
        /// Builds the default widths and then overrides them from the settings. The 12x3 table has
        /// one row per variable category with three widths each, and a separate array holds six
        /// widths shared by columns 1 to 6.
        /// </summary>
        private void WEMSetupVarsEditorColumnWidth()
        {
            // Defaults: every row is {48,48,80} except row 8 {48,80,80} and row 9 {80,80,80}.
            m_VarsEditorColumnsWidth = new int[12, 3] {{48,48,80},{48,48,80},{48,48,80},{48,48,80},{48,48,80},
                                                       {48,48,80},{48,48,80},{48,48,80},{48,80,80},{80,80,80},
                                                       {48,48,80},{48,48,80}};
            m_VarsEditorColumns1to6 = new int[] { 120, 40, 40, 60, 60, 60 };
            string columnWidth = null;
            // The stored string is in the form written by WEMStoreVarsEditColumnsWidth, for
            // example "120;40;40;60;60;60;".
            columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumns1to6;
            if (columnWidth != null)
            {
                string[] columnReadSetting = columnWidth.Split(';');
                // The loop stops at the shorter of the array and the split result. The trailing
                // ";" gives a seventh, empty piece that is never read. A shorter setting leaves
                // the remaining defaults in place.
                for (int i = 0; (i < m_VarsEditorColumns1to6.Length) && (i < columnReadSetting.Length); i++)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric piece, and nothing
                    // here catches it.
                    m_VarsEditorColumns1to6[i] = Convert.ToInt32(columnReadSetting[i]);
                }
            }

            for (int i = 0; i < 12; i++)
            {
                // Only rows 4 to 10 have a setting: SP, SC, DP, DC, ME, SE and IT in that order.
                // Rows 0 to 3 and 11 always keep their defaults.
                switch (i)
                {
                    case 4:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSP;
                        break;
                    case 5:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSC;
                        break;
                    case 6:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthDP;
                        break;
                    case 7:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthDC;
                        break;
                    case 8:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthME;
                        break;
                    case 9:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSE;
                        break;
                    case 10:
                        columnWidth = global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthIT;
                        break;
                    default:
                        columnWidth = null;
                        break;
                }
                if (columnWidth != null)
                {
                    string[] columnReadSetting = columnWidth.Split(';');
                    // At most three widths are read per row. "48;48;80;" splits into four pieces
                    // and the empty fourth is ignored.
                    for (int j = 0; (j < 3) && (j < columnReadSetting.Length); j++)
                    {
                        m_VarsEditorColumnsWidth[i, j] = Convert.ToInt32(columnReadSetting[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the widths back as semicolon-terminated strings. Example: {120,40,40,60,60,60}
        /// becomes "120;40;40;60;60;60;", which WEMSetupVarsEditorColumnWidth can read back.
        /// </summary>
        private void WEMStoreVarsEditColumnsWidth()
        {
            string columnWidth = null;
            for (int i = 0; i < m_VarsEditorColumns1to6.Length; i++)
            {
                if (i == 0)
                {
                    columnWidth = m_VarsEditorColumns1to6[i].ToString() + ";";
                }
                else
                {
                    columnWidth = columnWidth + m_VarsEditorColumns1to6[i].ToString() + ";";
                }
            }
            if (columnWidth != null && columnWidth.Length > 0)
            {
                global::WadeEditor.Properties.Settings.Default.VarsEditorColumns1to6 = columnWidth;
            }


            // Length of the 12x3 array is 36, so Length / 3 visits all 12 rows. A string is built
            // for every row.
            for (int i = 0; i < m_VarsEditorColumnsWidth.Length / 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (j == 0)
                    {
                        columnWidth = m_VarsEditorColumnsWidth[i, j].ToString() + ";";
                    }
                    else
                    {
                        columnWidth = columnWidth + m_VarsEditorColumnsWidth[i, j].ToString() + ";";
                    }
                }
                if (columnWidth != null && columnWidth.Length > 0)
                {
                    // Only rows 4 to 10 are written to settings, matching the rows the loader
                    // reads. Strings built for the other rows are discarded.
                    switch (i)
                    {
                        case 4:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSP = columnWidth;
                            break;
                        case 5:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSC = columnWidth;
                            break;
                        case 6:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthDP = columnWidth;
                            break;
                        case 7:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthDC = columnWidth;
                            break;
                        case 8:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthME = columnWidth;
                            break;
                        case 9:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthSE = columnWidth;
                            break;
                        case 10:
                            global::WadeEditor.Properties.Settings.Default.VarsEditorColumnsWidthIT = columnWidth;
                            break;
                    }
                }
            }
        }
        #endregion

        #region about

        /// <summary>
        /// Starts the external process and polls HasExited every 500 ms. This blocks the calling
        /// thread until the process ends, which is why it runs on its own thread.
        /// </summary>
        private void DoRegistration()
        {
            Process process = Process.Start("notepad.exe");
            while (true)
            {
                if (process.HasExited)
                {
                    break;
                }
                Thread.Sleep(500);
            } 
        }

        public void RegisteredEventHandler()
        {
            // A new thread runs DoRegistration, so the wait on the process does not freeze the UI.
            ThreadStart ts = new ThreadStart(DoRegistration);
            Thread t = new Thread(ts);
            t.Start();  // valid registration when thread terminates
        }

        /// <summary>
        /// Fills the about box with product data, owner and company names read through
        /// CRegistryUtils, a registration text chosen from the license state, and two lookup tables
        /// of EULA file paths. The register button is wired to RegisteredEventHandler.
        /// </summary>
        private void miAboutMenu_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> EndUserLicenceAgreement = new Dictionary<string, string>();
            string appPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            EndUserLicenceAgreement.Add("English", appPath + "\\EULA\\language\\1033.html");
            EndUserLicenceAgreement.Add("German", appPath + "\\EULA\\language\\1031.html");

            Dictionary<string, string> CountrySpecificAgreement = new Dictionary<string, string>();
            CountrySpecificAgreement.Add("Australia", appPath + "\\EULA\\country\\australia.html");
            CountrySpecificAgreement.Add("China", appPath + "\\EULA\\country\\china.html");
            CountrySpecificAgreement.Add("Germany", appPath + "\\EULA\\country\\germany.html");

            AboutBox a = new AboutBox();

            // *** read owner info's
            string strFirstName = CRegistryUtils.ReadOwnerFirstName(Application.ProductName);
            strFirstName = strFirstName + " " + CRegistryUtils.ReadOwnerLastName(Application.ProductName);
            string strCompanyName = CRegistryUtils.ReadCompanyName(Application.ProductName);
            string strRegInfo;
            string strVersion = Application.ProductVersion; 
            // Only LIC_STATE_LICENCED shows "Registered". Every other license state shows
            // "NotRegistered".
            if (CRegistration.Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_LICENCED)
            {
                strRegInfo = WEMGetString("Registered");
            }
            else
            {
                strRegInfo = WEMGetString("NotRegistered");
            }

            a.InitData(Application.ProductName, strVersion,
            global::WadeEditor.Properties.Resources.Unity_128x128,
            "Copyright © 1999-2009 Contoso Controls", null, 
            appPath + "\\EULA\\Copyright.htm", null,
            null,
            strFirstName, strCompanyName, String.Empty, WadeEditor.Properties.Settings.Default.Partnumber,
            null, strRegInfo, String.Empty,
            EndUserLicenceAgreement, CountrySpecificAgreement,
            ButtonStatus.ButtonEnable); 
            a.OnClickRegisterButton += new AboutBox.RegisteredHandler(RegisteredEventHandler);
            // ShowDialog is modal, so Dispose runs only after the box has been closed.
            a.ShowDialog();
            a.Dispose();
        }

        private void miHelpMenuContents_Click(object sender, EventArgs e)
        {
            // Opens the help file named by the form's HelpProvider at its table of contents; the
            // index handler below uses the same file.
            Help.ShowHelp(this, helpProvider.HelpNamespace.ToString(), HelpNavigator.TableOfContents, "");
        }

        private void miHelpMenuIndex_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider.HelpNamespace.ToString(), HelpNavigator.Index, "");
        }

        #region eigene Menu-Handler

        private void cleanupLogWindowMenu_Click(object sender, EventArgs e)
        {
            // Clears the log only when it exists and contains text.
            if (tbOutput != null && tbOutput.Text.Length > 0)
            {
                tbOutput.Clear();
            }
        }

        private void miExtrasOptionen_Click(object sender, EventArgs e)
        {
        }

        private void miMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        #endregion

        #endregion

        #region Variablen-Editor
        #region WEP_SOP_PointTypeValue
        /// <summary>
        /// Gives other classes access to the form's static help provider without a reference to the
        /// form.
        /// </summary>
        public static HelpProvider WEMGetHelpProvider()
        {
            return publicHelpProvider;
        }

        /// <summary>
        /// Save is enabled only when bState and m_bExists are both true. Save As depends only on
        /// the project having at least one entry. Refresh repaints the form so the changed toolbar
        /// state is shown.
        /// </summary>
        public void WEMUpdateSaveMenu(bool bState)
        {
            miFileSave.Enabled = bState & m_bExists;
            btnSave.Enabled = bState & m_bExists;
            miFileSaveAs.Enabled = m_Project.WEMCount() > 0;
            Refresh();
        }

        /// <summary>
        /// Leaving tab 0 hides the property table. Leaving any other tab hides the grid and ends
        /// the variable editor, and this is the step that saving relies on by selecting tab 0.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                tblPanel.Visible = false;  // hide property table
            }
            else
            {
                dgvVarsEdit.Visible = false;
                WEMVariableEditorEnd();
            }
        }
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The property table is shown again only if its Tag has been set, which is used as the
            // sign that the table was filled.
            if (e.TabPageIndex == 0)
            {
                if (tblPanel.Tag != null)  // init ok, show table with property fields
                {
                    tblPanel.Visible = true;
                }
            }
            else if (m_Project.WEMCount() > 0 ) // init ok, show table with data fields
            {
                // The grid is started only when the project has entries, BuildConfig(false)
                // succeeds and at least one system data set exists. Otherwise the tab may open
                // with its grid still hidden.
                if(BuildConfig(false) && m_SystemDatas.Count > 0)
                { 
                    dgvVarsEdit.Visible = true;
                    WEMVariableEditorStart();
                }
                // A failed check has just removed the page being selected: the selection ends here.
                e.Cancel = !tabControl1.TabPages.Contains(e.TabPage);
            }        
        }

        #endregion

        /// <summary>
        /// Draws the caption of the tab being drawn over its rectangle.
        /// </summary>
        void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // GetTabRect gives the bounds of the tab being painted; the caption is drawn inside
            // them.
            RectangleF tab0 = tabControl1.GetTabRect(e.Index);

            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black);
            // The bold font copies the name and size of the tab control's font. The pen, font and
            // brush are created for each paint and disposed at the end.
            Font f = new Font(tabControl1.Font.Name, tabControl1.Font.Size, FontStyle.Bold);
            SolidBrush b = new SolidBrush(Color.Black);
            g.DrawString(tabControl1.TabPages[e.Index].Text, f, b, tab0);
            p.Dispose(); f.Dispose(); b.Dispose();
        }

        /// <summary>
        /// The splash (on its own thread) stays until cancellation is requested, then closes.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The splash is shown on the BackgroundWorker's thread and is checked every 100 ms for
            // a cancellation request.
            SplashScreenZallanex.Show(0, Application.ProductName, Application.ProductVersion, null, null, null, Color.Empty, false);
            do
            {
                Thread.Sleep(100);
            } while (!backgroundWorker.CancellationPending);
            // Setting e.Cancel marks the worker's result as cancelled, which matches the stop
            // request that ended the loop.
            e.Cancel = true;
            SplashScreenZallanex.CloseForm();
        }

        #region Single Points
        /// <summary>
        /// Runs when focus enters the address box. When the station's object address is still 0,
        /// the box is filled with the next address the station reports.
        /// </summary>
        private void WEMSinglePointsEnterEventHandler(object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            // Only a TextBox sender is filled; a saved address other than 0 is left as it is.
            if (station.WEPSinglePointsValue.WEPObjectAddress == 0  &&  sender is TextBox)
            {
                ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString(); 
            }
        }

        /// <summary>
        /// Moves one control's value between the UI and the station's single-point model. With
        /// bReject the control's text is restored from the model; otherwise the text is written
        /// into the model. A clone taken first is compared afterwards, and the station is marked
        /// dirty only if something changed. Does nothing when station is null.
        /// </summary>
        private static void WEMSinglePointsUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CSinglePoints SPoint;
                    // The clone has to be taken before any write so Equals can detect a change.
                    // Example: WEPNumber 10 and the user enters 12, so the clone and the model
                    // differ and WEPIsDirty becomes true.
                    CStation.CSinglePoints backup = new CStation.CSinglePoints();
                    backup = (CStation.CSinglePoints)station.WEPSinglePointsValue.Clone();
                    SPoint = station.WEPSinglePointsValue;
                    if (sender is TextBox)
                    {
                        string strStructName;
                        // The cases match the control names given in WEMInitializeSinglePoints; a
                        // renamed control would fall through to default and be ignored.
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                // Reject puts the model's prefix back into the box, undoing the
                                // invalid entry.
                                if (bReject)
                                {
                                    ((TextBox)sender).Text = SPoint.WEPPrefix;
                                }
                                else
                                {
                                    SPoint.WEPPrefix = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxNumObjects":  // count of signals
                                if (bReject)
                                {
                                    ((TextBox)sender).Text = SPoint.WEPNumber.ToString();
                                }
                                else
                                {
                                    // The text has already passed the CTextBox check for a
                                    // positive integer before this conversion.
                                    SPoint.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxObjAddress":  // unique object address within the OAC of station
                                if (bReject)
                                {
                                    ((TextBox)sender).Text = SPoint.WEPObjectAddress.ToString();
                                }
                                else
                                {
                                    SPoint.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                    // The OR makes WEPReleasedOAC stay true once any address above
                                    // 0 has been entered, even if the address is later set back to
                                    // 0.
                                    station.WEPReleasedOAC |= SPoint.WEPObjectAddress > 0;
                                }
                                break;
                            case "tboxStructName":  
                                if (bReject)
                                {
                                    ((TextBox)sender).Text = SPoint.WEPStructName;
                                }
                                else
                                {
                                    strStructName = ((TextBox)sender).Text;
                                    SPoint.WEPStructName = strStructName;
                                    SPoint.WEPApxSectionName = strStructName; // keeps the section name in line with the struct name
                                } 
                                break;

                            default:
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        switch (((ComboBox)sender).Name) 
                        {
                            case "comboBoxDatatype":
                                SPoint.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                SPoint.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                SPoint.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                                break;
                            case "comboBoxCycles":
                                SPoint.WEPCycleIndex = ((ComboBox)sender).SelectedIndex;
                                break;
                            default:
                                break;
                        }
                    }
                    if (!backup.Equals(SPoint))
                    {
                        station.WEPIsDirty = true;
                    }
                }                
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Validates a text box and then always updates the model from the finally block. Any
        /// exception during validation, including the FormatException raised for invalid text,
        /// switches to reject mode and plays the asterisk sound. evt may be null because
        /// WEMCheckSinglePoints passes null.
        /// </summary>
        private void WEMSinglePointsEventHandler(object sender, EventArgs evt)
        {
            bool bReject = false;
            // The station is looked up by m_Basics.StationInWork, so the handler acts on the
            // station currently being edited, whichever control fired.
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            try
            {
                if (sender is TextBox)
                {
                    if (!((CTextBox)sender).IsValid(((TextBox)sender).Text))
                    {
                        throw new FormatException();
                    }
                }
            }
            catch
            {
                bReject = true;
                System.Media.SystemSounds.Asterisk.Play();
            }
            finally
            {
                WEMSinglePointsUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// Clears the panel lists and builds six label rows in column 0 and six editor rows in
        /// column 1. Both are numbered from 1 with ++key, so row 1 pairs Prefix with tboxPrefix and
        /// row 6 pairs Query_cycle with comboBoxCycles. Returns false and logs the error if any
        /// step throws.
        /// </summary>
        public bool WEMInitializeSinglePoints(string stationName)
        {
            bool bResult = true;
            try
            {
                ClearLists();
                CUtils.WEMSetHelpProvider("3", tblPanel);
                // current station
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CSinglePoints sPoint = station.WEPSinglePointsValue;
                // all available data types
                WadeEDTEnum[] selector = sPoint.WEPWadeDataTypesSelector;
                // all data type names to list
                string[] datatypeNames = sPoint.WEPWadeDataType.WEMGetWadeTypeNames(selector);

                // get ready with label's description on left side
                int key = 0;
                // Labels take rows 1 to 6 in column 0. Row 0 holds the headers, and the editors
                // below must follow the same order.
                CreateLabel(0, ++key, WEMGetString("Prefix"));
                CreateLabel(0, ++key, WEMGetString("Structure_name"));
                CreateLabel(0, ++key, WEMGetString("Number_objects"));
                CreateLabel(0, ++key, WEMGetString("Objects_address"));
                CreateLabel(0, ++key, WEMGetString("Datatype")); 
                CreateLabel(0, ++key, WEMGetString("Query_cycle"));
                
                // get ready with TextBox's values on right side
                key = 0;
                // prefix name for object naming
                CTextBox ctb;
                // Each editor is bound to WEMSinglePointsEventHandler, and the name passed here
                // selects its case in WEMSinglePointsUpdateData.
                ctb = (CTextBox)CreateTextBox(1, ++key, ENTextBoxType.RegularUnityType, sPoint.WEPPrefix, "tboxPrefix",
                            null, WEMSinglePointsEventHandler);
                ctb.MaxLength = 32;
                // structure name
                ctb = (CTextBox)CreateTextBox(1, ++key, ENTextBoxType.RegularUnityType, sPoint.WEPStructName, "tboxStructName",
                            null, WEMSinglePointsEventHandler);
                ctb.MaxLength = 32;
                // number of all signals
                ctb = (CTextBox)CreateTextBox(1, ++key, ENTextBoxType.PositivInt, Convert.ToString(sPoint.WEPNumber), "tboxNumObjects",
                            null, WEMSinglePointsEventHandler);
                // The count box accepts positive integers up to CSettings.MaxNumSingleVariables.
                ctb.WEPMaxValue = CSettings.MaxNumSingleVariables;
                
                // address of the first object
                CreateTextBoxA(1, ++key, ENTextBoxType.PositivInt, Convert.ToString(sPoint.WEPObjectAddress), "tboxObjAddress",
                           WEMSinglePointsEnterEventHandler, null, WEMSinglePointsEventHandler);

                // *** datatype
                CreateComboBox(1, ++key, sPoint.WEPIndexOfDataTypeSelected, datatypeNames, "comboBoxDatatype",
                              null, WEMSinglePointsEventHandler);
 
                // *** cycle name
                CreateComboBox(1, ++key, sPoint.WEPCycleIndex, m_Project.WEPCyclesList, "comboBoxCycles",
                              null, WEMSinglePointsEventHandler);
            }
            catch (Exception ex)
            {
                bResult = false;
                CLogger.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Returns exactly the result of WEMInitializeSinglePoints; the &amp;= on a starting true
        /// leaves that result unchanged.
        /// </summary>
        public bool WEMEditSinglePoints(string stationName)
        {
            bool bResult = true;
            bResult &= WEMInitializeSinglePoints(stationName);
            return bResult;
        }

        /// <summary>
        /// Runs the validation handler on every text box in the panel, so valid texts reach the
        /// model and invalid ones are restored from it. It always returns true, whatever the
        /// validation found.
        /// </summary>
        public bool WEMCheckSinglePoints(CStation station)
        {
            foreach (Control c in tblPanel.Controls)
            {
                if (c is TextBox)
                {
                    WEMSinglePointsEventHandler(c, null);
                }
            }
            return true;
        }
        #endregion
        #endregion
        #endregion
    }

    #endregion
}
