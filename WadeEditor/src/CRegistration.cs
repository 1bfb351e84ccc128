/*
 * Decides whether the application may run, based on a license state read through the RegBrick
 * wrapper library. The constructor loads the rules library and then creates the shared static
 * CRegBrick. IsRegistered resolves a language code from the registry and initializes that object
 * with it. It then weighs license state and expiration policy, sometimes through the registration
 * wizard, and disposes the object. timerLicenseCheck_Tick repeats the check on a fresh CRegBrick
 * with the Language that IsRegistered stored, and exits the application when running is denied.
 */
using System.Windows.Forms;
using RegBrickDotNetWrapper;
using Microsoft.Win32;
using System;

namespace WadeEditor
{
    public class CRegistration
    {
        /// <summary>
        /// Product name and version identify the product to both wrapper objects built in the
        /// constructor.
        /// </summary>
        public string PRODUCT_REGISTRY_NAME = Application.ProductName;
        public string PRODUCT_REGISTRY_VERSION = "01.00";
        private const string REGISTRY_PREFERRED_LANGUAGE_KEY = "LCID";
        /// <summary>
        /// The user path is read first and the default-user path serves as fallback; both come from
        /// the product-specific key paths the utility returns.
        /// </summary>
        private readonly string REGISTRY_DEFAULT_PREFERRED_LANGUAGE_PATH = System.String.Concat("HKEY_USERS\\", 
                         CRegistryUtils.ReadDefaultLanguageKeyPath(Application.ProductName));  
        private readonly string REGISTRY_USER_PREFERRED_LANGUAGE_PATH = System.String.Concat("HKEY_CURRENT_USER\\", 
                         CRegistryUtils.ReadCurrentUserLanguageKeyPath(Application.ProductName)); 
        /// <summary>
        /// Set by IsRegistered and reused by timerLicenseCheck_Tick, so it stays 0 until
        /// IsRegistered runs.
        /// </summary>
        public int Language;
        // -- library wrapper -----
        CBrickKernel32 m_kernel;
        /// <summary>
        /// Static, so every CRegistration shares one object and each constructor call replaces it.
        /// </summary>
        public static CRegBrick Registration;
        // ------------------------
        public CRegistration()
        {            
            m_kernel = new CBrickKernel32(PRODUCT_REGISTRY_NAME, PRODUCT_REGISTRY_VERSION);
            // The rules library is loaded before the CRegBrick is created.
            m_kernel.LoadRulesLibrary(PRODUCT_REGISTRY_NAME, PRODUCT_REGISTRY_VERSION);
            // CRegBrick object creation
            Registration = new CRegBrick(PRODUCT_REGISTRY_NAME, PRODUCT_REGISTRY_VERSION);
        }
        public bool IsRegistered()
        {
            uint op_result = uint.MaxValue;
            // Starts true so every path that never clears it, including a nonzero Initialize
            // result, ends in refusal.
            bool fExit = true;
            //get user default language
            try
            {
                // GetValue yields the default 0 when the value is missing, but null when the key
                // is absent; unboxing null then throws and control moves to the catch block.
                Language = (int)Registry.GetValue(REGISTRY_USER_PREFERRED_LANGUAGE_PATH, REGISTRY_PREFERRED_LANGUAGE_KEY, 0);
                if(Language == 0)
                {
                    Language = (int)Registry.GetValue(REGISTRY_DEFAULT_PREFERRED_LANGUAGE_PATH, REGISTRY_PREFERRED_LANGUAGE_KEY, 0);
                    if (Language != 0)
                    {
                        // Copies the default-user language into the user key so the next start
                        // finds it on the first read.
                        Registry.SetValue(REGISTRY_USER_PREFERRED_LANGUAGE_PATH, REGISTRY_PREFERRED_LANGUAGE_KEY, Language);                  
                    }
                }                           
            }
            catch
            {
                try
                {
                    // Language is still 0 when the first read threw, so the default path is tried
                    // here as well.
                    if (Language == 0)
                    {
                        Language = (int)Registry.GetValue(REGISTRY_DEFAULT_PREFERRED_LANGUAGE_PATH, REGISTRY_PREFERRED_LANGUAGE_KEY, 0);
                        if (Language != 0)
                        {
                            Registry.SetValue(REGISTRY_USER_PREFERRED_LANGUAGE_PATH, REGISTRY_PREFERRED_LANGUAGE_KEY, Language);                      
                        }
                    }
                }
                catch
                {
                    // Also reached when the default read succeeded but the write back failed,
                    // which replaces the value just read.
                    Language = 1033; //Language English;
                }
            }            
            // Only a zero result leads into the license branches; any other result leaves fExit
            // true.
            op_result = Registration.Initialize((int)Language, true);
            if (op_result == 0)
            {
                CBrickRMWrapper m_brkRMWrapper = new CBrickRMWrapper();

                if (Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_VALID)
                {
                    fExit = false; //Let the user run the Application
                }
                else if (Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_NOT_PRESENT)
                {
                    if (Registration.m_ExpirationPolicy == CBrickUtils.LIC_POLICY.LIC_POLICY_LAUNCHES)//Special case (only for this product)
                    {
                        // Cleared before the wizard runs, so the application still runs when the
                        // wizard returns nonzero.
                        fExit = false;

                        //We want to launch the RW
                        op_result = Registration.LaunchRegistrationWizard(true);
                        if (op_result == 0)
                        {
                            // A positive count allows the run and uses up one launch; zero or less
                            // refuses it.
                            if (Registration.m_lExpirationNumber > 0) //Registration OK
                            {
                                Registration.DecrementLaunchCounter();
                                fExit = false; //If false, the Application begins to execute...
                            }
                            else
                            {
                                fExit = true; //The user didn't buy the product...
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("ERROR: Unexpected license policy for this product.", "Registration", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        fExit = true; //Close the Application
                    }
                }
                else if ((Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_EVAL_EXPIRING) || (Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_EVAL_VALID))
                {
                    //We want to launch the RW
                    op_result = Registration.LaunchRegistrationWizard(true);
                    // An evaluation license runs only if the wizard succeeds and the state reads
                    // valid afterwards.
                    if ((op_result == 0) && (Registration.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_VALID))
                    {
                        fExit = false;
                    }
                }
                else
                {
                    // Every other state shows the library's resource texts and keeps fExit true.
                    string sTitle = "";
                    string sMessage = "";

                    Registration.GetResourceText(1155u, ref sTitle);
                    Registration.GetResourceText(1152u, ref sMessage);

                    MessageBox.Show(sTitle + "\n\n" + sMessage, "Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Registration.Dispose();
            //Using the registration code
            return !fExit;
        }
        public void timerLicenseCheck_Tick()
        {
            // A new object on each tick, because IsRegistered disposes the static one.
            CRegBrick RegObject = new CRegBrick(PRODUCT_REGISTRY_NAME, PRODUCT_REGISTRY_VERSION);

            uint op_result = uint.MaxValue;
            bool fExit = true;
            
            op_result = RegObject.Initialize((int)Language, true);

            if (op_result == 0)
            {
                if (RegObject.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_VALID)
                {
                    fExit = false; //Let the user run the Application
                }
                else if (RegObject.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_NOT_PRESENT)
                {
                    // Unlike IsRegistered, a missing license is accepted here without policy check
                    // or wizard.
                    fExit = false;
                }
                else if ((RegObject.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_EVAL_EXPIRING) || (RegObject.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_EVAL_VALID))
                {
                    //We want to launch the RW
                    op_result = RegObject.LaunchRegistrationWizard(true);
                    if ((op_result == 0) && (RegObject.m_LicenseState == CBrickUtils.LIC_STATE.LIC_STATE_VALID))
                    {
                        fExit = false;
                    }
                }
                else
                {
                    string sTitle = "";
                    string sMessage = "";

                    RegObject.GetResourceText(1155u, ref sTitle);
                    RegObject.GetResourceText(1152u, ref sMessage);

                    MessageBox.Show(sTitle + "\n\n" + sMessage, "Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            RegObject.Dispose();
            // Any refusal on a tick closes the application.
            if (fExit)
            {
                Application.Exit();
            }
        }
    }
}
