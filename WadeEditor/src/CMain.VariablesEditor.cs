/*
 * Runs the main form's variables editor, which pairs a tree of stations and their variable groups
 * with a data grid bound to per-station DataTables. Selecting a tree node maps the node's level
 * and tag to a worker type. When the station or the worker changes, a session binds the matching
 * table from the static system-data list and sets read-only columns, hidden columns, stored widths
 * and a context menu. That menu copies, pastes, clears and searches cells through the clipboard
 * using an offset-tagged text format, and edits mark the station dirty. Further methods bring each
 * DataTable in line with a variable collection row by row, maintain the static per-station
 * system-data list and build the double-command settings panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Logger;
using static WadeEditor.CBuilder;

namespace WadeEditor
{
    public partial class CMain : Form
    {
        #region Double Commands

        /// <summary>
        /// Builds the double-command settings panel for one station: five labels in column 0 and
        /// five editors in column 1, row for row, filled from the station's CDoubleCommands values.
        /// Any exception is logged and turns the result into false, so the panel may be left partly
        /// built.
        /// </summary>
        public bool WEMInitializeDoubleCommands(string stationName)
        {
            bool bRetVal = true;

            try
            {
                // Old controls are cleared before anything is created, so calling this again
                // replaces the panel instead of stacking a second set of rows.
                ClearLists();
                CUtils.WEMSetHelpProvider("8", tblPanel);

                CStation oStation = m_Project.WEMGetStationData(stationName);
                CStation.CDoubleCommands oData = oStation.WEPDoubleCommandsValue;
                WadeEDTEnum[] EDTs = oData.WEPWadeDataTypesSelector;
                // The combo box items are the display names of the data types the station offers,
                // and its initial selection is the index stored in the station data.
                string[] comboBoxName = oData.WEPWadeDataType.WEMGetWadeTypeNames(EDTs);

                // The pre-increment places the first label in row 1; the counter is reset below so
                // each editor lands on the same row as its label.
                int i = 0;
                CreateLabel(0, ++i, WEMGetString("Prefix"));
                CreateLabel(0, ++i, WEMGetString("Structure_name"));
                CreateLabel(0, ++i, WEMGetString("Number_objects"));
                CreateLabel(0, ++i, WEMGetString("Objects_address"));
                CreateLabel(0, ++i, WEMGetString("Datatype"));

                i = 0;
                CTextBox tb = CreateTextBox(1, ++i, ENTextBoxType.RegularUnityType, oData.WEPPrefix, "tboxPrefix", null, WEMDoubleCommandsEventHandler);
                // Prefix and structure name are both limited to 32 characters at input time.
                tb.MaxLength = 32;

                tb = CreateTextBox(1, ++i, ENTextBoxType.RegularUnityType, oData.WEPStructName, "tboxStructName", null, WEMDoubleCommandsEventHandler);
                tb.MaxLength = 32;

                tb = CreateTextBox(1, ++i, ENTextBoxType.PositivInt, Convert.ToString(oData.WEPNumber), "tboxNumObjects", null, WEMDoubleCommandsEventHandler);
                // The object count is a positive-integer box capped at the configured maximum
                // number of double variables.
                tb.WEPMaxValue = CSettings.MaxNumDoubleVariables;

                // The object address box also gets an enter handler, in addition to the change
                // handler shared with the other editors.
                CreateTextBoxA(1, ++i, ENTextBoxType.PositivInt, Convert.ToString(oData.WEPObjectAddress), "tboxObjAddress", WEMDoubleCommandsEnterEventHandler, null, WEMDoubleCommandsEventHandler);
                CreateComboBox(1, ++i, oData.WEPIndexOfDataTypeSelected, comboBoxName, "comboBoxDatatype", null, WEMDoubleCommandsEventHandler);
            }
            catch (Exception e)
            {
                // The error is logged rather than rethrown, so callers only learn of it through
                // the false return value.
                bRetVal = false;
                Logger.CLogger.Error(e);
            }

            return bRetVal;
        } // WEMInitializeDoubleCommands

        /// <summary>
        /// Opens the double-command editor for a station. The result is the initializer's result,
        /// because it starts as true and is combined with &amp;=.
        /// </summary>
        public bool WEMEditDoubleCommands(string stationName)
        {
            bool bRetVal = true;

            bRetVal &= WEMInitializeDoubleCommands(stationName);

            return bRetVal;
        } // WEMEditDoubleCommands

        #endregion // Double Commands



        #region SystemData

        /// <summary>
        /// Exposes the static list holding one CSystemData per station; it can be null until the
        /// first table is added.
        /// </summary>
        public static List<CSystemData> WEPSystemDataList
        {
            get { return m_SystemDatas; }
        }

        /// <summary>
        /// Linear search on the station name each entry applies to. string.Equals is case-sensitive
        /// and ordinal, and the first match wins; null means no entry exists.
        /// </summary>
        public static CSystemData WEPGetSystemDataTable(string sTblName)
        {
            foreach (CSystemData dataItem in m_SystemDatas)
            {
                if (dataItem.WEPAppliedToStation.Equals(sTblName))
                {
                    return dataItem;
                }
            }
            return null;
        }


        /// <summary>
        /// Renames only the key, by changing the station name the entry is bound to, and leaves its
        /// tables untouched. The result is false when no entry has the old name.
        /// </summary>
        public static bool WEMRenameSystemDataTable(string sOldName, string sNewName)
        {
            bool allDone = false;
            CSystemData tmpVal = WEPGetSystemDataTable(sOldName);
            if (tmpVal != null)
            {
                tmpVal.WEPAppliedToStation = sNewName;
                allDone = true;
            }

            return allDone;
        }
        /// <summary>
        /// Removes the first entry bound to the given station name and reports whether one was
        /// found.
        /// </summary>
        public static bool WEMRemoveSystemDataTable(string sTableName)
        {
            bool bRetVal = false;
            CSystemData tmpVal = null;

            for (int i = 0; i < WEPSystemDataList.Count; i++)
            {
                tmpVal = WEPSystemDataList[i];
                if (tmpVal.WEPAppliedToStation.Equals(sTableName))
                {
                    // The loop stops right after RemoveAt, so the shifted indices after the
                    // removal are never visited.
                    WEPSystemDataList.RemoveAt(i);
                    bRetVal = true;
                    break;
                }
            }
            return bRetVal;
        } //WEMRemoveSystemDataTable

        /// <summary>
        /// Same search as the lookup above, but it tolerates a null list and returns false in that
        /// case.
        /// </summary>
        public static bool WEMSystemDataTableExists(string sTableName)
        {
            bool bRetVal = false;
            CSystemData tmpVal = null;
            if (WEPSystemDataList != null)
            {

                for (int i = 0; i < WEPSystemDataList.Count; i++)
                {
                    tmpVal = WEPSystemDataList[i];
                    if (tmpVal.WEPAppliedToStation.Equals(sTableName))
                    {
                        bRetVal = true;
                        break;
                    }
                }
            }
            return bRetVal;
        } // WEMSystemDataTableExists


        /// <summary>
        /// Appends a new entry built for the table name, creating the list on first use. Duplicate
        /// names are not checked here; callers can use the existence test first.
        /// </summary>
        public static bool WEMAddSystemDataTable(string sTableName)
        {
            bool bRetVal = false;
            CSystemData newItem = WEMCreateNewVariableLists(sTableName);
            if (m_SystemDatas == null)
            {
                m_SystemDatas = new List<CSystemData>();
            }
            int startAmount = WEPSystemDataList.Count;
            WEPSystemDataList.Add(newItem);
            // Success means the count grew by exactly one. For example, a list of 3 becomes 4, and
            // 3 + 1 equals 4, so the result is true.
            bRetVal = (startAmount + 1).Equals(WEPSystemDataList.Count);
            return bRetVal;
        }

        /// <summary>
        /// Returns the list index of the first entry bound to the name, or -1 when there is none.
        /// </summary>
        public static int WEMFindSystemDataTable(string sTableName)
        {
            int iRetIndex = -1;
            foreach (CSystemData dataItem in m_SystemDatas)
            {
                if (dataItem.WEPAppliedToStation.Equals(sTableName))
                {
                    // IndexOf locates the entry that was just matched, which gives its position in
                    // the list.
                    iRetIndex = m_SystemDatas.IndexOf(dataItem);
                    break;
                }
            }
            return iRetIndex;
        } //WEMFindSystemDataTable
        #endregion // SystemData



        #region VarsEditTreeData

        /// <summary>
        /// Rebuilds the editor tree with one root node per project station. With no stations the
        /// existing nodes are left as they are and visibility is not changed.
        /// </summary>
        private void WEMFillEditVarsTree()
        {
            List<string> stnNames = WEPProjectData.WEMGetStationsNameList();
            if (stnNames.Count > 0)
            {
                tvEditVars.Nodes.Clear();
                foreach (string stn in stnNames)
                {
                    // Each station's subtree is built by the shared edit-tree object. The station
                    // name becomes the root node's text, and AfterSelect later reads it back from
                    // the node path.
                    tvEditVars.Nodes.AddRange(new TreeNode[] { m_VarsEditTreeData.WEPVarsEditTree.CreateEditTree(stn, null) });
                }
                tvEditVars.ExpandAll();
                tvEditVars.Select();
                tvEditVars.Visible = true;
            }
        }

        /// <summary>
        /// Records the clicked node and its text as it was at click time, so other handlers can
        /// compare against the name before any edit.
        /// </summary>
        private void WEMVarsEditView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            m_VarsEditTreeData.WEPVarsEditActiveTreeNode = e.Node;

            m_VarsEditTreeData.WEPVarsEditTreeNodePrevName = e.Node.Text;
        } // WEMVarsEditView_NodeMouseClick

        /// <summary>
        /// Handles a selection in the editor tree. It takes the current work item from the
        /// operating queue, decides whether the station or the worker type changed, starts a new
        /// grid session if so, and always puts the item back.
        /// </summary>
        private void WEMVarsEditView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ///////////////////////////////////
            // tvEditVars selected
            /////////////////////////////////// 

            string nodeName = e.Node.FullPath;

            string toParse = nodeName;
            // FullPath joins node texts with the tree's path separator, which is backslash here.
            // For "StationA\Monitoring\SinglePoints", element 0 is "StationA", the station root.
            string[] sAllTreeNodes = toParse.Split('\\');

            WorkerEnum CurrentWorker = m_VarsEditTreeData.WEPVarsEditBasicsData.TypeInWork;
            // Pop may return null when the queue is empty; in that case a fresh item is seeded
            // from the current worker type and the selected station.
            CBasics oItem = (CBasics)m_VarsEditTreeData.WEPVarsEditOperatingQueue.Pop();
            if (oItem == null)
            {   // Create a new one
                oItem = new CBasics();
                oItem.TypeInWork = CurrentWorker;
                oItem.StationInWork = sAllTreeNodes[0];
            }

            ////////////////////////////////////////////////////////////
            // Depending on the selected node, create the next entry in 
            // the Queue
            //////////////////////////////////////////////////////////// 
            if (WEMIsVarsEditOperatingSwitch(oItem, sAllTreeNodes[0], e, ref CurrentWorker))
            {
                // The item is updated only when something changed, so reselecting the same group
                // keeps the running session and its grid.
                oItem.TypeInWork = CurrentWorker;
                oItem.StationInWork = sAllTreeNodes[0];
                oItem.NodeTagName = e.Node.Tag.ToString();
                WEMStartVariablesEditorSession(oItem);    // new Session
            }

            // The item goes back whether or not a session started, together with the selected
            // node's level, so the next selection finds it again.
            m_VarsEditTreeData.WEPVarsEditOperatingQueue.Push(oItem, e.Node.Level);  // A copy has been created, original put back

        } // WEMVarsEditView_AfterSelect


        /// <summary>
        /// Maps the selected node to a worker type through the ref parameter and returns true when
        /// the station or the worker differs from the item's current ones. Nodes without a Tag
        /// leave the worker as EN_None and always return false.
        /// </summary>
        private bool WEMIsVarsEditOperatingSwitch(CBasics oItem, string stnName, TreeViewEventArgs e, ref WorkerEnum CurrentWorker)
        {
            bool bSwitched = false;

            // The reset means any level or tag not matched below yields EN_None, which has no grid
            // table.
            CurrentWorker = WorkerEnum.EN_None;
            if (e.Node.Tag != null)
            {
                int Layer = e.Node.Level;
                switch (Layer)
                {
                    // Level 0 is a station root node.
                    case 0:
                        CurrentWorker = WorkerEnum.EN_Station;
                        break;
                    // Level 1 holds the group nodes; only device configuration has its own worker,
                    // while monitoring and controlling map to EN_None.
                    case 1:
                        switch (e.Node.Tag.ToString())
                        {
                            case "DeviceConfigurationTag":
                                CurrentWorker = WorkerEnum.EN_DeviceConfig;
                                break;
                            case "MonitoringTag":
                                CurrentWorker = WorkerEnum.EN_None;
                                break;
                            case "ControllingTag":
                                CurrentWorker = WorkerEnum.EN_None;
                                break;
                            default:
                                break;
                        }
                        break;
                    // Level 2 holds the variable groups, and each tag selects the grid table used
                    // by WEMUpdateVarsEditGrid.
                    case 2:
                        switch (e.Node.Tag.ToString())
                        {
                            case "SinglePointsTag":
                                CurrentWorker = WorkerEnum.EN_SinglePoints;
                                break;
                            case "DoublePointsTag":
                                CurrentWorker = WorkerEnum.EN_DoublePoints;
                                break;
                            case "MeasuredTag":
                                CurrentWorker = WorkerEnum.EN_Measured;
                                break;
                            case "IntegratedTotalsTag":
                                CurrentWorker = WorkerEnum.EN_IntegratedTotals;
                                break;
                            case "SingleCommandsTag":
                                CurrentWorker = WorkerEnum.EN_SingleCommands;
                                break;
                            case "DoubleCommandsTag":
                                CurrentWorker = WorkerEnum.EN_DoubleCommands;
                                break;
                            case "SetPointsTag":
                                CurrentWorker = WorkerEnum.EN_SetPoints;
                                break;
                        }
                        break;
                    default:
                        break;
                } //switch (Layer)

                // Example: if the item holds station A with EN_Measured and the user selects
                // SinglePoints under station A, the station check gives false and the worker check
                // gives true, so a switch occurs.
                bSwitched = !oItem.StationInWork.Equals(stnName);
                bSwitched |= oItem.TypeInWork != CurrentWorker;
                // Widths are saved only when leaving a grid-based worker, since only those workers
                // index the per-type width table.
                if (bSwitched && (oItem.TypeInWork >= WorkerEnum.EN_SinglePoints))
                {
                    WEMSaveDataGridColumnsWidth();
                }
                // Highlight colours in the tree are cleared for every tagged node, whether or not
                // a switch occurred.
                CUtils.WEMClearBackColor(tvEditVars);
            } // if (e.Node.Tag != null)

            return bSwitched;
        } // WEMIsVarsEditOperatingSwitch

        /// <summary>
        /// Finds the station's position in the project's station name list and uses it as an index
        /// into m_SystemDatas. This relies on both lists being kept in the same order; with no
        /// system data the result is -1.
        /// </summary>
        private int WEMGetStationIndex(CStation station)
        {
            int nRetVal = -1;

            if (m_SystemDatas.Count > 0)
            {
                string stationName = station.WEPStationName;
                string[] allNames = m_Project.WEMGetStationsNameList2();
                nRetVal = m_Project.WEMGetComboxIndex(stationName, allNames);
            }

            return nRetVal;
        }

        /// <summary>
        /// Binds the grid to the station's table that matches the worker type. Only the seven
        /// variable group workers have tables, so station, device-config and EN_None workers return
        /// false and leave the DataSource unchanged.
        /// </summary>
        private bool WEMUpdateVarsEditGrid(WorkerEnum w, CStation station)
        {
            bool bRetVal = false;
            int iIndex = WEMGetStationIndex(station);
            DataTable outTable = null;

            // A negative index means the station has no system data, so no table is chosen.
            if (iIndex >= 0)
            {
                switch (w)
                {
                    case WorkerEnum.EN_SinglePoints:
                        outTable = m_SystemDatas[iIndex].WEPSinglePoints;
                        break;
                    case WorkerEnum.EN_SingleCommands:
                        outTable = m_SystemDatas[iIndex].WEPSingleCommands;
                        break;
                    case WorkerEnum.EN_DoublePoints:
                        outTable = m_SystemDatas[iIndex].WEPDoublePoints;
                        break;
                    case WorkerEnum.EN_DoubleCommands:
                        outTable = m_SystemDatas[iIndex].WEPDoubleCommands;
                        break;
                    case WorkerEnum.EN_Measured:
                        outTable = m_SystemDatas[iIndex].WEPMeasured;
                        break;
                    case WorkerEnum.EN_SetPoints:
                        outTable = m_SystemDatas[iIndex].WEPSetPoints;
                        break;
                    case WorkerEnum.EN_IntegratedTotals:
                        outTable = m_SystemDatas[iIndex].WEPIntegratedTotals;
                        break;
                }
            }

            // The grid is rebound only when a table exists; the caller treats false as a reason to
            // skip the column setup.
            if (outTable != null)
            {
                dgvVarsEdit.DataSource = outTable;
                bRetVal = true;
            }

            return bRetVal;
        } // WEMUpdateVarsEditGrid

        /// <summary>
        /// Restores column widths in two parts: first the shared leading columns from
        /// m_VarsEditorColumns1to6, then up to three columns specific to the worker type. Hidden
        /// columns are skipped so their stored values are not applied to invisible columns.
        /// </summary>
        private void WEMRestoreDataGridColumnsWidth()
        {
            int i = 0;
            for (; (i < m_VarsEditorColumns1to6.Length) && (i < dgvVarsEdit.Columns.Count); i++)
            {
                if (dgvVarsEdit.Columns[i].Visible)
                {
                    dgvVarsEdit.Columns[i].Width = m_VarsEditorColumns1to6[i];
                }
            }

            // The type-specific widths apply only to grid-based workers, whose enum value indexes
            // the first dimension of the width table.
            if (m_Basics.TypeInWork >= WorkerEnum.EN_SinglePoints)
            {
                for (int j = 0; (j < 3) && (i < dgvVarsEdit.Columns.Count); j++, i++)
                {
                    if (dgvVarsEdit.Columns[i].Visible)
                    {
                        // Example: if the shared array holds six widths and the grid has nine
                        // columns, columns 0-5 take the shared widths and columns 6-8 take entries
                        // 0-2 of this worker's row.
                        dgvVarsEdit.Columns[i].Width = m_VarsEditorColumnsWidth[(int)m_Basics.TypeInWork, j];
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the restore step: it copies the current visible column widths into the shared
        /// array, then into the worker's row of the per-type table. Because of this, widths survive
        /// switching between groups.
        /// </summary>
        private void WEMSaveDataGridColumnsWidth()
        {
            int i = 0;
            for (; (i < m_VarsEditorColumns1to6.Length) && (i < dgvVarsEdit.Columns.Count); i++)
            {
                if (dgvVarsEdit.Columns[i].Visible)
                {
                    m_VarsEditorColumns1to6[i] = dgvVarsEdit.Columns[i].Width;
                }
            }

            // i continues from where the shared loop stopped, so j counts the columns after the
            // shared ones.
            for (int j = 0; (j < 3) && (i < dgvVarsEdit.Columns.Count); j++, i++)
            {
                if (dgvVarsEdit.Columns[i].Visible)
                {
                    m_VarsEditorColumnsWidth[(int)m_Basics.TypeInWork, j] = dgvVarsEdit.Columns[i].Width;
                }
            }
        }

        /// <summary>
        /// Starts a grid session for a work item. It loads the station, binds its table, locks and
        /// colours the fixed columns, hides columns that do not apply, restores widths, attaches
        /// the context menu and rewires the grid events.
        /// </summary>
        private bool WEMStartVariablesEditorSession(CBasics oItem)
        {
            bool bRetVal = false;
            // SelectTreeNode after AfterSelect Event --- Set cursor to active Node
            CUtils.WEMSelectTreeNode(oItem, tvEditVars);

            // m_Station is the station that paste, delete and find/replace later mark dirty, so it
            // must match the bound table.
            m_Station = m_Project.WEMGetStationData(oItem.StationInWork);
            m_contextMenu = null;

            dgvVarsEdit.Dock = DockStyle.Fill;
            dgvVarsEdit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Clearing the DataSource first means that a failed lookup leaves an empty grid rather
            // than the previous group's table.
            dgvVarsEdit.DataSource = null;
            bRetVal = WEMUpdateVarsEditGrid(oItem.TypeInWork, m_Station);
            if (bRetVal)
            {
                // Set ReadOnly and Input color
                int i = 0;
                // The first six columns are descriptive and cannot be edited; the Bisque
                // background marks them as not editable. Columns from index 6 on stay editable.
                for (; (i < 6) && (i < dgvVarsEdit.Columns.Count); i++)
                {
                    dgvVarsEdit.Columns[i].ReadOnly = true;
                    dgvVarsEdit.Columns[i].DefaultCellStyle.BackColor = Color.Bisque;
                }
                // Column 4 is "Q. bits" in the tables built below; it is hidden when the station's
                // device configuration has a quality setting of zero. The count check avoids an
                // out-of-range index.
                if ((m_Station.WEPDeviceConfigValue.WEPQualityMW == 0) && (dgvVarsEdit.Columns.Count > 4))
                {
                    dgvVarsEdit.Columns[4].Visible = false;
                }
                // The extra columns for measured and integrated totals are hidden only when the
                // bound table is wide enough to contain them.
                if ((oItem.TypeInWork == WorkerEnum.EN_Measured) && (dgvVarsEdit.Columns.Count > 9))
                {
                    dgvVarsEdit.Columns[7].Visible = false;
                    dgvVarsEdit.Columns[8].Visible = false;
                    dgvVarsEdit.Columns[9].Visible = false;
                }
                if ((oItem.TypeInWork == WorkerEnum.EN_IntegratedTotals) && (dgvVarsEdit.Columns.Count > 7))
                {
                    dgvVarsEdit.Columns[6].Visible = false;
                    dgvVarsEdit.Columns[7].Visible = false;
                }

                // m_Basics has to be set before the widths are restored, because the restore reads
                // the worker type from it.
                m_Basics = oItem;
                WEMRestoreDataGridColumnsWidth();

                // Context menu actions
                string[] tsItems = { WEMGetString("MenuItemCopy"), 
                                    WEMGetString("MenuItemDelete"), 
                                    WEMGetString("MenuItemPaste"),
                                    WEMGetString("MenuItemFindAndReplace")};

                // The menu offers copy, delete, paste and find-and-replace, and every item goes to
                // the one handler below, which tells them apart by their text.
                m_contextMenu = WEMAddContextMenu(3, tsItems, WEMVarsEditContextMenuEventHandler);

                // Event Handler, removed first so that each session keeps one subscription
                dgvVarsEdit.CellValidating -= new DataGridViewCellValidatingEventHandler(cellValidating);
                dgvVarsEdit.CellEndEdit -= new DataGridViewCellEventHandler(cellEndEdit);
                dgvVarsEdit.MouseDown -= new MouseEventHandler(dgvVarsEdit_MouseDown);
                dgvVarsEdit.CellValidating += new DataGridViewCellValidatingEventHandler(cellValidating);
                dgvVarsEdit.CellEndEdit += new DataGridViewCellEventHandler(cellEndEdit);
                dgvVarsEdit.MouseDown += new MouseEventHandler(dgvVarsEdit_MouseDown);
                // No grid-wide menu is set; menus are attached per column just below, so
                // right-clicking a read-only column shows nothing.
                dgvVarsEdit.ContextMenuStrip = null;

                // Only editable columns get the menu, which keeps paste and delete away from the
                // fixed descriptive columns.
                foreach (DataGridViewColumn column in dgvVarsEdit.Columns)
                {
                    if (!column.ReadOnly)
                    {
                        column.ContextMenuStrip = m_contextMenu;
                    }
                }
                dgvVarsEdit.BringToFront();
            }

            return bRetVal;
        } // WEMStartVariablesEditorSession


        /// <summary>
        /// Opens a column's context menu on a right click over a cell and remembers that cell as
        /// the anchor for paste and find/replace.
        /// </summary>
        private void dgvVarsEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitInfo = dgvVarsEdit.HitTest(e.X, e.Y);

                if (hitInfo.Type == DataGridViewHitTestType.Cell)
                {
                    // m_clickedCell is updated on every right click over a cell, even in read-only
                    // columns, so a later paste starts from the most recently clicked cell.
                    m_clickedCell = dgvVarsEdit.Rows[hitInfo.RowIndex].Cells[hitInfo.ColumnIndex];
                    // Mono's grid never opens a column's menu itself; read-only columns have none.
                    if (dgvVarsEdit.Columns[hitInfo.ColumnIndex].ContextMenuStrip != null)
                    {
                        dgvVarsEdit.Columns[hitInfo.ColumnIndex].ContextMenuStrip.Show(dgvVarsEdit, e.Location);
                    }
                }
            }
        } // dgvVarsEdit_MouseDown

        private void cellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// After any cell edit, the row's error text is cleared and the station that owns the
        /// session is marked dirty so the change is saved.
        /// </summary>
        private void cellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvVarsEdit.Rows[e.RowIndex].ErrorText = string.Empty;
            m_Project.WEMGetStationData(m_Basics.StationInWork).WEPIsDirty = true;
        }  // cellEndEdit


        /// <summary>
        /// Entry point when the editor opens: it sets the help topic, rebuilds the tree and
        /// reselects the node stored in m_Basics. Errors go to the common exception handler.
        /// </summary>
        public void WEMVariableEditorStart()
        {
            try
            {
                CUtils.WEMSetHelpProvider("11", dgvVarsEdit);
                WEMFillEditVarsTree();
                CUtils.WEMSelectTreeNode(m_Basics, tvEditVars);
            }
            catch (Exception e)
            {
                CExceptionHandler.WEMProcessError(e);
            }
        } // WEMVariableEditorStart

        /// <summary>
        /// Exit point: it saves the current column widths and removes the work item from the
        /// operating queue, so the next start seeds a new item.
        /// </summary>
        public void WEMVariableEditorEnd()
        {
            try
            {
                WEMSaveDataGridColumnsWidth();
                m_VarsEditTreeData.WEPVarsEditOperatingQueue.Pop();
            }
            catch (Exception e)
            {
                CExceptionHandler.WEMProcessError(e);
            }
        } // WEMVariableEditorEnd


        /// <summary>
        /// Handles all context menu items by comparing the clicked item's text with each localized
        /// option text. The four checks are independent if-blocks, not an else chain.
        /// </summary>
        private void WEMVarsEditContextMenuEventHandler(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem tsItem = (ToolStripMenuItem)sender;

                string sOption = WEMGetString("MenuItemFindAndReplace");
                if (tsItem.Text.Contains(sOption))
                {
                    // The find-and-replace dialog is modal; it receives the grid, the anchor cell
                    // and the station, and it is disposed as soon as it closes.
                    CFindAndReplace oWeVarsFind = new CFindAndReplace(ref dgvVarsEdit, ref m_clickedCell, m_Station);
                    oWeVarsFind.ShowDialog();
                    oWeVarsFind.Dispose();
                }

                sOption = WEMGetString("MenuItemCopy");
                if (tsItem.Text.Contains(sOption))
                {
                    // Copy builds a text of entries in the form value\@#col.row; where col and row
                    // are offsets from the first selected cell found. For example, cells "A" at
                    // (6,2) and "B" at (6,3) give "A\@#0.0;B\@#0.1;".
                    string sRetVal = "";
                    int minColIndex = -1;
                    int minRowIndex = -1;

                    // Columns are scanned in the outer loop and rows in the inner one, so cells
                    // are visited column by column, top to bottom.
                    for (int j = 0; j < dgvVarsEdit.ColumnCount; j++)
                    {
                        for (int i = 0; i < dgvVarsEdit.RowCount; i++)
                        {
                            DataGridViewCell cell = dgvVarsEdit.Rows[i].Cells[j];
                            if (cell.Selected)
                            {
                                // The origin is fixed by the first selected cell visited. Offsets
                                // of later cells are measured from it and can be negative.
                                if (minColIndex == -1)
                                {
                                    minColIndex = j;
                                }

                                if (minRowIndex == -1)
                                {
                                    minRowIndex = i;
                                }
                                sRetVal += Convert.ToString(cell.Value) + string.Format("\\@#{0}.{1};", (cell.ColumnIndex - minColIndex), (cell.RowIndex - minRowIndex));
                            }
                        }
                    }

                    if (sRetVal.Length > 0)
                    {
                        // The clipboard is written only when at least one cell was selected, so an
                        // empty selection leaves it unchanged.
                        Clipboard.SetText(sRetVal);   // Copy
                    }
                }

                sOption = WEMGetString("MenuItemDelete");
                if (tsItem.Text.Contains(sOption))
                {
                    // Delete sets selected editable cells to an empty string and marks the station
                    // dirty; read-only cells are skipped.
                    foreach (DataGridViewCell cell in dgvVarsEdit.SelectedCells)
                    {
                        if (!cell.ReadOnly)
                        {
                            cell.Value = "";
                            m_Station.WEPIsDirty = true;
                        }
                    }
                }

                sOption = WEMGetString("MenuItemPaste");
                if (tsItem.Text.Contains(sOption))
                {
                    try
                    {
                        bool setDirty = false;
                        // The raw text is kept so it can be written back after the paste.
                        string sCopyBuffer = Clipboard.GetText();
                        // Each ';'-separated entry is one cell, and a trailing ';' yields an empty
                        // entry, which the length check skips.
                        string[] allSelections = Clipboard.GetText().Split(';');
                        foreach (string sItem in allSelections)
                        {
                            if ((sItem.Length > 0) && (sItem.Contains("\\@#")))
                            {
                                // The value is everything before the three-character marker
                                // backslash @ #, which is why the offset text starts at IndexOf +
                                // 3.
                                string sValue = sItem.Substring(0, sItem.IndexOf("\\@#"));
                                string[] coordsInfo = sItem.Substring(sItem.IndexOf("\\@#") + 3).Split('.');
                                // Example: anchor at column 7, row 10, and entry "B\@#0.1" gives
                                // target column 7 + 0 = 7 and row 10 + 1 = 11.
                                int iColIndex = m_clickedCell.ColumnIndex + Convert.ToInt32(coordsInfo[0]);
                                int iRowIndex = m_clickedCell.RowIndex + Convert.ToInt32(coordsInfo[1]);

                                // Only the upper bounds are checked, so a negative offset from
                                // Copy lands on a negative index and raises, which the catch below
                                // reports. Cells of read-only columns are left as they are.
                                if ((iRowIndex < dgvVarsEdit.RowCount) && (iColIndex < dgvVarsEdit.ColumnCount) && !dgvVarsEdit.Rows[iRowIndex].Cells[iColIndex].ReadOnly)
                                {
                                    dgvVarsEdit.Rows[iRowIndex].Cells[iColIndex].Value = sValue;
                                    setDirty = true;
                                }
                            }
                            // The dirty flag is only ever set here, never cleared, so it stays
                            // true once any cell has been written.
                            m_Station.WEPIsDirty |= setDirty;
                        }
                        // The same text is written back to the clipboard, so the same block can be
                        // pasted again at another anchor.
                        Clipboard.SetText(sCopyBuffer);  // replace like copy
                    }
                    catch (Exception error)
                    {
                        CExceptionHandler.WEMProcessError(error);
                    }
                }
            }
        } // WEMVarsEditContextMenuEventHandler
        #endregion // VarsEditTreeData

        #region Processing data

        /// <summary>
        /// Creates a detached row with the table's schema; it becomes part of the table only when
        /// Rows.Add is called.
        /// </summary>
        private DataRow WEMCreateNewRow(DataTable dt)
        {
            return dt.NewRow();
        }

        /// <summary>
        /// Writes one digital variable into row nRow, appending a row when nRow is past the end. It
        /// returns true only when a row was added.
        /// </summary>
        private bool WEMUpdateDigitalSystemPart(int nRow, CDigitalVariable cDigVar, DataTable cData)
        {
            bool bRowAdded = false;

            //cData can be null for commands - is not an error
            if (cData == null)
            {
                // A null table counts as nothing to do and returns true without touching any data.
                return true;
            }

            DataRow currentRow;
            // Existing rows are reused in place, so the row order always follows the variable
            // collection's order.
            if (nRow < cData.Rows.Count)
            {
                currentRow = cData.Rows[nRow];
            }
            else
            {
                // The schema is created once, when the first row is appended to a table without
                // columns. Name has the default column type, which is string.
                if (cData.Columns.Count == 0)
                {
                    cData.Columns.Add(new DataColumn("Name"));
                    cData.Columns.Add(new DataColumn("Type", typeof(string)));
                    cData.Columns.Add(new DataColumn("INOUT", typeof(string)));
                    cData.Columns.Add(new DataColumn("Internal", typeof(string)));
                    cData.Columns.Add(new DataColumn("Q. bits", typeof(string)));
                    cData.Columns.Add(new DataColumn("External", typeof(string)));
                    cData.Columns.Add(new DataColumn("State0", typeof(string)));
                    cData.Columns.Add(new DataColumn("State1", typeof(string)));
                    cData.Columns.Add(new DataColumn("Comment", typeof(string)));
                }
                currentRow = WEMCreateNewRow(cData);
                bRowAdded = true;
            }

            // Update content
            currentRow["Name"] = cDigVar.WEPVarName;           // Name
            currentRow["Type"] = cDigVar.WEPVarTypeName;       // Type
            currentRow["INOUT"] = cDigVar.WEPInOut;            // IN OUT
            currentRow["Internal"] = cDigVar.WEPVarAddressString; // Internal
            currentRow["Q. bits"] = cDigVar.WEPQBitsAddressString; // Quality
            currentRow["External"] = cDigVar.WEPVarExternalAddress; // External

            // State texts and the comment are written only for new rows, so user edits to these
            // columns in existing rows survive a refresh. The descriptive columns above are always
            // overwritten from the variable.
            if (bRowAdded)
            {
                currentRow["State0"] = cDigVar.WEPVarStateText[0];    // state0
                currentRow["State1"] = cDigVar.WEPVarStateText[1];    // state1
                currentRow["Comment"] = cDigVar.WEPVarComment;        // comment

                cData.Rows.Add(currentRow);
            }

            // Callers in this file ignore the return value and only rely on the side effects on
            // the table.
            return bRowAdded;
        } // WEMUpdateDigitalSystemPart

        /// <summary>
        /// Same reuse-or-append scheme as the digital version, with a Unit column. Unit and comment
        /// are set only when a row is first created.
        /// </summary>
        private bool WEMUpdateMeasuredSystemPart(int nRow, CMEVariable cVar, DataTable cData)
        {
            bool bRowAdded = false;

            DataRow currentRow;
            if (nRow < cData.Rows.Count)
            {
                currentRow = cData.Rows[nRow];
            }
            else
            {
                if (cData.Columns.Count == 0)
                {
                    cData.Columns.Add(new DataColumn("Name"));
                    cData.Columns.Add(new DataColumn("Type", typeof(string)));
                    cData.Columns.Add(new DataColumn("INOUT", typeof(string)));
                    cData.Columns.Add(new DataColumn("Internal", typeof(string)));
                    cData.Columns.Add(new DataColumn("Q. bits", typeof(string)));
                    cData.Columns.Add(new DataColumn("External", typeof(string)));
                    cData.Columns.Add(new DataColumn("Unit", typeof(string)));
                    cData.Columns.Add(new DataColumn("Comment", typeof(string)));
                }
                currentRow = WEMCreateNewRow(cData);
                bRowAdded = true;
            }

            // Update content
            currentRow["Name"] = cVar.WEPVarName;           // Name
            currentRow["Type"] = cVar.WEPVarTypeName;       // Type
            currentRow["INOUT"] = cVar.WEPInOut;
            currentRow["Internal"] = cVar.WEPVarAddressString; // Internal
            currentRow["Q. bits"] = cVar.WEPQBitsAddressString; // Quality
            currentRow["External"] = cVar.WEPVarExternalAddress; // External
            if (bRowAdded)
            {
                currentRow["Unit"] = cVar.WEPMeasurementUnit;        // Unit
                currentRow["Comment"] = cVar.WEPVarComment;

                cData.Rows.Add(currentRow);
            }

            return bRowAdded;
        } // WEMUpdateMeasuredSystemPart

        /// <summary>
        /// Setpoint rows use the common column set plus Comment, and the comment is kept for
        /// existing rows.
        /// </summary>
        private bool WEMUpdateSetpointsSystemPart(int nRow, CVariable cVar, DataTable cData)
        {
            bool bRowAdded = false;

            DataRow currentRow;
            if (nRow < cData.Rows.Count)
            {
                currentRow = cData.Rows[nRow];
            }
            else
            {
                if (cData.Columns.Count == 0)
                {
                    cData.Columns.Add(new DataColumn("Name"));
                    cData.Columns.Add(new DataColumn("Type", typeof(string)));
                    cData.Columns.Add(new DataColumn("INOUT", typeof(string)));
                    cData.Columns.Add(new DataColumn("Internal", typeof(string)));
                    cData.Columns.Add(new DataColumn("Q. bits", typeof(string)));
                    cData.Columns.Add(new DataColumn("External", typeof(string)));
                    cData.Columns.Add(new DataColumn("Comment", typeof(string)));
                }
                currentRow = WEMCreateNewRow(cData);
                bRowAdded = true;
            }

            // Update content
            currentRow["Name"] = cVar.WEPVarName;           // Name
            currentRow["Type"] = cVar.WEPVarTypeName;       // Type
            currentRow["INOUT"] = cVar.WEPInOut;
            currentRow["Internal"] = cVar.WEPVarAddressString; // Internal
            currentRow["Q. bits"] = cVar.WEPQBitsAddressString; // Quality
            currentRow["External"] = cVar.WEPVarExternalAddress; // External

            if (bRowAdded)
            {
                currentRow["Comment"] = cVar.WEPVarComment;        // Comment

                cData.Rows.Add(currentRow);
            }

            return bRowAdded;
        } // WEMUpdateSetpointsSystemPart

        /// <summary>
        /// Integrated total rows have the same layout as setpoint rows, including the comment that
        /// is only set when the row is created.
        /// </summary>
        private bool WEMUpdateIntegratedTotalsSystemPart(int nRow, CITVariable cVar, DataTable cData)
        {
            bool bRowAdded = false;

            DataRow currentRow;
            if (nRow < cData.Rows.Count)
            {
                currentRow = cData.Rows[nRow];
            }
            else
            {
                if (cData.Columns.Count == 0)
                {
                    cData.Columns.Add(new DataColumn("Name"));
                    cData.Columns.Add(new DataColumn("Type", typeof(string)));
                    cData.Columns.Add(new DataColumn("INOUT", typeof(string)));
                    cData.Columns.Add(new DataColumn("Internal", typeof(string)));
                    cData.Columns.Add(new DataColumn("Q. bits", typeof(string)));
                    cData.Columns.Add(new DataColumn("External", typeof(string)));
                    cData.Columns.Add(new DataColumn("Comment", typeof(string)));
                }
                currentRow = WEMCreateNewRow(cData);
                bRowAdded = true;
            }

            // Update content
            currentRow["Name"] = cVar.WEPVarName;           // Name
            currentRow["Type"] = cVar.WEPVarTypeName;       // Type
            currentRow["INOUT"] = cVar.WEPInOut;
            currentRow["Internal"] = cVar.WEPVarAddressString; // Internal
            currentRow["Q. bits"] = cVar.WEPQBitsAddressString; // Quality
            currentRow["External"] = cVar.WEPVarExternalAddress; // External

            if (bRowAdded)
            {
                currentRow["Comment"] = cVar.WEPVarComment;        // Comment

                cData.Rows.Add(currentRow);
            }

            return bRowAdded;
        } // WEMUpdateIntegratedTotalsSystemPart

        /// <summary>
        /// Brings a table in line with a digital variable collection: row i takes variable i, and
        /// surplus rows at the end are removed. A null table exits before anything is written.
        /// </summary>
        public void WEMUpdateSystemDataDigitals(CDigitalVariables cDigVars, DataTable cData)
        {
            int nRow = 0;
            if (cData == null) // exit on update error
            {
                return;
            }

            // nRow ends equal to the number of variables, and that number is the row count the
            // table should have.
            foreach (CDigitalVariable cVar in cDigVars)
            {
                WEMUpdateDigitalSystemPart(nRow++, cVar, cData);
            }

            // remove unnecessary rows
            if (cData.Rows.Count > nRow)
            {
                // Example: 5 rows and 3 variables removes index 4, then index 3, leaving rows 0-2.
                // Removing from the end avoids shifting the rows that are kept.
                int nRows = cData.Rows.Count;
                while (cData.Rows.Count > nRow)
                {
                    cData.Rows.RemoveAt(nRows - 1);
                    nRows--;
                }
            }
        }

        /// <summary>
        /// Measured counterpart of the digital update: rows are reused or appended per variable and
        /// the tail is trimmed to the variable count.
        /// </summary>
        public void WEMUpdateSystemDataMeasured(CMeasuredVariables cVars, DataTable cData)
        {
            int nRow = 0;
            if (cData == null) // exit on update error
            {
                return;
            }

            foreach (CMEVariable cVar in cVars)
            {
                WEMUpdateMeasuredSystemPart(nRow++, cVar, cData);
            }

            // remove unnecessary rows
            if (cData.Rows.Count > nRow)
            {
                int nRows = cData.Rows.Count;
                while (cData.Rows.Count > nRow)
                {
                    cData.Rows.RemoveAt(nRows - 1);
                    nRows--;
                }
            }
        }

        /// <summary>
        /// Setpoint counterpart of the same reuse, append and trim scheme.
        /// </summary>
        public void WEMUpdateSystemDataSetpoints(CVariables cVars, DataTable cData)
        {
            int nRow = 0;
            if (cData == null) // exit on update error
            {
                return;
            }

            foreach (CVariable cVar in cVars)
            {
                WEMUpdateSetpointsSystemPart(nRow++, cVar, cData);
            }

            // remove unnecessary rows
            if (cData.Rows.Count > nRow)
            {
                int nRows = cData.Rows.Count;
                while (cData.Rows.Count > nRow)
                {
                    cData.Rows.RemoveAt(nRows - 1);
                    nRows--;
                }
            }
        }

        /// <summary>
        /// Integrated totals counterpart of the same reuse, append and trim scheme.
        /// </summary>
        public void WEMUpdateSystemDataIntegratedTotals(CIntegratedVariables cVars, DataTable cData)
        {
            int nRow = 0;
            if (cData == null) // exit on update error
            {
                return;
            }

            foreach (CITVariable cVar in cVars)
            {
                WEMUpdateIntegratedTotalsSystemPart(nRow++, cVar, cData);
            }

            // remove unnecessary rows
            if (cData.Rows.Count > nRow)
            {
                int nRows = cData.Rows.Count;
                while (cData.Rows.Count > nRow)
                {
                    cData.Rows.RemoveAt(nRows - 1);
                    nRows--;
                }
            }
        }

        /// <summary>
        /// When the focused box is entered while the double-point object address is still 0, the
        /// box is prefilled with the next object address supplied by the station.
        /// </summary>
        private void WEMDoublePointsEnterEventHandler(object sender, EventArgs e)
        {
            CStation oStation = m_Project.WEMGetStationData(m_Basics.StationInWork);
            // A nonzero stored address is left alone, so a value the user has already set is never
            // replaced by the suggestion.
            if ((oStation.WEPDoublePointsValue.WEPObjectAddress == 0) && (sender is TextBox))
            {
                ((TextBox)sender).Text = Convert.ToString(oStation.WEMRetieveNextObjAddress());
            }

        }   //WEMDoublePointsEnterEventHandler
        #endregion // Processing data

    } //CMain

} //WadeEditor
