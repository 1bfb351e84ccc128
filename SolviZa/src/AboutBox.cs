using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace SolviZa
{
    public partial class AboutBox : Form
    {
        #region Register Event & Delegate

        /// <summary>
        /// Parameterless callback type for the register notification; no data is passed, so
        /// subscribers must get any license details themselves.
        /// </summary>
        public delegate void RegisteredHandler();

        /// <summary>
        /// Raised through OnRegistered each time buttonRegisterProduct is clicked; the dialog does
        /// nothing else on that click.
        /// </summary>
        public event RegisteredHandler OnClickRegisterButton;

        /// <summary>
        /// The null check makes a click with no subscriber a no-op instead of a
        /// NullReferenceException.
        /// </summary>
        protected void OnRegistered()
        {
            if (OnClickRegisterButton != null)
            {
                this.OnClickRegisterButton();
            }
        }
        #endregion
        /// <summary>
        /// Maps each country-specific combo item text to a file path. Assigned only when InitData
        /// receives a non-empty dictionary; otherwise it stays null, and the lookup in
        /// comboBoxCountrySpecific_SelectedIndexChanged throws and is caught there.
        /// </summary>
        private Dictionary<string, string> EulaSpecificFilePath;
        /// <summary>
        /// Same mapping for the general agreement combo box, read by
        /// comboBoxLicenseAgreement_SelectedIndexChanged.
        /// </summary>
        private Dictionary<string, string> EulaGeneralFilePath;
        public string Title;

        #region AboutBox Constructor
        /// <summary>
        /// Only builds the controls and their resource values; the dialog shows designer defaults
        /// until InitData is called.
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();
        }
        #endregion

        #region AboutBox Data Initialisation
        /// <summary>
        /// This method enables the parent form to send the software version, logos, etc for the about box
        /// It could also have been written in About Box Load 
        /// However it was done in another method because developper may (may) be need to update data for the about box
        /// </summary>
        /// <param name="GeneralSoftwareName"> Software name</param>
        /// <param name="GeneralSoftwareVersion"> Software version</param>
        /// <param name="GeneralSoftwareImage"> Icon of the software </param>
        /// <param name="GeneralCopyrightValue"> Copyright line 1</param>
        /// <param name="GeneralCopyrightLine2Value"> Copyright line 2</param>
        /// <param name="GeneralUrlLinkValue"> URL link of the brand</param>
        /// <param name="GeneralBrandLabelLogo"> Logo 16mm, this logo has the size of  2cm</param>
        /// <param name="LicenseUserName"> Name of the user declared in te EULA</param>
        /// <param name="LicenseCompanyName"> Name of the company decalared in the EULA</param>
        /// <param name="LicenseSerialNumber"> License of the serial number</param>
        /// <param name="LicensePartNumber">Part number of the license</param>
        /// <param name="LicenseOptions"> Used in case of assembling options</param>
        /// <param name="LicenseState">Used to know the license status</param>
        /// <param name="LicenseType">Used to know the license type</param>
        /// <param name="EulaGeneralData">Used to store the general EULA</param>
        /// <param name="EulaSpecificData">Used to store the specific EULA</param>
        /// <param name="WizardButtonState">Was used to display the register button anymore</param>
       public void InitData(
             string GeneralSoftwareName,string GeneralSoftwareVersion,
             Image GeneralSoftwareImage, string GeneralCopyrightValue, string GeneralCopyrightLine2Value,
             string GeneralCopyrightExtFilename,
             string GeneralUrlLinkValue, Image GeneralBrandLabelLogo,
             string LicenseUserName, string LicenseCompanyName, string LicenseSerialNumber,string LicensePartNumber,
             ArrayList LicenseOptions,string LicenseState, string LicenseType,
             Dictionary<string, string> EulaGeneralData,Dictionary<string, string> EulaSpecificData,ButtonStatus WizardButtonState
            )
        {
            // The version is prefixed here for the General tab, while InitializeTabControlAboutBox
            // receives the raw value and adds its own prefix: "2.1" shows as "Version 2.1" on one
            // tab and "V 2.1" on the other.
            InitializeTabPageGeneral(GeneralSoftwareName, "Version " + GeneralSoftwareVersion, GeneralSoftwareImage, GeneralCopyrightValue,GeneralCopyrightLine2Value, GeneralCopyrightExtFilename,GeneralUrlLinkValue, GeneralBrandLabelLogo);
            InitializeTabPageLicense(LicenseUserName, LicenseCompanyName, LicenseSerialNumber, LicensePartNumber, LicenseOptions, LicenseState, LicenseType);
            // Setting the combo selections inside this call raises their SelectedIndexChanged
            // handlers, so the agreement files are read during InitData, not when the tab is
            // opened.
            InitializeTabPageLicenseAgreement(EulaGeneralData, EulaSpecificData, WizardButtonState);
            InitializeTabControlAboutBox(GeneralSoftwareName, GeneralSoftwareVersion);
        }
       #endregion

        #region AboutBox Data Update
        /// <summary>
        /// This method enables the parent form pick up the license user name 'Serial Number, 
        /// company name, part number, license state, license type and the use of buttonregister to be updated
        /// It could also have been written in About Box Load 
        /// However it was done in another method because developper may (may) be need to update data for the about box
        /// </summary>
        /// <param name="licenseUserName"> Name of the user declared in te EULA</param>
        /// <param name="licenseCompanyName"> Name of the company decalared in the EULA</param>
        /// <param name="licenseSerialNumber"> License of the serial number</param>
        /// <param name="licensePartNumber">Part number of the license</param>
        /// <param name="licenseState">Used to know the license status</param>
        /// <param name="licenseType">Used to know the license type</param>
       /// <param name="WizardButtonState">Was used to display the register button anymore</param>
        public void UpdateLicenseData(string licenseUserName,string licenseCompanyName,string licenseSerialNumber,string licensePartNumber,string licenseState,string licenseType, ButtonStatus WizardButtonState )
        {
            // Here null means keep the current text. Unlike InitializeTabPageLicense, nothing is
            // hidden, and a row hidden by InitData stays hidden even if a value now arrives.
            if (licenseUserName!=null)
            this.labelUserValue.Text = licenseUserName;

            if (licenseCompanyName!=null)
                this.labelCompanyValue.Text = licenseCompanyName;

            if (licenseSerialNumber != null)
                this.labelSerialNumberValue.Text = licenseSerialNumber;

            if (licensePartNumber != null)
                this.labelPartNumberValue.Text = licensePartNumber;

            if (licenseState != null)
                this.labelLicenseStateValue.Text = licenseState;

            if (licenseType != null)
                this.labelLicenseTypeValue.Text = licenseType;

            // Same mapping as in InitializeTabPageLicenseAgreement: ButtonEnable and ButtonVisible
            // both give a visible, enabled button, ButtonInvisible only hides it and leaves
            // Enabled as it was, and any other value leaves the button untouched.
            switch (WizardButtonState)
            {
                case ButtonStatus.ButtonEnable:
                    this.buttonRegisterProduct.Enabled = true;
                    this.buttonRegisterProduct.Visible = true;
                    break;
                case ButtonStatus.ButtonDisable:
                    this.buttonRegisterProduct.Enabled = false;
                    this.buttonRegisterProduct.Visible = true;
                    break;
                case ButtonStatus.ButtonInvisible:
                    this.buttonRegisterProduct.Visible = false;
                    break;
                case ButtonStatus.ButtonVisible:
                    this.buttonRegisterProduct.Enabled = true;
                    this.buttonRegisterProduct.Visible = true;
                    break;
            }
        }
        #endregion
        #region Tab Page Initialisation
        private void InitializeTabPageGeneral(string SoftwareName,string SoftwareVersion,Image SoftwareImage,string CopyrightValue, string CopyrightLine2Value,
            string GeneralCopyrightExtFilename,string UrlLink,Image BrandLabelImage)
        {

            // The caption is rebuilt from the "Title" resource on every call, so a second call
            // does not append the name twice; with a name it becomes the resource text, a space,
            // then the name.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox));
            this.Text = resources.GetString("Title");

            if (UrlLink != null)
                linkLabelZallanexElectric.Text = UrlLink;

            if (SoftwareName != null)
            {
                this.labelName.Text = SoftwareName;
                this.Text = this.Text + " " + SoftwareName;
            }
            if (SoftwareVersion != null)
                this.labelVersion.Text = SoftwareVersion;
            if (SoftwareImage != null)
                this.pictureBoxGeneral.Image = SoftwareImage;
            if (CopyrightValue != null)
                this.labelCopyright.Text = CopyrightValue;

            if (CopyrightLine2Value != null)
                this.label1.Text = CopyrightLine2Value;

            if (BrandLabelImage != null)
                this.pictureBox1.Image = BrandLabelImage;

            // A non-null file name shows the portions label and loads the whole file as HTML using
            // the system default encoding. If opening or reading fails for any reason, both the
            // label and the browser are hidden. A null name hides both as well.
            if (GeneralCopyrightExtFilename != null)
            {
                labelCopyrightPortions.Visible = true;



                try
                {
                    StreamReader objReader = new StreamReader(File.OpenRead(GeneralCopyrightExtFilename), System.Text.Encoding.Default);
                    webBrowserCopyrightExt.DocumentText = objReader.ReadToEnd();
                    objReader.Close();
                }
                catch
                {
                    labelCopyrightPortions.Visible = false;
                    webBrowserCopyrightExt.Visible = false;
                }
            }
            else
            {
                labelCopyrightPortions.Visible = false;
                webBrowserCopyrightExt.Visible = false;
            }


  
        }

        /// <summary>
        /// Each null value hides both the caption label and its value label. The part number is
        /// also hidden when it is the empty string, while the other fields show an empty string as
        /// blank text.
        /// </summary>
        private void InitializeTabPageLicense(string LicenseUserName,string LicenseCompanyName,string LicenseSerialNumber,string LicensePartNumber,ArrayList LicenseOptionsList,string LicenseState,string LicenseType)
        {
            if (LicenseUserName != null)
            this.labelUserValue.Text = LicenseUserName;
            else
            {
                this.labelUser.Visible=false;
                this.labelUserValue.Visible=false;

            }

            if (LicenseCompanyName != null)
            this.labelCompanyValue.Text = LicenseCompanyName;
        else
            {
                this.labelCompany.Visible=false;
                this.labelCompanyValue.Visible=false;


            }


            if (LicenseSerialNumber != null)
            this.labelSerialNumberValue.Text = LicenseSerialNumber;
            
        else
            {
                this.labelSerialNumber.Visible=false;
                this.labelSerialNumberValue.Visible=false;


            }

            if (LicensePartNumber != null && LicensePartNumber!="")
                this.labelPartNumberValue.Text = LicensePartNumber;
            else
            {
                this.labelPartNumber.Visible = false;
                this.labelPartNumberValue.Visible = false;

            }
           

            
            // Items are added as objects, so the list shows each one's ToString(). A non-null but
            // empty list stays visible and empty; only null hides the list and its caption.
            if (LicenseOptionsList != null)
            {
                this.listBoxOptionsInstalledValue.Items.Clear();
                foreach (object item in LicenseOptionsList)
                {
                    this.listBoxOptionsInstalledValue.Items.Add(item);
                }
              
            }
            else
            {
                this.listBoxOptionsInstalledValue.Visible=false;
                this.labelOptionsInstalled.Visible=false;



            }

            if (LicenseState != null)
                this.labelLicenseStateValue.Text = LicenseState;
            else
            {
                this.labelLicenseStateValue.Visible = false;
                this.labelLicenseState.Visible = false;

            }
            
            if (LicenseType != null)
                this.labelLicenseTypeValue.Text = LicenseType;
            else
            {
                this.labelLicenseTypeValue.Visible = false;
                this.labelLicenseType.Visible = false;

            }

            



            
        }

        /// <summary>
        /// Clearing both lists first keeps a repeated InitData call from duplicating entries.
        /// </summary>
        private void InitializeTabPageLicenseAgreement(Dictionary<string, string> EulaGeneralData, Dictionary<string, string> EulaSpecificData,ButtonStatus WizardButtonState)
        {
            comboBoxLicenseAgreement.Items.Clear();
            comboBoxCountrySpecific.Items.Clear();
            if (EulaGeneralData != null && EulaGeneralData.Count > 0)
            {
                // Stored before SelectedIndex is set below, because that assignment raises
                // SelectedIndexChanged, whose handler reads this field.
                this.EulaGeneralFilePath  =EulaGeneralData;
                CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
                int index = 0,indexToSelect=0;
                foreach (string key in EulaGeneralData.Keys)
                {
                    comboBoxLicenseAgreement.Items.Add(key);
                    // Selects the last key that occurs inside the current culture's NativeName,
                    // with 0 when none does. For example, keys "Deutsch" and "English" with
                    // NativeName "English (United States)" give index 1. Contains compares
                    // ordinally and with case, so a key must match the native spelling exactly.
                    if (cultureInfo.NativeName.Contains(key))
                    {
                        indexToSelect = index;
                    }
                    index++;
                }
                // After Items.Clear the index is -1, so this always changes it and raises the
                // handler that loads the matching file.
                comboBoxLicenseAgreement.SelectedIndex = indexToSelect;
            }
            else
            comboBoxLicenseAgreement.Enabled = false;
            
            // Without data the combo is disabled and the field stays null, so the country browser
            // stays empty.
            if (EulaSpecificData != null && EulaSpecificData.Count > 0)
            {
                this.EulaSpecificFilePath =EulaSpecificData;
                foreach (string key in EulaSpecificData.Keys)
                {
                    comboBoxCountrySpecific.Items.Add(key);
                }
                // The country list always starts at the first key the dictionary enumerates, with
                // no culture matching.
                comboBoxCountrySpecific.SelectedIndex = 0;
            }
            else
            {
                comboBoxCountrySpecific.Enabled = false;
            }

            // The register button state is applied here and again in UpdateLicenseData; both must
            // agree if ButtonStatus gains members.
            switch (WizardButtonState)
            {
                case ButtonStatus.ButtonEnable:
                    this.buttonRegisterProduct.Enabled = true;
                    this.buttonRegisterProduct.Visible = true;
                    break;
                case ButtonStatus.ButtonDisable:
                    this.buttonRegisterProduct.Enabled = false;
                    this.buttonRegisterProduct.Visible = true;
                    break;
                case ButtonStatus.ButtonInvisible:
                    this.buttonRegisterProduct.Visible = false;
                    break;
                case ButtonStatus.ButtonVisible:
                    this.buttonRegisterProduct.Enabled = true;
                    this.buttonRegisterProduct.Visible = true;
                    break;
            }


        }

        /// <summary>
        /// Sets the Technical Info headings and rebuilds the assembly table from scratch.
        /// </summary>
        private void InitializeTabControlAboutBox(string SoftwareName, string SoftwareVersion)
        {
            if (SoftwareName != null)
                labelTechnicalInfo.Text = SoftwareName;
            if (SoftwareVersion != null)
                labelTechnicalInfoVersion.Text = "V " + SoftwareVersion;


            // Emptying the list before refilling keeps repeated calls from piling up rows.
            listViewTechnicalInfo.BeginUpdate();
            listViewTechnicalInfo.Items.Clear();
            listViewTechnicalInfo.EndUpdate();

            listViewTechnicalInfo.BeginUpdate();
            Int32 indice = 0;
            // Lists only the assemblies loaded when InitData runs; assemblies loaded later do not
            // appear until it is called again.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            { 
                AssemblyName name = asm.GetName();

                //Instancie un nouvelle ligne de la liste
                ListViewItem item = new ListViewItem(name.Name);

                // Rows alternate between a tinted background and white, counting from zero, so the
                // first row is tinted.
                if (indice % 2 == 0)
                    item.BackColor = Color.FromArgb(255,228,228,249);
                else
                    item.BackColor = Color.White;

                indice++;

                item.SubItems.Add(name.Version.ToString());

                // Location throws NotSupportedException for dynamic assemblies, so such rows get
                // the text "dynamic" in the path column.
                try
                {
                    item.SubItems.Add(asm.Location);
                }
                catch (Exception)
                {
                    item.SubItems.Add("dynamic");
                }

                listViewTechnicalInfo.Items.Add(item);
            }

            listViewTechnicalInfo.EndUpdate();  
            

        }

        #endregion


        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabelZallanexElectric_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link through the shell, which hands the URL to the default browser.
            Process.Start("http://" + linkLabelZallanexElectric.Text);
        }

        private void buttonSystemInfo_Click(object sender, EventArgs e)
        {
            // Starts the Windows System Information tool; it runs on its own, and the dialog does
            // not wait for it.
            Process.Start("msinfo32.exe");
        }

        private void buttonRegisterProduct_Click(object sender, EventArgs e)
        {
            OnRegistered();
        }

        /// <summary>
        /// Cancelling stops the form from entering context-help mode (the question-mark cursor), so
        /// the click only opens the web page.
        /// </summary>
        private void AboutBox_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;

            Process.Start("http://msdn2.microsoft.com");
        }

        /// <summary>
        /// These six buttons act on whatever the WebBrowser currently holds, which is an empty
        /// document after a failed load.
        /// </summary>
        private void buttonPageSetupLicenseAgreement_Click(object sender, EventArgs e)
        {
            webBrowserLicenseAgreement.ShowPageSetupDialog();
        }

        private void buttonPrintLicenseAgreement_Click(object sender, EventArgs e)
        {
            webBrowserLicenseAgreement.ShowPrintDialog();
        }

        private void buttonPrintPreviewLicenseAgreement_Click(object sender, EventArgs e)
        {
            webBrowserLicenseAgreement.ShowPrintPreviewDialog();
        }

        private void buttonPageSetupCountrySpecific_Click(object sender, EventArgs e)
        {
            webBrowserCountrySpecific.ShowPageSetupDialog();
        }

        private void buttonPrintCountrySpecific_Click(object sender, EventArgs e)
        {
            webBrowserCountrySpecific.ShowPrintDialog();
        }

        private void buttonPrintPreviewCountrySpecific_Click(object sender, EventArgs e)
        {
            webBrowserCountrySpecific.ShowPrintPreviewDialog();
        }

        private void comboBoxCountrySpecific_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {             
                // Any failure, such as a null map when no data was given, a missing key, no
                // selection, or an unreadable file, is caught and leaves the browser blank.
                string aboutBoxFile = EulaSpecificFilePath[this.comboBoxCountrySpecific.SelectedItem.ToString()];
                StreamReader objReader = new StreamReader(File.OpenRead(aboutBoxFile), System.Text.Encoding.Default);
                webBrowserCountrySpecific.DocumentText = objReader.ReadToEnd();
                objReader.Close();
            }
            catch
            {
                webBrowserCountrySpecific.DocumentText = "";
            }
        }

        private void comboBoxLicenseAgreement_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same lookup and fallback as the country-specific handler, using
                // EulaGeneralFilePath and the general agreement browser.
                string aboutBoxFile = EulaGeneralFilePath[this.comboBoxLicenseAgreement.SelectedItem.ToString()];
                StreamReader objReader = new StreamReader(File.OpenRead(aboutBoxFile), System.Text.Encoding.Default);
                webBrowserLicenseAgreement.DocumentText = objReader.ReadToEnd();
                objReader.Close();
            }
            catch
            {
                webBrowserLicenseAgreement.DocumentText = "";
            }
        }

        /// <summary>
        /// Empty, like the following handlers, but subscribed in InitializeComponent, so deleting
        /// one also requires removing its subscription there.
        /// </summary>
        private void labelVersion_Click(object sender, EventArgs e)
        {

        }

        private void AboutBox_Load(object sender, EventArgs e)
        {
            
        }

        private void labelCopyright_Click(object sender, EventArgs e)
        {

        }

        private void tabPageLicense_Click(object sender, EventArgs e)
        {

        }

        private void labelPartNumber_Click(object sender, EventArgs e)
        {

        }

        private void webBrowserCountrySpecific_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
    }
}
