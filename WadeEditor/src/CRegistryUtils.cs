using Microsoft.Win32;

namespace WadeEditor
{
    /// <summary>
    /// The registry values the editor reads and writes: the PLC tool's installation (local
    /// machine) and, per product, the user's preferred language and owner data (current user).
    /// </summary>
    public static class CRegistryUtils
    {
        private const string COMPANY_KEY = @"Software\Zallanex Electric\";
        private const string LANGUAGE_NAME = "Language";
        private const string LCID_NAME = "LCID";

        /// <summary>A string value of the local machine; null when the key or value is missing.</summary>
        public static string ReadString(string subKey, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>The version of an installed edition of the PLC tool; null when it is not installed.</summary>
        public static string ReadDeterminant(string edition)
        {
            return ReadString(COMPANY_KEY + edition, "Version");
        }

        /// <summary>Where the product keeps the current user's language, below HKEY_CURRENT_USER.</summary>
        public static string ReadCurrentUserLanguageKeyPath(string product)
        {
            return COMPANY_KEY + product;
        }

        /// <summary>Where the product keeps the default user's language, below HKEY_USERS.</summary>
        public static string ReadDefaultLanguageKeyPath(string product)
        {
            return @".DEFAULT\" + COMPANY_KEY + product;
        }

        /// <summary>The user's preferred language ("de", "en") and its LCID; null when none is stored.</summary>
        public static string ReadPreferedLanguage(string product, ref string lcid)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ReadCurrentUserLanguageKeyPath(product)))
            {
                object language = key == null ? null : key.GetValue(LANGUAGE_NAME);
                object id = key == null ? null : key.GetValue(LCID_NAME);
                if (language == null || id == null)
                {
                    return null;
                }
                lcid = id.ToString();
                return language.ToString();
            }
        }

        public static void WritePreferedLanguage(string product, string language, int lcid)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ReadCurrentUserLanguageKeyPath(product)))
            {
                key.SetValue(LANGUAGE_NAME, language);
                key.SetValue(LCID_NAME, lcid, RegistryValueKind.DWord);
            }
        }

        public static string ReadOwnerFirstName(string product)
        {
            return ReadUserString(product, "FirstName");
        }

        public static string ReadOwnerLastName(string product)
        {
            return ReadUserString(product, "LastName");
        }

        public static string ReadCompanyName(string product)
        {
            return ReadUserString(product, "Company");
        }

        private static string ReadUserString(string product, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(COMPANY_KEY + product))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }
    }
}
