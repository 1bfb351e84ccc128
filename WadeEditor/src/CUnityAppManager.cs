/*
 * Lets the user pick a station of the project and a target file, then creates a new application
 * file for that station, or adds the station's application to an existing .stu file or an imported
 * .xef file. The file dialogs, the path text box and the station list all feed m_UAppOption and
 * the Start button's enabled state, and the Start handler dispatches on that option. Changing the
 * text box raises textBox1_Changed, which can rewrite the path and change the option, so the
 * handlers that assign the path re-check state afterwards. The chosen option and paths are kept in
 * application settings, so the next load can restore the last target. Each file operation opens
 * the application through CUnityApp, adds the station's application, saves under a name built by
 * CUtils.WEMMakeRtuFilename and closes the application again in a finally block.
 */
#region Using directives

using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using UnityProServer;

#endregion

namespace WadeEditor
{
    public class CUnityAppManager : Form
    {
        /// <summary>
        /// Values are stored as an int in Settings.UAppOption and cast back on load, so renumbering
        /// or reordering them changes what a stored setting means; 0 is the state with no runnable
        /// action.
        /// </summary>
        public enum UAppOptions
        {
            Undefined = 0,
            CreateNew,
            OpenStaFile,
            OpenStuFile,
            OpenXefFile,
        };

        #region Private Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labOpenUApp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOpenUApp;
        private System.Windows.Forms.Button btnCreateUApp;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labUProject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label labStations;
        private System.Windows.Forms.ComboBox cboxStations;
        private System.Windows.Forms.Button btnUAppImport;
        private System.Windows.Forms.Label labUAppImport;
        private System.Windows.Forms.CheckBox chkBoxBatchMode;

