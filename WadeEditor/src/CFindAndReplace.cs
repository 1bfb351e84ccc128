/*
 * Provides a find-and-replace dialog over the cells of a DataGridView passed in by the caller,
 * starting from a clicked cell whose text seeds the find box. A nested helper keeps one static
 * cursor that walks the grid down the starting column only, or down each column in turn, wrapping
 * at the ends, and reports false once it is back at its start. Find next advances that cursor
 * until a cell contains the find text and selects it. Replace edits the cell the cursor stands on.
 * Replace all either edits the selected cells, or restarts the cursor at the clicked cell and
 * edits every cell it visits; replacements that change a cell's text set the station's dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
//---------------------------------------------------------------------------------------------------------
// @file: FindAndReplace.cs
// @brief: Class CFindAndReplace and CPoint
//---------------------------------------------------------------------------------------------------------
namespace WadeEditor
{
    public class CFindAndReplace : Form
    {
        /// <summary>
        /// The grid being searched; cells are read and written in place, so edits show in the
        /// caller's grid at once.
        /// </summary>
        private DataGridView m_dataGrid;
        /// <summary>
        /// Cell the dialog was opened from; it seeds the find text and is the start of every
        /// whole-grid Replace all walk.
        /// </summary>
        private DataGridViewCell m_clickedCell;
        IContainer components = null;
        /// <summary>
        /// Receives the dirty flag when a replacement changes a cell's text.
        /// </summary>
        CStation m_Station;
        private Button btnReplaceAll;
        private Button btnFindNext;
        private Button btnReplace;
        private ComboBox cboxLookIn;
        private Label labFind;
        private Label labLookIn;
        private CheckBox chkBoxMatchCase;
        private GroupBox grpBox;
        private ComboBox cboxReplace;
        private Label labReplace;
        private ComboBox cboxFind;
        private CheckBox chkBoxSelectedCellsOnly;

        private void WEMFindAndReplace()
        {
            if (m_clickedCell == null)
            {
                return;
            }

            // The cast succeeds for string or null values; a cell holding another type throws
            // here.
            cboxFind.Text = (string)m_clickedCell.Value;
        }

        // Class for pointing a next position
        private class CPoint
        {
            /// <summary>
            /// All cursor state is static, so one walk position is shared by every dialog instance
            /// and survives between button clicks; StartPoint sets all of it.
            /// </summary>
            private static int   m_StartColumn;
            private static int   m_StartRow;
            /// <summary>
            /// Grid size is captured at StartPoint; rows or columns added or removed later are not
            /// seen until it runs again.
            /// </summary>
            private static int   m_MaxColumns;
            private static int   m_MaxRows;
            /// <summary>
            /// true (Look in index 0) keeps the walk in the starting column; false moves on to the
            /// next column each time the rows wrap.
            /// </summary>
            private static bool  m_Mode; // Horizontal/Vertical
            private static int   m_Col;
            private static int   m_Row;

            public static void StartPoint(bool mode ,int col, int row, DataGridView dgv)
            {
                m_StartColumn = col;
                m_StartRow    = row;
                m_MaxColumns  = dgv.Columns.Count;
                m_MaxRows     = dgv.Rows.Count;
                m_Mode        = mode;
                m_Col         = col;
                m_Row         = row;
            }

            public static void ChangeMode(bool mode)
            {
                m_Mode = mode;
            }

            public static void ChangeState(bool Selection, DataGridView dgv)
            {
                // The bounds check skips the cell when the cursor lies outside the grid size
                // captured at StartPoint.
                if (m_Row < m_MaxRows && m_Col < m_MaxColumns)
                {
                    dgv.Rows[m_Row].Cells[m_Col].Selected = Selection;
                }
            }

            public static bool MoveToNext(DataGridView dgv)
            {
                bool   bRet = false;

                // The cell being left is deselected first, so a cell highlighted by an earlier
                // Find next is cleared when the walk moves on.
                ChangeState(false, dgv);

                // Rows advance first; past the last row the row resets to 0 and, only in mode
                // false, the column advances and wraps as well.
                m_Row++;
                if (m_Row == m_MaxRows)
                {
                    m_Row = 0;
                    if (m_Mode == false)
                    {
                        m_Col++;
                        if (m_Col == m_MaxColumns)
                        {
                            m_Col = 0;
                        }
                    }
                }

                // && binds tighter than ||, so the walk continues while the row differs from the
                // start row or, in mode false, while the column differs. Example, mode true, 3
                // rows, start row 1: moves give rows 2 (true), 0 (true), 1 (false), so callers
                // that test before using the position never visit the start cell.
                bRet = ((m_Mode == false) && (m_Col != m_StartColumn) || m_Row != m_StartRow);

                return bRet;
            }

            public static void GetPos(ref int Column, ref int Row)
            {
                Column = m_Col;
                Row    = m_Row;
            }

            public static bool operator == (CPoint A, CPoint B)
            {
              return (true);
            }
            public static bool operator != (CPoint A, CPoint B)
            {
              return (false);
            }
            override
            public bool Equals(object obj)
            {
              return base.Equals(obj);
            }
            public bool Equals(CPoint obj)
            {
                return true;
            }
            public override int GetHashCode()
            {
              return base.GetHashCode();
            }
        }
        
        public CFindAndReplace(ref DataGridView dataGrid, ref DataGridViewCell clickedCell, CStation station)
        {
            // InitializeComponent must run first because the combo boxes used below are created
            // there.
            InitializeComponent();
            m_dataGrid      = dataGrid;
            m_clickedCell   = clickedCell;
            m_Station       = station;

            // Initial combo
            if (cboxFind.Items.Count > 0)
            {
                cboxFind.SelectedIndex = 0;
            }
            if(cboxReplace.Items.Count > 0)
            {
                cboxReplace.SelectedIndex = 0;
            }
            if(cboxLookIn.Items.Count > 0)
            {
                // Setting this index raises cboxLookIn_IndexChanged; its ChangeMode result is then
                // overwritten by the StartPoint call below.
                cboxLookIn.SelectedIndex = 0;
            }

            // Initial next control
            CPoint.StartPoint(cboxLookIn.SelectedIndex == 0 ? true: false, m_clickedCell.ColumnIndex, m_clickedCell.RowIndex, m_dataGrid);

            // Fill form
            WEMFindAndReplace();
        }


        private int WEMFind(bool bMatchCase, string sFind, string sLookIn)
        {
            int iPos;
            StringComparison eCompare;

            // Ordinal compares exact characters; OrdinalIgnoreCase folds case without culture
            // rules. IndexOf returns -1 when absent and 0 for an empty sFind, so an empty find
            // text matches every cell.
            eCompare = bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            iPos     = sLookIn.IndexOf(sFind, eCompare);

            return iPos;
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            int    iColumn  = 0;
            int    iRow     = 0;

            // The cursor is not reset here, so the walk resumes after wherever the previous Find
            // next stopped; with no match the loop ends on the start cell, having deselected each
            // cell it passed.
            while (CPoint.MoveToNext(m_dataGrid))
            {
                int  iPos     = 0;

                CPoint.GetPos(ref iColumn, ref iRow);
                DataGridViewCell cell = m_dataGrid.Rows[iRow].Cells[iColumn];
                // Convert.ToString turns a null cell value into an empty string, so empty cells
                // are searched without error.
                iPos                  = WEMFind(chkBoxMatchCase.Checked, cboxFind.Text, Convert.ToString(cell.Value));
                if (iPos >= 0)
                {
                    CPoint.ChangeState(true, m_dataGrid);
                    
                    // Fill combo box
                    if (cboxFind.SelectedIndex == -1)
                    {
                        // A find text typed rather than picked from the list is added to the
                        // history; once there are more than 3 entries the last one is removed
                        // first, so the list holds at most 4. Example: [a, b, c, d] plus typed e
                        // gives [a, b, c, e].
                        if (cboxFind.Items.Count > 3)
                        {
                           cboxFind.Items.RemoveAt(cboxFind.Items.Count-1);
                        }
                        cboxFind.Items.Add(cboxFind.Text);
                    }
                    // Breaking leaves the cursor on the match, so Replace acts on it and the next
                    // Find next continues after it.
                    break;
                }
            }
        }

        private string WEMReplace(bool bMatchCase, string sFind, string sReplace, string sLookIn)                              
        {                                                                                                                      
            int iPos;                                                                                                          
                                                                                                                               
            iPos = WEMFind(bMatchCase, sFind, sLookIn);                                                                        
            // An empty find text matches nothing to replace here.
            if(iPos != -1 && sFind.Length > 0)
            {                                                                                                                  
                string sSubStr;                                                                                                
                string sBuffer;                                                                                                
                                                                                                                               
                // The matched text is copied from the cell, so with Match case off it carries the
                // cell's own casing; String.Replace is then ordinal and case-sensitive and
                // replaces every occurrence of that exact text. Example: find abc in "Abc abc"
                // without Match case matches "Abc" at 0 and, with replacement X, yields "X abc".
                sSubStr = sLookIn.Substring(iPos, sFind.Length);                                                               
                sBuffer = sLookIn.Replace (sSubStr, sReplace);                                                                 
                                                                                                                               
                // The dirty flag is set only when the text actually changed, for instance not when
                // the replacement equals the found text.
                if(sBuffer != sLookIn)                                                                                         
                {                                                                                                              
                    sLookIn             = sBuffer;                                                                             
                    m_Station.WEPIsDirty = true;
                }                                                                                                              
            }                                                                                                                  
                                                                                                                               
            return sLookIn;                                                                                                    
        }

        private string WEMInsert(string sReplace)
        {
            // Returns the replacement unchanged; it is the value written when the find text is
            // empty.
            return sReplace;
        }

        private void WEMReplaceOrInsert(bool bMatchCase, string sFind, string sReplace)
        {
            // Acts on the cell at the current cursor position; read-only cells are left untouched.
            int iColumn = 0, iRow = 0;
            CPoint.GetPos(ref iColumn, ref iRow);
            
            DataGridViewCell cell = m_dataGrid.Rows[iRow].Cells[ iColumn ];
            
            if ( cell.ReadOnly == false )
            {
                if (sFind.Length > 0)
                {
                    cell.Value = WEMReplace(bMatchCase, sFind, sReplace, Convert.ToString(cell.Value));
                }
                else
                {
                    // With an empty find text only empty cells receive the replacement; cells that
                    // already hold text keep their value.
                    cell.Value = Convert.ToString(cell.Value).Length == 0 ? WEMInsert(sReplace) : cell.Value;
                }
            }
        }

        // Replace or insert
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Edits the cell the cursor is on, which after a successful Find next is the found
            // cell; with an empty find text WEMReplace leaves it unchanged, so nothing is inserted
            // here.
            int iColumn = 0;
            int iRow = 0;
            CPoint.GetPos(ref iColumn, ref iRow);
            DataGridViewCell cell = m_dataGrid.Rows[iRow].Cells[iColumn];
            if (cell.ReadOnly == false)
            {
                cell.Value = WEMReplace(chkBoxMatchCase.Checked, cboxFind.Text, cboxReplace.Text, Convert.ToString(cell.Value));
            }
        }

        // Replace All or insert a new value only for all selected cells (user deside)
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            // With Selected cells only, the cursor is not used; an empty find text overwrites
            // every writable selected cell with the replacement, whether it held text or not.
            if (chkBoxSelectedCellsOnly.Checked == true)
            {
                foreach (DataGridViewCell cell in m_dataGrid.SelectedCells)
                {
                    if(cell.ReadOnly == false)
                    {
                        if(cboxFind.Text.Length > 0)
                        {
                            cell.Value = WEMReplace(chkBoxMatchCase.Checked, cboxFind.Text, cboxReplace.Text, Convert.ToString(cell.Value));
                        }
                        else
                        {
                            cell.Value = WEMInsert(cboxReplace.Text);
                        }
                    }
                }
            }
            else
            {
                // The current sort column and order are saved for restoring after the walk; any
                // order other than Descending is restored as Ascending.
                System.Windows.Forms.SortOrder so              = m_dataGrid.SortOrder;
                DataGridViewColumn              sortedColumn   = m_dataGrid.SortedColumn;
                ListSortDirection               sortDirection  = (System.Windows.Forms.SortOrder.Descending == so) ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;

                // Sort by the first column while replacing.
                if (sortedColumn != null) 
                {
                    m_dataGrid.Sort(m_dataGrid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                    m_dataGrid.SortedColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                }
                // The walk starts again at the clicked cell, so a match moved to by Find next
                // does not shorten it.
                CPoint.StartPoint(cboxLookIn.SelectedIndex == 0 ? true: false, m_clickedCell.ColumnIndex, m_clickedCell.RowIndex, m_dataGrid);
                // Replace First value
                WEMReplaceOrInsert(chkBoxMatchCase.Checked, cboxFind.Text, cboxReplace.Text);

                // The start cell was handled just above because MoveToNext returns false on
                // reaching it again; in mode true only the clicked cell's column is visited, and
                // each step deselects the cell it leaves.
                while (CPoint.MoveToNext(m_dataGrid))
                {
                    WEMReplaceOrInsert(chkBoxMatchCase.Checked, cboxFind.Text, cboxReplace.Text);
                }

                // Back recover the previous sortDirection
                if (sortedColumn != null) 
                {
                    // Re-sorts the rows by the saved column and direction and sets the header
                    // glyph back to the saved order.
                    m_dataGrid.Sort(sortedColumn, sortDirection);
                    m_dataGrid.SortedColumn.HeaderCell.SortGlyphDirection = so;
                }
            }        
        }

        private void cboxLookIn_IndexChanged(object sender, EventArgs e)
        {
            // Changes only the walk direction; the start cell and current position are kept, so
            // the end test in MoveToNext still uses the old start.
            CPoint.ChangeMode(cboxLookIn.SelectedIndex == 0 ? true: false);
        }

        // <summary>
        // Clean up any resources being used.
        // </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases container-owned components when any exist, then lets the base form release
            // its controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        ///// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFindAndReplace));
			this.btnReplaceAll = new System.Windows.Forms.Button();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.cboxLookIn = new System.Windows.Forms.ComboBox();
			this.labFind = new System.Windows.Forms.Label();
			this.labLookIn = new System.Windows.Forms.Label();
			this.chkBoxMatchCase = new System.Windows.Forms.CheckBox();
			this.grpBox = new System.Windows.Forms.GroupBox();
			this.chkBoxSelectedCellsOnly = new System.Windows.Forms.CheckBox();
			this.cboxReplace = new System.Windows.Forms.ComboBox();
			this.labReplace = new System.Windows.Forms.Label();
			this.cboxFind = new System.Windows.Forms.ComboBox();
			this.grpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.AccessibleDescription = null;
			this.btnReplaceAll.AccessibleName = null;
			resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
			this.btnReplaceAll.BackgroundImage = null;
			this.btnReplaceAll.Font = null;
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.UseVisualStyleBackColor = true;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// btnFindNext
			// 
			this.btnFindNext.AccessibleDescription = null;
			this.btnFindNext.AccessibleName = null;
			resources.ApplyResources(this.btnFindNext, "btnFindNext");
			this.btnFindNext.BackgroundImage = null;
			this.btnFindNext.Font = null;
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.UseVisualStyleBackColor = true;
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.AccessibleDescription = null;
			this.btnReplace.AccessibleName = null;
			resources.ApplyResources(this.btnReplace, "btnReplace");
			this.btnReplace.BackgroundImage = null;
			this.btnReplace.Font = null;
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// cboxLookIn
			// 
			this.cboxLookIn.AccessibleDescription = null;
			this.cboxLookIn.AccessibleName = null;
			resources.ApplyResources(this.cboxLookIn, "cboxLookIn");
			this.cboxLookIn.BackgroundImage = null;
			this.cboxLookIn.Font = null;
			this.cboxLookIn.FormattingEnabled = true;
			this.cboxLookIn.Items.AddRange(new object[] {
            resources.GetString("cboxLookIn.Items"),
            resources.GetString("cboxLookIn.Items1")});
			this.cboxLookIn.Name = "cboxLookIn";
			this.cboxLookIn.SelectedIndexChanged += new System.EventHandler(this.cboxLookIn_IndexChanged);
			// 
			// labFind
			// 
			this.labFind.AccessibleDescription = null;
			this.labFind.AccessibleName = null;
			resources.ApplyResources(this.labFind, "labFind");
			this.labFind.Font = null;
			this.labFind.Name = "labFind";
			// 
			// labLookIn
			// 
			this.labLookIn.AccessibleDescription = null;
			this.labLookIn.AccessibleName = null;
			resources.ApplyResources(this.labLookIn, "labLookIn");
			this.labLookIn.Font = null;
			this.labLookIn.Name = "labLookIn";
			// 
			// chkBoxMatchCase
			// 
			this.chkBoxMatchCase.AccessibleDescription = null;
			this.chkBoxMatchCase.AccessibleName = null;
			resources.ApplyResources(this.chkBoxMatchCase, "chkBoxMatchCase");
			this.chkBoxMatchCase.BackgroundImage = null;
			this.chkBoxMatchCase.Font = null;
			this.chkBoxMatchCase.Name = "chkBoxMatchCase";
			this.chkBoxMatchCase.UseVisualStyleBackColor = true;
			// 
			// grpBox
			// 
			this.grpBox.AccessibleDescription = null;
			this.grpBox.AccessibleName = null;
			resources.ApplyResources(this.grpBox, "grpBox");
			this.grpBox.BackgroundImage = null;
			this.grpBox.Controls.Add(this.chkBoxSelectedCellsOnly);
			this.grpBox.Controls.Add(this.chkBoxMatchCase);
			this.grpBox.Font = null;
			this.grpBox.Name = "grpBox";
			this.grpBox.TabStop = false;
			// 
			// chkBoxSelectedCellsOnly
			// 
			this.chkBoxSelectedCellsOnly.AccessibleDescription = null;
			this.chkBoxSelectedCellsOnly.AccessibleName = null;
			resources.ApplyResources(this.chkBoxSelectedCellsOnly, "chkBoxSelectedCellsOnly");
			this.chkBoxSelectedCellsOnly.BackgroundImage = null;
			this.chkBoxSelectedCellsOnly.Font = null;
			this.chkBoxSelectedCellsOnly.Name = "chkBoxSelectedCellsOnly";
			this.chkBoxSelectedCellsOnly.UseVisualStyleBackColor = true;
			// 
			// cboxReplace
			// 
			this.cboxReplace.AccessibleDescription = null;
			this.cboxReplace.AccessibleName = null;
			resources.ApplyResources(this.cboxReplace, "cboxReplace");
			this.cboxReplace.BackgroundImage = null;
			this.cboxReplace.Font = null;
			this.cboxReplace.FormattingEnabled = true;
			this.cboxReplace.Name = "cboxReplace";
			// 
			// labReplace
			// 
			this.labReplace.AccessibleDescription = null;
			this.labReplace.AccessibleName = null;
			resources.ApplyResources(this.labReplace, "labReplace");
			this.labReplace.Font = null;
			this.labReplace.Name = "labReplace";
			// 
			// cboxFind
			// 
			this.cboxFind.AccessibleDescription = null;
			this.cboxFind.AccessibleName = null;
			resources.ApplyResources(this.cboxFind, "cboxFind");
			this.cboxFind.BackgroundImage = null;
			this.cboxFind.Font = null;
			this.cboxFind.FormattingEnabled = true;
			this.cboxFind.Name = "cboxFind";
			// 
			// CFindAndReplace
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnFindNext);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.cboxLookIn);
			this.Controls.Add(this.labFind);
			this.Controls.Add(this.labLookIn);
			this.Controls.Add(this.grpBox);
			this.Controls.Add(this.cboxReplace);
			this.Controls.Add(this.labReplace);
			this.Controls.Add(this.cboxFind);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFindAndReplace";
			this.grpBox.ResumeLayout(false);
			this.grpBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }



}//namespace WadeEditor
