namespace SolviZa
{
    partial class AboutBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.tabControlAboutBox = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.webBrowserCopyrightExt = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelZallanexElectric = new System.Windows.Forms.LinkLabel();
            this.labelCopyrightPortions = new System.Windows.Forms.Label();
            this.pictureBoxGeneral = new System.Windows.Forms.PictureBox();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.tabPageLicense = new System.Windows.Forms.TabPage();
            this.labelLicenseTypeValue = new System.Windows.Forms.Label();
            this.labelLicenseType = new System.Windows.Forms.Label();
            this.labelLicenseStateValue = new System.Windows.Forms.Label();
            this.labelLicenseState = new System.Windows.Forms.Label();
            this.listBoxOptionsInstalledValue = new System.Windows.Forms.ListBox();
            this.labelOptionsInstalled = new System.Windows.Forms.Label();
            this.labelPartNumberValue = new System.Windows.Forms.Label();
            this.labelPartNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelCompanyValue = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelUserValue = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.tabPageLicenseAgreement = new System.Windows.Forms.TabPage();
            this.comboBoxLicenseAgreement = new System.Windows.Forms.ComboBox();
            this.webBrowserCountrySpecific = new System.Windows.Forms.WebBrowser();
            this.webBrowserLicenseAgreement = new System.Windows.Forms.WebBrowser();
            this.buttonPageSetupCountrySpecific = new System.Windows.Forms.Button();
            this.buttonPageSetupLicenseAgreement = new System.Windows.Forms.Button();
            this.buttonPrintPreviewCountrySpecific = new System.Windows.Forms.Button();
            this.buttonPrintPreviewLicenseAgreement = new System.Windows.Forms.Button();
            this.comboBoxCountrySpecific = new System.Windows.Forms.ComboBox();
            this.buttonPrintCountrySpecific = new System.Windows.Forms.Button();
            this.buttonPrintLicenseAgreement = new System.Windows.Forms.Button();
            this.buttonRegisterProduct = new System.Windows.Forms.Button();
            this.labelCountrySpecific = new System.Windows.Forms.Label();
            this.labelLicenseAgreement = new System.Windows.Forms.Label();
            this.tabPageTechnicalInfo = new System.Windows.Forms.TabPage();
            this.labelTechnicalInfoVersion = new System.Windows.Forms.Label();
            this.listViewTechnicalInfo = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.labelTechnicalInfo = new System.Windows.Forms.Label();
            this.buttonSystemInfo = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControlAboutBox.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneral)).BeginInit();
            this.tabPageLicense.SuspendLayout();
            this.tabPageLicenseAgreement.SuspendLayout();
            this.tabPageTechnicalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlAboutBox
            // 
            this.tabControlAboutBox.Controls.Add(this.tabPageGeneral);
            this.tabControlAboutBox.Controls.Add(this.tabPageLicense);
            this.tabControlAboutBox.Controls.Add(this.tabPageLicenseAgreement);
            this.tabControlAboutBox.Controls.Add(this.tabPageTechnicalInfo);
            resources.ApplyResources(this.tabControlAboutBox, "tabControlAboutBox");
            this.tabControlAboutBox.Name = "tabControlAboutBox";
            this.tabControlAboutBox.SelectedIndex = 0;
            this.tabControlAboutBox.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.webBrowserCopyrightExt);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Controls.Add(this.linkLabelZallanexElectric);
            this.tabPageGeneral.Controls.Add(this.labelCopyrightPortions);
            this.tabPageGeneral.Controls.Add(this.pictureBoxGeneral);
            this.tabPageGeneral.Controls.Add(this.labelCopyright);
            this.tabPageGeneral.Controls.Add(this.labelVersion);
            this.tabPageGeneral.Controls.Add(this.labelName);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // webBrowserCopyrightExt
            // 
            resources.ApplyResources(this.webBrowserCopyrightExt, "webBrowserCopyrightExt");
            this.webBrowserCopyrightExt.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserCopyrightExt.Name = "webBrowserCopyrightExt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // linkLabelZallanexElectric
            // 
            resources.ApplyResources(this.linkLabelZallanexElectric, "linkLabelZallanexElectric");
            this.linkLabelZallanexElectric.Name = "linkLabelZallanexElectric";
            this.linkLabelZallanexElectric.TabStop = true;
            this.linkLabelZallanexElectric.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZallanexElectric_LinkClicked);
            // 
            // labelCopyrightPortions
            // 
            resources.ApplyResources(this.labelCopyrightPortions, "labelCopyrightPortions");
            this.labelCopyrightPortions.Name = "labelCopyrightPortions";
            // 
            // pictureBoxGeneral
            // 
            this.pictureBoxGeneral.Image = global::AboutBox.Properties.Resources.icon;
            resources.ApplyResources(this.pictureBoxGeneral, "pictureBoxGeneral");
            this.pictureBoxGeneral.Name = "pictureBoxGeneral";
            this.pictureBoxGeneral.TabStop = false;
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Click += new System.EventHandler(this.labelCopyright_Click);
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Click += new System.EventHandler(this.labelVersion_Click);
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // tabPageLicense
            // 
            this.tabPageLicense.Controls.Add(this.labelLicenseTypeValue);
            this.tabPageLicense.Controls.Add(this.labelLicenseType);
            this.tabPageLicense.Controls.Add(this.labelLicenseStateValue);
            this.tabPageLicense.Controls.Add(this.labelLicenseState);
            this.tabPageLicense.Controls.Add(this.listBoxOptionsInstalledValue);
            this.tabPageLicense.Controls.Add(this.labelOptionsInstalled);
            this.tabPageLicense.Controls.Add(this.labelPartNumberValue);
            this.tabPageLicense.Controls.Add(this.labelPartNumber);
            this.tabPageLicense.Controls.Add(this.labelSerialNumberValue);
            this.tabPageLicense.Controls.Add(this.labelSerialNumber);
            this.tabPageLicense.Controls.Add(this.labelCompanyValue);
            this.tabPageLicense.Controls.Add(this.labelCompany);
            this.tabPageLicense.Controls.Add(this.labelUserValue);
            this.tabPageLicense.Controls.Add(this.labelUser);
            resources.ApplyResources(this.tabPageLicense, "tabPageLicense");
            this.tabPageLicense.Name = "tabPageLicense";
            this.tabPageLicense.UseVisualStyleBackColor = true;
            this.tabPageLicense.Click += new System.EventHandler(this.tabPageLicense_Click);
            // 
            // labelLicenseTypeValue
            // 
            resources.ApplyResources(this.labelLicenseTypeValue, "labelLicenseTypeValue");
            this.labelLicenseTypeValue.Name = "labelLicenseTypeValue";
            // 
            // labelLicenseType
            // 
            resources.ApplyResources(this.labelLicenseType, "labelLicenseType");
            this.labelLicenseType.Name = "labelLicenseType";
            // 
            // labelLicenseStateValue
            // 
            resources.ApplyResources(this.labelLicenseStateValue, "labelLicenseStateValue");
            this.labelLicenseStateValue.Name = "labelLicenseStateValue";
            // 
            // labelLicenseState
            // 
            resources.ApplyResources(this.labelLicenseState, "labelLicenseState");
            this.labelLicenseState.Name = "labelLicenseState";
            // 
            // listBoxOptionsInstalledValue
            // 
            this.listBoxOptionsInstalledValue.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.listBoxOptionsInstalledValue, "listBoxOptionsInstalledValue");
            this.listBoxOptionsInstalledValue.FormattingEnabled = true;
            this.listBoxOptionsInstalledValue.Name = "listBoxOptionsInstalledValue";
            // 
            // labelOptionsInstalled
            // 
            resources.ApplyResources(this.labelOptionsInstalled, "labelOptionsInstalled");
            this.labelOptionsInstalled.Name = "labelOptionsInstalled";
            // 
            // labelPartNumberValue
            // 
            resources.ApplyResources(this.labelPartNumberValue, "labelPartNumberValue");
            this.labelPartNumberValue.Name = "labelPartNumberValue";
            // 
            // labelPartNumber
            // 
            resources.ApplyResources(this.labelPartNumber, "labelPartNumber");
            this.labelPartNumber.Name = "labelPartNumber";
            this.labelPartNumber.Click += new System.EventHandler(this.labelPartNumber_Click);
            // 
            // labelSerialNumberValue
            // 
            resources.ApplyResources(this.labelSerialNumberValue, "labelSerialNumberValue");
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            // 
            // labelSerialNumber
            // 
            resources.ApplyResources(this.labelSerialNumber, "labelSerialNumber");
            this.labelSerialNumber.Name = "labelSerialNumber";
            // 
            // labelCompanyValue
            // 
            resources.ApplyResources(this.labelCompanyValue, "labelCompanyValue");
            this.labelCompanyValue.Name = "labelCompanyValue";
            // 
            // labelCompany
            // 
            resources.ApplyResources(this.labelCompany, "labelCompany");
            this.labelCompany.Name = "labelCompany";
            // 
            // labelUserValue
            // 
            resources.ApplyResources(this.labelUserValue, "labelUserValue");
            this.labelUserValue.Name = "labelUserValue";
            // 
            // labelUser
            // 
            resources.ApplyResources(this.labelUser, "labelUser");
            this.labelUser.Name = "labelUser";
            // 
            // tabPageLicenseAgreement
            // 
            this.tabPageLicenseAgreement.Controls.Add(this.comboBoxLicenseAgreement);
            this.tabPageLicenseAgreement.Controls.Add(this.webBrowserCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.webBrowserLicenseAgreement);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPageSetupCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPageSetupLicenseAgreement);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPrintPreviewCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPrintPreviewLicenseAgreement);
            this.tabPageLicenseAgreement.Controls.Add(this.comboBoxCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPrintCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonPrintLicenseAgreement);
            this.tabPageLicenseAgreement.Controls.Add(this.buttonRegisterProduct);
            this.tabPageLicenseAgreement.Controls.Add(this.labelCountrySpecific);
            this.tabPageLicenseAgreement.Controls.Add(this.labelLicenseAgreement);
            resources.ApplyResources(this.tabPageLicenseAgreement, "tabPageLicenseAgreement");
            this.tabPageLicenseAgreement.Name = "tabPageLicenseAgreement";
            this.tabPageLicenseAgreement.UseVisualStyleBackColor = true;
            // 
            // comboBoxLicenseAgreement
            // 
            this.comboBoxLicenseAgreement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLicenseAgreement.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLicenseAgreement, "comboBoxLicenseAgreement");
            this.comboBoxLicenseAgreement.Name = "comboBoxLicenseAgreement";
            this.comboBoxLicenseAgreement.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseAgreement_SelectedIndexChanged);
            // 
            // webBrowserCountrySpecific
            // 
            this.webBrowserCountrySpecific.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webBrowserCountrySpecific, "webBrowserCountrySpecific");
            this.webBrowserCountrySpecific.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserCountrySpecific.Name = "webBrowserCountrySpecific";
            this.webBrowserCountrySpecific.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserCountrySpecific_DocumentCompleted);
            // 
            // webBrowserLicenseAgreement
            // 
            this.webBrowserLicenseAgreement.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webBrowserLicenseAgreement, "webBrowserLicenseAgreement");
            this.webBrowserLicenseAgreement.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserLicenseAgreement.Name = "webBrowserLicenseAgreement";
            // 
            // buttonPageSetupCountrySpecific
            // 
            resources.ApplyResources(this.buttonPageSetupCountrySpecific, "buttonPageSetupCountrySpecific");
            this.buttonPageSetupCountrySpecific.Name = "buttonPageSetupCountrySpecific";
            this.buttonPageSetupCountrySpecific.UseVisualStyleBackColor = true;
            this.buttonPageSetupCountrySpecific.Click += new System.EventHandler(this.buttonPageSetupCountrySpecific_Click);
            // 
            // buttonPageSetupLicenseAgreement
            // 
            resources.ApplyResources(this.buttonPageSetupLicenseAgreement, "buttonPageSetupLicenseAgreement");
            this.buttonPageSetupLicenseAgreement.Name = "buttonPageSetupLicenseAgreement";
            this.buttonPageSetupLicenseAgreement.UseVisualStyleBackColor = true;
            this.buttonPageSetupLicenseAgreement.Click += new System.EventHandler(this.buttonPageSetupLicenseAgreement_Click);
            // 
            // buttonPrintPreviewCountrySpecific
            // 
            resources.ApplyResources(this.buttonPrintPreviewCountrySpecific, "buttonPrintPreviewCountrySpecific");
            this.buttonPrintPreviewCountrySpecific.Name = "buttonPrintPreviewCountrySpecific";
            this.buttonPrintPreviewCountrySpecific.UseVisualStyleBackColor = true;
            this.buttonPrintPreviewCountrySpecific.Click += new System.EventHandler(this.buttonPrintPreviewCountrySpecific_Click);
            // 
            // buttonPrintPreviewLicenseAgreement
            // 
            resources.ApplyResources(this.buttonPrintPreviewLicenseAgreement, "buttonPrintPreviewLicenseAgreement");
            this.buttonPrintPreviewLicenseAgreement.Name = "buttonPrintPreviewLicenseAgreement";
            this.buttonPrintPreviewLicenseAgreement.UseVisualStyleBackColor = true;
            this.buttonPrintPreviewLicenseAgreement.Click += new System.EventHandler(this.buttonPrintPreviewLicenseAgreement_Click);
            // 
            // comboBoxCountrySpecific
            // 
            this.comboBoxCountrySpecific.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCountrySpecific.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCountrySpecific, "comboBoxCountrySpecific");
            this.comboBoxCountrySpecific.Name = "comboBoxCountrySpecific";
            this.comboBoxCountrySpecific.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountrySpecific_SelectedIndexChanged);
            // 
            // buttonPrintCountrySpecific
            // 
            resources.ApplyResources(this.buttonPrintCountrySpecific, "buttonPrintCountrySpecific");
            this.buttonPrintCountrySpecific.Name = "buttonPrintCountrySpecific";
            this.buttonPrintCountrySpecific.UseVisualStyleBackColor = true;
            this.buttonPrintCountrySpecific.Click += new System.EventHandler(this.buttonPrintCountrySpecific_Click);
            // 
            // buttonPrintLicenseAgreement
            // 
            resources.ApplyResources(this.buttonPrintLicenseAgreement, "buttonPrintLicenseAgreement");
            this.buttonPrintLicenseAgreement.Name = "buttonPrintLicenseAgreement";
            this.buttonPrintLicenseAgreement.UseVisualStyleBackColor = true;
            this.buttonPrintLicenseAgreement.Click += new System.EventHandler(this.buttonPrintLicenseAgreement_Click);
            // 
            // buttonRegisterProduct
            // 
            resources.ApplyResources(this.buttonRegisterProduct, "buttonRegisterProduct");
            this.buttonRegisterProduct.Name = "buttonRegisterProduct";
            this.buttonRegisterProduct.UseVisualStyleBackColor = true;
            this.buttonRegisterProduct.Click += new System.EventHandler(this.buttonRegisterProduct_Click);
            // 
            // labelCountrySpecific
            // 
            resources.ApplyResources(this.labelCountrySpecific, "labelCountrySpecific");
            this.labelCountrySpecific.Name = "labelCountrySpecific";
            // 
            // labelLicenseAgreement
            // 
            resources.ApplyResources(this.labelLicenseAgreement, "labelLicenseAgreement");
            this.labelLicenseAgreement.Name = "labelLicenseAgreement";
            // 
            // tabPageTechnicalInfo
            // 
            this.tabPageTechnicalInfo.Controls.Add(this.labelTechnicalInfoVersion);
            this.tabPageTechnicalInfo.Controls.Add(this.listViewTechnicalInfo);
            this.tabPageTechnicalInfo.Controls.Add(this.labelTechnicalInfo);
            this.tabPageTechnicalInfo.Controls.Add(this.buttonSystemInfo);
            resources.ApplyResources(this.tabPageTechnicalInfo, "tabPageTechnicalInfo");
            this.tabPageTechnicalInfo.Name = "tabPageTechnicalInfo";
            this.tabPageTechnicalInfo.UseVisualStyleBackColor = true;
            // 
            // labelTechnicalInfoVersion
            // 
            resources.ApplyResources(this.labelTechnicalInfoVersion, "labelTechnicalInfoVersion");
            this.labelTechnicalInfoVersion.Name = "labelTechnicalInfoVersion";
            // 
            // listViewTechnicalInfo
            // 
            resources.ApplyResources(this.listViewTechnicalInfo, "listViewTechnicalInfo");
            this.listViewTechnicalInfo.BackColor = System.Drawing.Color.White;
            this.listViewTechnicalInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTechnicalInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewTechnicalInfo.FullRowSelect = true;
            this.listViewTechnicalInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTechnicalInfo.Name = "listViewTechnicalInfo";
            this.listViewTechnicalInfo.UseCompatibleStateImageBehavior = false;
            this.listViewTechnicalInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Name = "columnHeader";
            resources.ApplyResources(this.columnHeader, "columnHeader");
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // labelTechnicalInfo
            // 
            resources.ApplyResources(this.labelTechnicalInfo, "labelTechnicalInfo");
            this.labelTechnicalInfo.Name = "labelTechnicalInfo";
            // 
            // buttonSystemInfo
            // 
            resources.ApplyResources(this.buttonSystemInfo, "buttonSystemInfo");
            this.buttonSystemInfo.Name = "buttonSystemInfo";
            this.buttonSystemInfo.UseVisualStyleBackColor = true;
            this.buttonSystemInfo.Click += new System.EventHandler(this.buttonSystemInfo_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AboutBox.Properties.Resources.logoaboutbox;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // AboutBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControlAboutBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutBox_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.AboutBox_HelpButtonClicked);
            this.tabControlAboutBox.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneral)).EndInit();
            this.tabPageLicense.ResumeLayout(false);
            this.tabPageLicense.PerformLayout();
            this.tabPageLicenseAgreement.ResumeLayout(false);
            this.tabPageLicenseAgreement.PerformLayout();
            this.tabPageTechnicalInfo.ResumeLayout(false);
            this.tabPageTechnicalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageLicense;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.LinkLabel linkLabelZallanexElectric;
        private System.Windows.Forms.TabPage tabPageLicenseAgreement;
        private System.Windows.Forms.TabPage tabPageTechnicalInfo;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelLicenseAgreement;
        private System.Windows.Forms.Label labelCountrySpecific;
        private System.Windows.Forms.Button buttonRegisterProduct;
        private System.Windows.Forms.Button buttonSystemInfo;
        private System.Windows.Forms.Label labelTechnicalInfo;
        private System.Windows.Forms.ListView listViewTechnicalInfo;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labelUserValue;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelCompanyValue;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.Label labelSerialNumberValue;
        private System.Windows.Forms.Label labelOptionsInstalled;
        private System.Windows.Forms.Label labelPartNumberValue;
        private System.Windows.Forms.Label labelPartNumber;
        private System.Windows.Forms.ListBox listBoxOptionsInstalledValue;
        private System.Windows.Forms.Label labelLicenseType;
        private System.Windows.Forms.Label labelLicenseStateValue;
        private System.Windows.Forms.Label labelLicenseState;
        private System.Windows.Forms.Label labelLicenseTypeValue;
        private System.Windows.Forms.Button buttonPrintLicenseAgreement;
        private System.Windows.Forms.Button buttonPrintCountrySpecific;
        private System.Windows.Forms.ComboBox comboBoxCountrySpecific;
        private System.Windows.Forms.Button buttonPrintPreviewLicenseAgreement;
        private System.Windows.Forms.Button buttonPrintPreviewCountrySpecific;
        private System.Windows.Forms.Button buttonPageSetupLicenseAgreement;
        private System.Windows.Forms.Button buttonPageSetupCountrySpecific;
        private System.Windows.Forms.Label labelCopyrightPortions;
        private System.Windows.Forms.WebBrowser webBrowserLicenseAgreement;
        private System.Windows.Forms.WebBrowser webBrowserCountrySpecific;
        private System.Windows.Forms.PictureBox pictureBoxGeneral;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBoxLicenseAgreement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTechnicalInfoVersion;
        private System.Windows.Forms.WebBrowser webBrowserCopyrightExt;
        public System.Windows.Forms.TabControl tabControlAboutBox;

    }
}