        /// <summary>
        /// Project whose station list fills the combo box and whose station data is added to each
        /// application file.
        /// </summary>
        private CProject m_Project;
        /// <summary>
        /// Action the Start button will run; set by the dialogs, the text-box handler and the form
        /// load, and reset to Undefined whenever the Start button ends up disabled.
        /// </summary>
        private UAppOptions m_UAppOption;

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CUnityAppManager));
            this.labOpenUApp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpenUApp = new System.Windows.Forms.Button();
            this.btnCreateUApp = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labUProject = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.labStations = new System.Windows.Forms.Label();
            this.cboxStations = new System.Windows.Forms.ComboBox();
            this.btnUAppImport = new System.Windows.Forms.Button();
            this.labUAppImport = new System.Windows.Forms.Label();
            this.chkBoxBatchMode = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labOpenUApp
            // 
            this.labOpenUApp.AccessibleDescription = null;
            this.labOpenUApp.AccessibleName = null;
            resources.ApplyResources(this.labOpenUApp, "labOpenUApp");
            this.labOpenUApp.Font = null;
            this.labOpenUApp.Name = "labOpenUApp";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // btnOpenUApp
            // 
            this.btnOpenUApp.AccessibleDescription = null;
            this.btnOpenUApp.AccessibleName = null;
            resources.ApplyResources(this.btnOpenUApp, "btnOpenUApp");
            this.btnOpenUApp.BackgroundImage = null;
            this.btnOpenUApp.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnOpenUApp.FlatAppearance.BorderSize = 0;
            this.btnOpenUApp.Font = null;
            this.btnOpenUApp.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnOpenUApp.Name = "btnOpenUApp";
            this.btnOpenUApp.UseVisualStyleBackColor = true;
            this.btnOpenUApp.Click += new System.EventHandler(this.btnOpenUApp_Click);
            // 
            // btnCreateUApp
            // 
            this.btnCreateUApp.AccessibleDescription = null;
            this.btnCreateUApp.AccessibleName = null;
            resources.ApplyResources(this.btnCreateUApp, "btnCreateUApp");
            this.btnCreateUApp.BackgroundImage = null;
            this.btnCreateUApp.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCreateUApp.FlatAppearance.BorderSize = 0;
            this.btnCreateUApp.Font = null;
            this.btnCreateUApp.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnCreateUApp.Name = "btnCreateUApp";
            this.btnCreateUApp.UseVisualStyleBackColor = true;
            this.btnCreateUApp.Click += new System.EventHandler(this.btnCreateUApp_Click);
            // 
            // textBox1
            // 
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackgroundImage = null;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_Changed);
            // 
            // labUProject
            // 
            this.labUProject.AccessibleDescription = null;
            this.labUProject.AccessibleName = null;
            resources.ApplyResources(this.labUProject, "labUProject");
            this.labUProject.Font = null;
            this.labUProject.Name = "labUProject";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnQuit);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btnStart
            // 
            this.btnStart.AccessibleDescription = null;
            this.btnStart.AccessibleName = null;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.BackgroundImage = null;
            this.btnStart.Font = null;
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.AccessibleDescription = null;
            this.btnQuit.AccessibleName = null;
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.BackgroundImage = null;
            this.btnQuit.Font = null;
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            // 
            // labStations
            // 
            this.labStations.AccessibleDescription = null;
            this.labStations.AccessibleName = null;
            resources.ApplyResources(this.labStations, "labStations");
            this.labStations.Font = null;
            this.labStations.Name = "labStations";
            // 
            // cboxStations
            // 
            this.cboxStations.AccessibleDescription = null;
            this.cboxStations.AccessibleName = null;
            resources.ApplyResources(this.cboxStations, "cboxStations");
            this.cboxStations.BackgroundImage = null;
            this.cboxStations.Font = null;
            this.cboxStations.FormattingEnabled = true;
            this.cboxStations.Name = "cboxStations";
            this.cboxStations.SelectedValueChanged += new System.EventHandler(this.cboxStationsSelectedValueChanged);
            // 
            // btnUAppImport
            // 
            this.btnUAppImport.AccessibleDescription = null;
            this.btnUAppImport.AccessibleName = null;
            resources.ApplyResources(this.btnUAppImport, "btnUAppImport");
            this.btnUAppImport.BackgroundImage = null;
            this.btnUAppImport.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnUAppImport.FlatAppearance.BorderSize = 0;
            this.btnUAppImport.Font = null;
            this.btnUAppImport.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnUAppImport.Name = "btnUAppImport";
            this.btnUAppImport.UseVisualStyleBackColor = true;
            this.btnUAppImport.Click += new System.EventHandler(this.btnUAppImport_Click);
            // 
            // labUAppImport
            // 
            this.labUAppImport.AccessibleDescription = null;
            this.labUAppImport.AccessibleName = null;
            resources.ApplyResources(this.labUAppImport, "labUAppImport");
            this.labUAppImport.Font = null;
            this.labUAppImport.Name = "labUAppImport";
            // 
            // chkBoxBatchMode
            // 
            this.chkBoxBatchMode.AccessibleDescription = null;
            this.chkBoxBatchMode.AccessibleName = null;
            resources.ApplyResources(this.chkBoxBatchMode, "chkBoxBatchMode");
            this.chkBoxBatchMode.BackgroundImage = null;
            this.chkBoxBatchMode.Font = null;
            this.chkBoxBatchMode.Name = "chkBoxBatchMode";
            this.chkBoxBatchMode.UseVisualStyleBackColor = true;
            this.chkBoxBatchMode.Click += new System.EventHandler(this.chkBoxBatchProcessing_Click);
            // 
            // CUnityAppManager
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.chkBoxBatchMode);
            this.Controls.Add(this.btnUAppImport);
            this.Controls.Add(this.labUAppImport);
            this.Controls.Add(this.cboxStations);
            this.Controls.Add(this.labStations);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labUProject);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnCreateUApp);
            this.Controls.Add(this.btnOpenUApp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labOpenUApp);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CUnityAppManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.WEMFormLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WEMFormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region  Class constructor(s)

        public CUnityAppManager(CProject projData)
        {
            m_Project = projData;
            // Only a placeholder until the form loads, because WEMFormLoad overwrites it from the
            // saved setting.
            m_UAppOption = UAppOptions.CreateNew;

            // auto generated dummy
            // (required for WinForms Designer support)
            InitializeComponent();

            // Topic id "10" is the same one btnHelp_Click passes to Help.ShowHelp.
            CUtils.WEMSetHelpProvider("10", this);
        }

        #endregion

        #region Private/internal methods

        /**
         * check Unity-App to be CPU family compliant
         */
        public bool WEMCpuFamilyMismatching(CpuFamily cpuFound, CpuFamily cpuExpected)
        {
            // Warns and returns true when the two families differ; callers abort their update on
            // true, so a warning shown here means nothing was written.
            bool bMismatch = (cpuFound != cpuExpected);
            if (bMismatch)
            {
                String strMsg = CMain.WEMGetString("Cpu_families_mismatching");
                MessageBox.Show(strMsg, CMain.WEMGetString("Unity_import"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return bMismatch;
        }

        private void WEMCreateNewUApp(string sStationName, string sFile)
        {
            CUnityApp unityApp = new CUnityApp();
            // Without an available server broker the method does nothing and shows no message.
            if (unityApp.WEPPServerBrokerAvailable)
            {
                try
                {
                    #region Wait a sec

                    // The station is looked up by the name shown in the combo box, so the combo
                    // text must match a station name of the project.
                    CStation station = m_Project.WEMGetStationData(sStationName);

                    CUtils.WEMStartLengthyOperation();
                    btnStart.Enabled = false;

                    #endregion

                    #region Project description text

                    String sUProjectName;
                    String sUProjectVersion = "02.00";
                    
                    CStation.CDeviceConfig devCfg = station.WEPDeviceConfigValue;
                    
                    // The CPU family picks a fixed project name and version; only M340 lowers the
                    // version to "01.00", and any other family leaves the name null, which skips
                    // creation silently.
                    switch ((CpuFamily)devCfg.WEPCpuIndex)
                    {
                        case CpuFamily.EN_M340:
                            sUProjectName = "BMX P34 2020";
                            sUProjectVersion = "01.00";
                            break;
                        case CpuFamily.EN_Premium:
                            sUProjectName = "TSX P57 5634M";
                            break;
                        case CpuFamily.EN_Quantum:
                            sUProjectName = "140 CPU 651 60";
                            break;
                        default:
                            sUProjectName = null;
                            break;
                    }

                    #endregion

                    if (sUProjectName != null)
                    {
                        #region Create Unity-Pro app

                        String sUProjectFamily = CMain.WEMGetString("Unknown");
                        // The family string passed here is the localized "Unknown" text, not
                        // derived from the station.
                        unityApp.WEMCreateUProApp(sUProjectFamily, sUProjectName, sUProjectVersion, sFile);

                        unityApp.WEMAddWadeApp(station);

                        // The file is saved under the name from WEMMakeRtuFilename, and the text
                        // box is then set to that saved name.
                        sFile = CUtils.WEMMakeRtuFilename(sFile);
                        unityApp.WEMUAppSaveAs(sFile);

                        unityApp.WEMCloseProject();
                        CUtils.WEMOutputMessage(String.Format(CMain.WEMGetString("File_successfully_created"), Path.GetFileName(sFile)));
                        // Setting the text raises textBox1_Changed, which re-evaluates the option
                        // and Start button for the saved file.
                        textBox1.Text = sFile;

                        #endregion
                    }

                }
                catch (Exception ex)
                {
                    // The error text is written to the output before the exception is rethrown to
                    // the calling handler.
                    string exMsg = CExceptionHandler.WEMGetExceptionMessages(ex);
                    CUtils.WEMOutputMessage(exMsg);
                    throw ex;
                }
                finally
                {
                    // Runs on success, failure and the early exits of the sibling methods, so the
                    // server application is always closed and the Start button re-enabled.
                    if (null != unityApp)
                    {
                        unityApp.WEMCloseApp();
                        unityApp = null;
                    }
                    System.GC.Collect();

                    CUtils.WEMStopLengthyOperation();
                    btnStart.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Adds the station's application to an imported .xef file; the steps mirror WEMExtendUStu
        /// but the result is exported instead of saved.
        /// </summary>
        private void WEMExtendUXef(string sStationName, string sFile)
        {
            CUnityApp unityApp = new CUnityApp();
            if (unityApp.WEPPServerBrokerAvailable)
            {
                try
                {
                    #region Wait a sec

                    CStation station = m_Project.WEMGetStationData(sStationName);

                    CUtils.WEMStartLengthyOperation();
                    btnStart.Enabled = false;

                    #endregion

                    // Compares the family stored in the file with the station's configured CPU; on
                    // a mismatch the return still passes through finally, which closes the server
                    // application and re-enables Start.
                    if (WEMCpuFamilyMismatching(unityApp.WEMGetCpuFamily(sFile), ((CpuFamily)station.WEPDeviceConfigValue.WEPCpuIndex)))
                    {
                        return;
                    }

                    // The file is opened read-write so the station's application can be added to
                    // it.
                    unityApp.WEMOpenUProXef(CUnityApp.WriteAccessToken.ReadWrite, sFile);

                    unityApp.WEMAddWadeApp(station);

                    sFile = CUtils.WEMMakeRtuFilename(sFile);
                    // Imported applications are written back in XEF format, whole: DFBs, DDTs, SR
                    // sections and the configuration; .stu files use WEMUAppSaveAs instead.
                    unityApp.WEMUAppExport(sFile, epsrExportOption.psrExportWithDfb | epsrExportOption.psrExportWithDdt | epsrExportOption.psrExportWithSr | epsrExportOption.psrExportWithConf);

                    unityApp.WEMCloseProject();

                    string strMsg = String.Format(CMain.WEMGetString("File_successfully_updated"), Path.GetFileName(sFile));
                    CUtils.WEMOutputMessage(strMsg);
                    textBox1.Text = sFile;

                }
                catch (Exception ex)
                {
                    string exMsg = CExceptionHandler.WEMGetExceptionMessages(ex);
                    CUtils.WEMOutputMessage(exMsg);
                    throw ex;
                }
                finally
                {
                    if (null != unityApp)
                    {
                        unityApp.WEMCloseApp();
                        unityApp = null;
                    }
                    System.GC.Collect();

                    CUtils.WEMStopLengthyOperation();
                    btnStart.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Adds the station's application to an existing .stu file, after the same CPU-family check
        /// as the import path.
        /// </summary>
        private void WEMExtendUStu(string sStationName, string sFile)
        {
            CUnityApp unityApp = new CUnityApp();
            if (unityApp.WEPPServerBrokerAvailable)
            {
                try
                {
                    #region Wait a sec

                    CStation station = m_Project.WEMGetStationData(sStationName);

                    CUtils.WEMStartLengthyOperation();
                    btnStart.Enabled = false;

                    #endregion

                    if (WEMCpuFamilyMismatching(unityApp.WEMGetCpuFamily(sFile), ((CpuFamily)station.WEPDeviceConfigValue.WEPCpuIndex)))
                    {
                        return;
                    }

                    unityApp.WEMOpenUProStu(CUnityApp.WriteAccessToken.ReadWrite, sFile);

                    unityApp.WEMAddWadeApp(station);

                    sFile = CUtils.WEMMakeRtuFilename(sFile);
                    // The extended project is saved under the derived name, not written back over
                    // the opened file, unless the two names are equal.
                    unityApp.WEMUAppSaveAs(sFile);

                    unityApp.WEMCloseProject();

                    String strMsg = String.Format(CMain.WEMGetString("File_successfully_written"), Path.GetFileName(sFile));
                    CUtils.WEMOutputMessage(strMsg);
                    textBox1.Text = sFile;

                }
                catch (Exception ex)
                {
                    string exMsg = CExceptionHandler.WEMGetExceptionMessages(ex);
                    CUtils.WEMOutputMessage(exMsg);
                    throw ex;
                }
                finally
                {
                    if (null != unityApp)
                    {
                        unityApp.WEMCloseApp();
                        unityApp = null;
                    }
                    System.GC.Collect();

                    CUtils.WEMStopLengthyOperation();
                    btnStart.Enabled = true;
                }
            }
        }

        #endregion

        #region Private event handling methods

        /// <summary>
        /// create or update App file
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The option is persisted before dispatch, so WEMFormLoad restores it even if the
            // operation below throws.
            WadeEditor.Properties.Settings.Default.UAppOption = (int) m_UAppOption;
            switch (m_UAppOption)
            {
                // create new UA
                case UAppOptions.CreateNew:
                    WEMCreateNewUApp(cboxStations.Text, textBox1.Text);
                    break;

                // check and update existing UA
                case UAppOptions.OpenStuFile:
                    // A .stu target that does not exist yet is created from scratch, as
                    // btnCreateUApp sets OpenStuFile for a file it has only named.
                    if (File.Exists(textBox1.Text))
                    {
                        WEMExtendUStu(cboxStations.Text, textBox1.Text);
                    }
                    else
                    {
                        WEMCreateNewUApp(cboxStations.Text, textBox1.Text);
                    }
                    break;

                // update imported UA
                case UAppOptions.OpenXefFile:
                    // Import only runs on an existing file; Undefined and OpenStaFile have no
                    // case, so Start does nothing for them.
                    if (File.Exists(textBox1.Text))
                    {
                        WEMExtendUXef(cboxStations.Text, textBox1.Text);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the open dialog and returns true when a file was picked and, if needed, the user
        /// accepted replacing the derived target.
        /// </summary>
        private bool FileOpened()
        {
            #region open file dialog

            bool bAccept = true;

            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Multiselect = false;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning the name raises textBox1_Changed, which for .stu and .xef may rewrite
                // the text through CUtils.WEMMakeRtuFilename.
                textBox1.Text = openFileDialog1.FileName;
                // A differing text therefore means the target is a derived file next to the picked
                // one; only then is an existing target offered for replacement.
                if (!textBox1.Text.Equals(openFileDialog1.FileName, StringComparison.OrdinalIgnoreCase))
                {
                    if (File.Exists(textBox1.Text))
                    {
                        #region file already exists!

                        String strMessage = String.Format("{0}: {1}", CMain.WEMGetString("Replace_existing_file"), Path.GetFileName(textBox1.Text));

                        switch (MessageBox.Show(strMessage, CMain.WEMGetString("Preparing_Unity_Pro_application"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            case DialogResult.Yes:
                                {
                                    btnStart.Enabled = true;
                                    // Yes deletes the existing derived file, so the caller can
                                    // copy the picked file over to that name.
                                    File.Delete(textBox1.Text);
                                }
                                break;

                            case DialogResult.No:
                                {
                                    // No keeps the existing file, disables Start and reports that
                                    // nothing was accepted.
                                    btnStart.Enabled = false;
                                    return false;
                                }

                            case DialogResult.Cancel:
                                {
                                    return false;
                                }
                        }

                        #endregion
                    }
                }

                // The target's folder becomes the starting folder for later dialogs.
                Properties.Settings.Default.UAppFolder = Path.GetDirectoryName(textBox1.Text);
                // The short sleep and message pump let the form repaint the new path before the
                // caller continues.
                Thread.Sleep(250);
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                // A cancelled dialog picks no file.
                bAccept = false;
            }
            return bAccept;

            #endregion
        }

        private void btnOpenUApp_Click(object sender, EventArgs e)
        {
            #region open file dialog

            // Starts in the last used folder and uses the localized .stu filter text.
            openFileDialog1.InitialDirectory = Properties.Settings.Default.UAppFolder;
            openFileDialog1.Filter = CMain.WEMGetString("Unity_Pro_applacation_STU");

            if (FileOpened())
            {
                Properties.Settings.Default.StuFileName = textBox1.Text;

                // Only a .stu target enables Start here; any other extension disables it without
                // changing the option.
                if (Path.GetExtension(textBox1.Text).ToLower().Equals(".stu"))
                {
                    m_UAppOption = UAppOptions.OpenStuFile;
                    btnStart.Enabled = true;

                    // When the derived target is missing but the picked file exists, the picked
                    // file is copied to the derived name, so the later update works on the copy.
                    if (!File.Exists(textBox1.Text) && File.Exists(openFileDialog1.FileName))
                    {
                        File.Copy(openFileDialog1.FileName, textBox1.Text);
                    }
                }
                else
                {
                    btnStart.Enabled = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Names a new file folder\station.rtu.stu in the chosen folder; e.g. folder C:\apps and
        /// station P1 give C:\apps\P1.rtu.stu.
        /// </summary>
        private void btnCreateUApp_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from the saved StuFileName setting.
            folderBrowserDialog.SelectedPath = Properties.Settings.Default.StuFileName;
            folderBrowserDialog.ShowNewFolderButton = true;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Assigning the path raises textBox1_Changed first, so the existence check below
                // overrides the Start state it set.
                textBox1.Text = folderBrowserDialog.SelectedPath + "\\" + cboxStations.Text + ".rtu.stu";
                Properties.Settings.Default.UAppFolder = Path.GetDirectoryName(textBox1.Text);

                #region check existance

                if (!File.Exists(textBox1.Text))
                {
                    btnStart.Enabled = true;
                }
                else
                {
                    btnStart.Enabled = false;
                    String strMessage = String.Format(CMain.WEMGetString("File_exists"), Path.GetFileName(textBox1.Text));

                    // Yes deletes the existing file so it can be created again; No leaves Start
                    // disabled.
                    switch (MessageBox.Show(strMessage, CMain.WEMGetString("Preparing_Unity_Pro_application"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            {
                                btnStart.Enabled = true;
                                File.Delete(textBox1.Text);
                            }
                            break;
                    }
                }
                #endregion

                // An enabled Start means the file does not exist now, and btnStart_Click turns
                // OpenStuFile with a missing file into a new creation.
                if (btnStart.Enabled)
                {
                    m_UAppOption = UAppOptions.OpenStuFile;

                    Thread.Sleep(250);
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    m_UAppOption = UAppOptions.Undefined;
                }
                Properties.Settings.Default.StuFileName = textBox1.Text;
            }
        }

        private void btnUAppImport_Click(object sender, EventArgs e)
        {
            #region open file dialog

            // The dialog is seeded from the saved .xef path.
            openFileDialog1.InitialDirectory = Properties.Settings.Default.XefFileName;
            openFileDialog1.Filter = CMain.WEMGetString("Unity_Pro_application_import");

            if (FileOpened())
            {
                m_UAppOption = UAppOptions.OpenXefFile;

                // Same copy rule as the .stu case: the picked file is duplicated under the derived
                // name when that name is still free.
                if (!File.Exists(textBox1.Text) && File.Exists(openFileDialog1.FileName))
                {
                    File.Copy(openFileDialog1.FileName, textBox1.Text);
                }
                // Start depends on the picked file, not on the derived copy.
                btnStart.Enabled = File.Exists(openFileDialog1.FileName);
            }

            #endregion

            // Also runs when the dialog was cancelled, so a cancel leaves the option Undefined if
            // Start was disabled, and the current text is saved as the .xef path either way.
            if (!btnStart.Enabled)
            {
                m_UAppOption = UAppOptions.Undefined;
            }
            Properties.Settings.Default.XefFileName = textBox1.Text;
        }

        private void WEMFormLoad(object sender, EventArgs e)
        {
            // Station names fill the combo box in project order.
            foreach (CStation station in m_Project.WEPStationsList)
            {
                cboxStations.Items.Add(station.WEPStationName);
            }
            // Needs at least one station, since setting index 0 on an empty list throws; the
            // selection change also runs cboxStationsSelectedValueChanged.
            cboxStations.SelectedIndex = 0;

            // Restores the last option; its path assignment raises textBox1_Changed, which may
            // change the option and Start again before the check below.
            m_UAppOption = (UAppOptions)Properties.Settings.Default.UAppOption;
            if (m_UAppOption == UAppOptions.OpenStuFile)
            {
                textBox1.Text = WadeEditor.Properties.Settings.Default.StuFileName;
            }
            else
                if (m_UAppOption == UAppOptions.OpenXefFile)
                {
                    textBox1.Text = WadeEditor.Properties.Settings.Default.XefFileName;
                }

            // A restored path that no longer exists falls back to the saved folder, with the
            // option cleared and Start disabled.
            if (File.Exists(textBox1.Text))
            {
                btnStart.Enabled = true;
            }
            else
            {
                textBox1.Text = WadeEditor.Properties.Settings.Default.UAppFolder;
                m_UAppOption = UAppOptions.Undefined;
                btnStart.Enabled = false;
            }
        }

        private void WEMFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Forces a collection when the form closes, as the file operations do after releasing
            // the server application.
            System.GC.Collect();
        }

        /// <summary>
        /// The form has no control box, so this button is its close action.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches the path to the selected station's .stu in the same folder; e.g.
        /// C:\apps\A.rtu.stu with station B becomes C:\apps\B.stu if that exists, otherwise the
        /// text is cleared.
        /// </summary>
        private void cboxStationsSelectedValueChanged(object sender, EventArgs e)
        {
            String strPath = textBox1.Text;
            // An empty path or a missing folder leaves the text unchanged.
            if (strPath.Length > 0 && Directory.Exists(Path.GetDirectoryName(strPath)))
            {
                strPath = Path.GetDirectoryName(strPath) + "\\" + cboxStations.Text + ".stu";
                textBox1.Text = File.Exists(strPath) ? strPath : "";
            }
        }

        private void chkBoxBatchProcessing_Click(object sender, EventArgs e)
        {
            // Unchecking does nothing; the checkbox acts as a one-shot trigger and is reset below.
            if (!chkBoxBatchMode.Checked)
                return;

            String strPath;
            #region get path of current file

            if (textBox1.Text.Length > 0)
            {
                strPath = Path.GetDirectoryName(textBox1.Text);
            }
            else
            {
                strPath = Path.GetTempPath();
            }

            #endregion
            folderBrowserDialog.SelectedPath = WadeEditor.Properties.Settings.Default.UAppFolder;

            // One new file is created per station in the chosen folder, in project order.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                strPath = folderBrowserDialog.SelectedPath;

                String sFile;
                foreach (CStation station in m_Project.WEPStationsList)
                {
                    sFile = strPath + "\\" + station.WEPStationName + ".stu";
                    // Combo and text box show the station being processed; the sleep and message
                    // pump let that repaint before the blocking creation.
                    cboxStations.Text = station.WEPStationName;
                    textBox1.Text = CUtils.WEMMakeRtuFilename(sFile);

                    Thread.Sleep(250);
                    System.Windows.Forms.Application.DoEvents();

                    // An exception from one station is rethrown here, ending the loop before the
                    // checkbox is reset.
                    WEMCreateNewUApp(station.WEPStationName, textBox1.Text);
                }
            }

            // Resetting the check lets the next click start another batch.
            chkBoxBatchMode.CheckState = CheckState.Unchecked;
        }

        private void textBox1_Changed(object sender, EventArgs e)
        {
            // Re-evaluates the option and Start button from the path's extension; assigning
            // textBox1.Text inside this handler raises it again with the rewritten path.
            if (sender is TextBox)
            {
                string sPath = ((TextBox)sender).Text;
                string sExt = Path.GetExtension(sPath).ToLower();

                // Start is disabled first and only re-enabled by the .stu branch or by an existing
                // .sta; a .xef path leaves it disabled, so callers set it afterwards.
                btnStart.Enabled = false;
                if (sExt.Length > 0)
                {
                    #region File type identified

                    // A .stu path always enables Start: an existing file is extended, a missing
                    // one is created.
                    if (sExt.Equals(".stu"))
                    {
                        if (File.Exists(sPath))
                        {
                            m_UAppOption = UAppOptions.OpenStuFile;
                        }
                        else
                        {
                            m_UAppOption = UAppOptions.CreateNew;
                        }
                        btnStart.Enabled = true;

                        // The saved and displayed name is the derived one from WEMMakeRtuFilename,
                        // not the typed one.
                        sPath = CUtils.WEMMakeRtuFilename(sPath);
                        Properties.Settings.Default.StuFileName = sPath;
                        textBox1.Text = sPath;
                    }

                    if (sExt.Equals(".sta"))
                    {
                        Properties.Settings.Default.StuFileName = sPath;
                        if (File.Exists(sPath))
                        {
                            m_UAppOption = UAppOptions.OpenStaFile;
                            btnStart.Enabled = true;
                        }
                    }

                    if (sExt.Equals(".xef"))
                    {
                        String sFile = CUtils.WEMMakeRtuFilename(sPath);
                        m_UAppOption = UAppOptions.OpenXefFile;

                        // The text is only replaced when it differs ignoring case, so an unchanged
                        // name does not assign the text again.
                        if (!textBox1.Text.Equals(sFile, StringComparison.OrdinalIgnoreCase))
                        {
                            textBox1.Text = sFile;
                        }
                    }

                    #endregion
                }

                // The folder setting follows the path only when that file exists.
                if (File.Exists(sPath))
                {
                    Properties.Settings.Default.UAppFolder = Path.GetDirectoryName(sPath);
                }

            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string sHelpFile = CMain.WEMGetHelpProvider().HelpNamespace.ToString();
            HelpNavigator navigator = HelpNavigator.TopicId;
            // Opens help topic "10" in the help file of the shared help provider.
            Help.ShowHelp(this, sHelpFile, navigator, "10");
        }

        #endregion
    }
}
