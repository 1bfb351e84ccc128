namespace WadeEditor
{
    public partial class CMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The main window: menus File, Build, Extras and Help, the toolbar, the status bar with
        /// its clock, the Configuration and Variables tabs with their trees on the left, the
        /// property table and the variables grid on the right, and the log window below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mibuild = new System.Windows.Forms.ToolStripMenuItem();
            this.miBuildConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrepareUnityProPart = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanupLogWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miContentsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sbToolTipField = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbClockField = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tvProject = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvEditVars = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labData = new System.Windows.Forms.Label();
            this.labProperty = new System.Windows.Forms.Label();
            this.dgvVarsEdit = new System.Windows.Forms.DataGridView();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            System.Windows.Forms.Timer clockTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVarsEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.mibuild,
            this.extrasMenu,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNew,
            this.miFileOpen,
            this.miFileSave,
            this.miFileSaveAs,
            this.toolStripMenuItem3,
            this.miFileQuit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "&File";
            this.miFile.Click += new System.EventHandler(this.miFile_Click);
            // 
            // miFileNew
            // 
            this.miFileNew.Image = global::WadeEditor.Properties.Resources.NewDocument;
            this.miFileNew.Name = "miFileNew";
            this.miFileNew.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.miFileNew.Text = "&New";
            this.miFileNew.Click += new System.EventHandler(this.miFileNew_Click);
            // 
            // miFileOpen
            // 
            this.miFileOpen.Image = global::WadeEditor.Properties.Resources.OpenFolder;
            this.miFileOpen.Name = "miFileOpen";
            this.miFileOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.miFileOpen.Text = "&Open...";
            this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
            // 
            // miFileSave
            // 
            this.miFileSave.Enabled = false;
            this.miFileSave.Image = global::WadeEditor.Properties.Resources.Save;
            this.miFileSave.Name = "miFileSave";
            this.miFileSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.miFileSave.Text = "&Save";
            this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
            // 
            // miFileSaveAs
            // 
            this.miFileSaveAs.Name = "miFileSaveAs";
            this.miFileSaveAs.Text = "Save &As...";
            this.miFileSaveAs.Click += new System.EventHandler(this.miFileSaveAs_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // miFileQuit
            // 
            this.miFileQuit.Name = "miFileQuit";
            this.miFileQuit.Text = "&Quit";
            this.miFileQuit.Click += new System.EventHandler(this.miFileQuit_Click);
            // 
            // mibuild
            // 
            this.mibuild.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miBuildConfiguration,
            this.miPrepareUnityProPart});
            this.mibuild.Name = "mibuild";
            this.mibuild.Text = "&Build";
            this.mibuild.Click += new System.EventHandler(this.miBuild_Click);
            // 
            // miBuildConfiguration
            // 
            this.miBuildConfiguration.Name = "miBuildConfiguration";
            this.miBuildConfiguration.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.miBuildConfiguration.Text = WEMGetString("Station_build");
            this.miBuildConfiguration.Click += new System.EventHandler(this.BuildConfig_Click);
            // 
            // miPrepareUnityProPart
            // 
            this.miPrepareUnityProPart.Enabled = false;
            this.miPrepareUnityProPart.Name = "miPrepareUnityProPart";
            this.miPrepareUnityProPart.Text = WEMGetString("Unity_import") + "...";
            this.miPrepareUnityProPart.Click += new System.EventHandler(this.miPrepareUnityProPart_Click);
            // 
            // extrasMenu
            // 
            this.extrasMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cleanupLogWindowMenuItem});
            this.extrasMenu.Name = "extrasMenu";
            this.extrasMenu.Text = "E&xtras";
            // 
            // cleanupLogWindowMenuItem
            // 
            this.cleanupLogWindowMenuItem.Name = "cleanupLogWindowMenuItem";
            this.cleanupLogWindowMenuItem.Text = "&Clean up log window";
            this.cleanupLogWindowMenuItem.Click += new System.EventHandler(this.cleanupLogWindowMenu_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miContentsMenu,
            this.indexToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // miContentsMenu
            // 
            this.miContentsMenu.Name = "miContentsMenu";
            this.miContentsMenu.Text = "&Contents";
            this.miContentsMenu.Click += new System.EventHandler(this.miHelpMenuContents_Click);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Text = "&Index";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.miHelpMenuIndex_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = WEMGetString("About");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.miAboutMenu_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnSave,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNew.Image = global::WadeEditor.Properties.Resources.NewDocument;
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = global::WadeEditor.Properties.Resources.OpenFolder;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Enabled = false;
            this.btnSave.Image = global::WadeEditor.Properties.Resources.Save;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbToolTipField,
            this.sbClockField});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // sbToolTipField
            // 
            this.sbToolTipField.Name = "sbToolTipField";
            this.sbToolTipField.Spring = true;
            this.sbToolTipField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbClockField
            // 
            this.sbClockField.Name = "sbClockField";
            this.sbClockField.Size = new System.Drawing.Size(60, 17);
            // 
            // splitContainer1: the tabs with the trees on the left, the table, grid and log on the right
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 649);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tvProject);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = WEMGetString("Configuration");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tvProject
            // 
            this.tvProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvProject.HideSelection = false;
            this.tvProject.Name = "tvProject";
            this.tvProject.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvEditVars);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = WEMGetString("Variables");
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tvEditVars
            // 
            this.tvEditVars.HideSelection = false;
            this.tvEditVars.Name = "tvEditVars";
            this.tvEditVars.TabIndex = 0;
            // 
            // splitContainer2: the property table or the variables grid above, the log window below
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.tbOutput);
            this.splitContainer2.Size = new System.Drawing.Size(736, 649);
            this.splitContainer2.SplitterDistance = 480;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.dgvVarsEdit);
            this.panel1.Controls.Add(this.tblPanel);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // tblPanel
            // 
            this.tblPanel.AutoSize = true;
            this.tblPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanel.ColumnCount = 2;
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPanel.Controls.Add(this.labData, 0, 0);
            this.tblPanel.Controls.Add(this.labProperty, 1, 0);
            this.tblPanel.Name = "tblPanel";
            this.tblPanel.RowCount = 1;
            this.tblPanel.TabIndex = 0;
            // 
            // labData
            // 
            this.labData.AutoSize = true;
            this.labData.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labData.Name = "labData";
            this.labData.Text = WEMGetString("Data");
            // 
            // labProperty
            // 
            this.labProperty.AutoSize = true;
            this.labProperty.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labProperty.Name = "labProperty";
            this.labProperty.Text = WEMGetString("Property");
            // 
            // dgvVarsEdit
            // 
            this.dgvVarsEdit.AllowUserToAddRows = false;
            this.dgvVarsEdit.AllowUserToDeleteRows = false;
            this.dgvVarsEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVarsEdit.Name = "dgvVarsEdit";
            this.dgvVarsEdit.TabIndex = 1;
            this.dgvVarsEdit.Visible = false;
            // 
            // tbOutput: the log window
            // 
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ReadOnly = true;
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOutput.TabIndex = 0;
            this.tbOutput.WordWrap = false;
            // 
            // backgroundWorker: shows the splash while the window loads
            // 
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // clockTimer: the clock of the status bar
            // 
            clockTimer.Enabled = true;
            clockTimer.Interval = 1000;
            clockTimer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // CMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = global::WadeEditor.Properties.Resources.Program;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CMain";
            this.Text = WEMGetString("Program_Name");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_FormLoad);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tblPanel.ResumeLayout(false);
            this.tblPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVarsEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
