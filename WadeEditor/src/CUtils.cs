using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WadeEditor.Properties;
using Logger;

namespace WadeEditor
{
    /// <summary>
    /// Sizes function-block layouts into sections, translates data types, checks user input and
    /// drives tree, tab, help and status helpers.
    /// </summary>
    public class CUtils
    {
        #region Attributes
        private const int N_maxUnityCols = 360;
        private const int N_maxUnityRows = 240;
        private int m_nColSpace;
        private int m_nOffsetColSpace;
        private int m_nRowSpace;
        private int m_nOffsetRowSpace;
        private int m_nNumFunctionsCol;
        private int m_nNumFunctionsRow;
        private int m_nNumFunctionsPerSection;
        #endregion Attributes


        #region constant data
        // NOTE!!! All data types must be UPPER CASE
        public static object[,] WECDataTypesTranslation =
        {
            //  0.[size]      1.[Unity ID]    2.[Unity NAME]      3. [Wade NAME]   4.[Combo index Unity->Wade] 5.[PLC Adres type(for input etc.)] 6.[Combo index Wade->PLC address] 
                        {0, 0, "None",    "None",       0,  "None",                     0},
                        {2, 1, "WORD",    "BOOL",       1,  "BOOL",                     1},
                        {2, 2, "WORD",    "BOOL",       1,  "DBOOL",                    5},
                        {2, 8, "WORD",    "BYTE",       2,  "BYTE",                     2},
                        {4, 32, "DATE",   "DATE",       3,  "Node",                     0},
                        {4, 32, "DINT",   "DINT",       4,  "DINT",                     8},
                        {4, 32, "DT",     "DT",         5,  "None",                     0},
                        {2,  8, "WORD",   "EBOOL",      7,  "EBOOL",                    3},
                        {2,  16, "WORD",  "EBOOL",      7,  "EDBOOL",                   4},
                        {2,  16, "INT",   "INT",        8,  "INT",                      6},
                        {4,  32, "REAL",  "REAL",       9,  "REAL",                     11},
                        {2,  128, "WORD", "STRING",     10, "None",                     0},
                        {4,  32, "WORD",  "TIME",       11, "TIME",                     12},
                        {4,  32, "TOD",   "TOD",        12, "None",                     0},
                        {4,  32, "UDINT", "UDINT",      13, "UDINT",                    9},
                        {2,  16, "UINT",  "UINT",       14, "UINT",                     7},
                        {2,  16, "WORD",  "WORD",       15, "WORD",                     10},
                        {4,  32, "DINT",  "DINT",       4,  "DINT",                     8},
                        {4,  32, "DWORD", "DWORD",      6,  "UDINT",                    9},
                        {0, 0,   "Last", "",         16,   "Last",                      13}
        };
        #endregion constant data

        #region constructors

        public CUtils()
        {
            m_nColSpace = 50;
            m_nOffsetColSpace = 20;
            m_nRowSpace = 25;
            m_nOffsetRowSpace = 5;

            // Columns that fit after the left offset: (360 - 20) / 50 = 6, with integer division
            // dropping the remainder.
            m_nNumFunctionsCol = (N_maxUnityCols - m_nOffsetColSpace) / m_nColSpace;
            // Rows that fit after the top offset: (240 - 5) / 25 = 9, again rounded down.
            m_nNumFunctionsRow = (N_maxUnityRows - m_nOffsetRowSpace) / m_nRowSpace;
            // Capacity of one section: 6 * 9 = 54 function blocks with the default spacing.
            m_nNumFunctionsPerSection = m_nNumFunctionsCol * m_nNumFunctionsRow;
        }

        #endregion constructors


        #region Properties
        /// <summary>
        ///   Gets the maximum number of functions per rowin Unity picture/Elevation
        /// </summary>
        public int WEPNumFunctionsPreRow
        {
            get { return m_nNumFunctionsRow; }
        }

        /// <summary>
        /// Row offset from top
        /// </summary>
        public int WEPOffsetRowSpace
        {
            get { return m_nOffsetRowSpace; }
        }

        /// <summary>
        ///  Row distance between function blocks in Unity picture/Elevation
        /// </summary>
        public int WEPRowSpace
        {
            get { return m_nRowSpace; }
        }

        /// <summary>
        /// Gets the maximum number of functions per colum in Unity picture/Elevation
        /// </summary>
        public int WEPNumFunctionsPerCol
        {
            get { return m_nNumFunctionsCol; }
        }

        /// <summary>
        /// Col offset from left
        /// </summary>
        public int WEPOffsetColSpace
        {
            get { return m_nOffsetColSpace; }
        }

        /// <summary>
        /// Vertical distance between function blocks in Unity picture/Elevation
        /// </summary>
        public int WEPColSpace
        {
            get { return m_nColSpace; }
        }

        public int WEPMaxNumberFunctionsPerSection
        {
           get { return m_nNumFunctionsPerSection; }
        }
        #endregion Propertys

        #region Methods
        /// <summary>
        /// Returns the number of needed station sections
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="NumPerSection"></param>
        /// <param name="Divisor"></param>
        /// <returns></returns>
        public int WEMNumberSections(int Num, int NumPerSection, int Divisor)
        {
            int nTmp = 0;
            int nCnt = 0;
            // A zero Divisor or NumPerSection makes this product zero, and the division below then
            // throws DivideByZeroException.
            nTmp = Divisor * NumPerSection;
            // Ceiling division: Num = 100, NumPerSection = 54, Divisor = 1 gives 1 full section
            // plus 1 for the remainder, so 2.
            nCnt = Num / nTmp;
            // Num = 0 yields 0 sections; a partial section counts as a whole one.
            nCnt += (int)(Num % nTmp == 0 ? 0 : 1);
            return nCnt;
        }

        /// <summary>
        /// Creates the APX file name
        /// </summary>
        public string WEMMakeFileName(string sProjPath, CStation s, string sApxSectionName)
        {
            // The project must have a project-path
            // Yhis is the default file path for .Apx file
            string sFileName = sProjPath + "\\";
            // add the optional given prefix 
            if (s.WEPDeviceConfigValue.WEPPrefixIsUsedValue == true)
            {
                // The prefix is joined to the section name with an underscore, e.g.
                // "P1_Section.XBD".
                sFileName += s.WEPDeviceConfigValue.WEPPrefixValue + "_";
            }
            // add section name
            sFileName += sApxSectionName + ".XBD";

            return sFileName;
        }

        public string WEMArrayBrackets(int nValue)
        {
            return "[" + nValue.ToString() + "]";
        }

        public static void WEMStartLengthyOperation()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }

        public static void WEMStopLengthyOperation()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Output message to the message window in the Lower left corner of GUI and DoEvents to refresh the GUI
        /// </summary>
        /// <param name="sMsg">Message to display</param>
        /// <returns></returns>
        public static void WEMOutputMessage(string sMsg)
        {
            // The message is passed to the hook with true as its first argument.
            CMain.TBoxHook.Invoke(true, sMsg);
            // DoEvents lets the window repaint the message while the caller keeps working on the
            // UI thread.
            Application.DoEvents();
            // The pause keeps each message visible for 150 ms, so many messages slow the calling
            // operation by that much each.
            System.Threading.Thread.Sleep(150);
        }

        public static string WEMMakeRtuFilename(string sFile)
        {
            // The check is case-insensitive and matches ".rtu" anywhere in the path, so a file
            // already carrying it is returned unchanged.
            if (!sFile.ToLower().Contains(".rtu"))
            {
                string ext = System.IO.Path.GetExtension(sFile).ToLower();

                // A name without an extension gets ".rtu.stu", e.g. "plant" becomes
                // "plant.rtu.stu".
                if (ext.Length == 0) // no extension
                    sFile = sFile + ".rtu.stu";
                else
                {
                    // ".rtu" goes in before the existing extension, which is lowered:
                    // "C:\p\plant.STU" becomes "C:\p\plant.rtu.stu".
                    string replaceExt = System.IO.Path.GetExtension(sFile).ToLower().Replace(ext, ".rtu" + ext);
                    sFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sFile), System.IO.Path.GetFileNameWithoutExtension(sFile) + replaceExt);
                }
            }
            return sFile;
        }

        /// <summary>
        /// Find the index of the given data type in the conversion table
        /// it is returned as index
        /// </summary>
        /// <param name="sTypename"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static object[,] WEMFindDatatypeTranslationRow(string sTypename, ref int index)
        {
            int nIndx = -1;
            object[,] oRow = null;

            // GetLength(0) is the number of rows (Length would count every cell).
            for (int ii = 0; ii < WECDataTypesTranslation.GetLength(0); ii++)
            {
                // Matching uses column 5, the PLC address type, and is case-sensitive against the
                // upper-case table names.
                if (WECDataTypesTranslation[ii, 5].Equals(sTypename))
                {
                    // The first matching row wins, so "DINT" resolves to the earlier of its two
                    // identical rows.
                    nIndx = ii;
                    // The row is copied into a new 1 x 7 array so callers do not receive the
                    // shared static table.
                    oRow = new object[1, 7];
                    oRow[0, 0] = WECDataTypesTranslation[ii, 0];
                    oRow[0, 1] = WECDataTypesTranslation[ii, 1];
                    oRow[0, 2] = WECDataTypesTranslation[ii, 2];
                    oRow[0, 3] = WECDataTypesTranslation[ii, 3];
                    oRow[0, 4] = WECDataTypesTranslation[ii, 4];
                    oRow[0, 5] = WECDataTypesTranslation[ii, 5];
                    oRow[0, 6] = WECDataTypesTranslation[ii, 6];
                    break;
                }
            }
            // When nothing matches, index is -1 and null is returned.
            index = nIndx;
            return oRow;
        }

        /// <summary>
        /// Returns the maximum value that a certain data type 
        /// </summary>
        /// <param name="nType"></param>
        /// <returns></returns>
        public static object WEMGetMaxValue(WadeEDTEnum nType)
        {
            // The result is boxed in the exact type for each case, so callers must unbox or
            // convert to that type.
            object retVal = 0;
            switch (nType)
            {
                case WadeEDTEnum.EN_INT:
                    retVal = Convert.ToInt16(Int16.MaxValue);
                    break;

                case WadeEDTEnum.EN_UINT:
                    retVal = Convert.ToUInt16(UInt16.MaxValue);
                    break;

                case WadeEDTEnum.EN_DINT:
                    retVal = Convert.ToInt32(Int32.MaxValue);
                    break;

                case WadeEDTEnum.EN_UDINT:
                    retVal = Convert.ToUInt32(UInt32.MaxValue);
                    break;

                case WadeEDTEnum.EN_REAL:
                    retVal = float.MaxValue;
                    break;

                // Types without a listed limit, BOOL among them, report 0 as their maximum.
                default:
                    retVal = 0;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Set Help attributes to a control
        /// </summary>
        /// <param name="sKeyword"></param>
        /// <param name="control"></param>
        public static void WEMSetHelpProvider(string sKeyword, Control control)
        {
            HelpProvider hp = CMain.WEMGetHelpProvider();
            hp.SetHelpKeyword(control, sKeyword);
            // TopicId tells the help system to treat the keyword as a topic identifier.
            hp.SetHelpNavigator(control, HelpNavigator.TopicId);
            hp.SetShowHelp(control, true);
        }

        /// <summary>
        /// Truncates the string to the maximum given value
        /// </summary>
        /// <param name="nMaxCount"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static string WEMTruncLeft(int nMaxCount, string sValue)
        {
            // Surrounding whitespace is removed before truncating, so it does not count toward
            // nMaxCount.
            string sVal = sValue.Trim();
            // Keeps at most nMaxCount characters from the left; a negative nMaxCount makes
            // Substring throw.
            int nCnt = Math.Min(sVal.Length, nMaxCount);
            return sVal.Substring(0, nCnt);
        }

        /// <summary>
        /// Checks the string value for certain syntax elements
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static bool WEMIsValid(ENTextBoxType nType, string sText)
        {
            bool fRetVal = false;

            try
            {
                string sPattern = "";

                // Empty text always counts as valid, whatever the type; a null sText throws and
                // goes to the catch below.
                if (sText.Length == 0)
                {
                    fRetVal = true;
                }
                else
                {
                    switch (nType)
                    {
                        case ENTextBoxType.AllowAll:
                            fRetVal = true;
                            break;

                        case ENTextBoxType.AllowDots:
                            //  ^             // start 
                            //  [^-+@0-9]     // Do NOT start with numbers, signs or @
                            //  [a-z A-Z 0-9]* // then allow alphabetic 
                            //  [^@*]         // Does not end @ or *
                            sPattern = "^[^-+@0-9][ A-Za-z_0-9(@'\x2E')]*[^@*]";
                            Regex regex = new Regex(@sPattern);
                            Match match = regex.Match(sText);
                            // The pattern has no end anchor, so equal lengths are what require the
                            // whole text to match.
                            fRetVal = (sText.Length == match.Length);
                            break;
                        case ENTextBoxType.PositivInt:
                        case ENTextBoxType.PositivInt0:
                            //  ^             // start 
                            //  \d*           // digits only, from the first character on
                            sPattern = "^\\d*";
                            regex = new Regex(@sPattern);
                            match = regex.Match(sText, 0);
                            // PositivInt and PositivInt0 share the same check here; 0 is accepted
                            // for both.
                            if (nType == ENTextBoxType.PositivInt)
                            {
                                fRetVal = (sText.Length == match.Length);
                            }
                            else
                            {
                                fRetVal = (sText.Length == match.Length);
                            }
                            break;
                        case ENTextBoxType.RegularUnityType:
                            // Allow word characters only
                            sPattern = "^\\w*";
                            regex = new Regex(@sPattern);
                            match = regex.Match(sText, 0);
                            fRetVal = (sText.Length == match.Length);
                            // Do NOT start with numbers 
                            sPattern = "^\\d*";
                            regex = new Regex(@sPattern);
                            match = regex.Match(sText, 0);
                            // Any leading digit makes the match non-empty, which rejects the text.
                            fRetVal &= (match.Length <= 0);
                            // Extra check for german umlauts
                            // 'ä','Ä','ö','Ö','ü','Ü','ß'
                            if (Settings.Default.AppDefaultLanguage == "de")
                            {
                                string patternUmlauts = (@"[äÄöÖüÜßµ]+");
                                Regex umlautRegex = new Regex(patternUmlauts);
                                Match umlautMatch = umlautRegex.Match(sText);
                                fRetVal &= (umlautMatch.Length <= 0);
                            }

                            if (Settings.Default.AppDefaultLanguage == "en")
                            {
                                string patternUmlauts = (@"[äÄöÖüÜßµ]+");
                                Regex umlautRegex = new Regex(patternUmlauts);
                                Match umlautMatch = umlautRegex.Match(sText);
                                fRetVal &= (umlautMatch.Length <= 0);
                            }
                            break;
                        case ENTextBoxType.VersionString:
                            // Version number Projet 
                            sPattern = "^([0-9]+)\\.[0-9]+\\.[0-9]+";
                            regex = new Regex(@sPattern);
                            match = regex.Match(sText, 0);
                            fRetVal = (sText.Length == match.Length);
                            break;
                        case ENTextBoxType.NetAddress:
                            sPattern = "^([0-9]+)\\.[0-9]+\\.[0-9]+\\.[0-9]+";
                            regex = new Regex(@sPattern);
                            match = regex.Match(sText, 0);
                            fRetVal = (sText.Length == match.Length);
                            if (fRetVal == true)
                            {
                                string[] aText = sText.Split('.');
                                foreach (string saVal in aText)
                                {
                                    // A part too long for Int32 throws OverflowException, which
                                    // the catch logs and rethrows.
                                    if (Convert.ToInt32(saVal) > 254)
                                        fRetVal = false;
                                }
                            }
                            break;
                        default:
                            fRetVal = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so callers must handle input that cannot
                // be parsed.
                fRetVal = false;
                CLogger.Warning(ex);
                throw ex;
            }
            return fRetVal;
        }

        /// <summary>
        /// Check the given value based on the flags and values given
        /// Numeric check and limit check is performed to protect against exceeding
        /// the limits In PLC for specific address types.
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="sText"></param>
        /// <param name="nMaxValue"></param>
        /// <returns>tru if the given value is within limits</returns>
        public static bool WEMIsValidValue(ENTextBoxType nType, string sText, object nMaxValue)
        {
            bool fRetVal = false;
            try
            {
                string sPattern = "";

                if (sText.Length == 0)
                {
                    fRetVal = true;
                }
                else
                {
                    switch (nType)
                    {
                        // The syntax check is the same as in WEMIsValid, followed by a range check
                        // against nMaxValue.
                        case ENTextBoxType.PositivInt: // Value larger than zero
                        case ENTextBoxType.PositivInt0: // Value larger than or equal to zero
                            //  ^             // start 
                            //  \d*           // digits only, from the first character on
                            sPattern = "^\\d*";
                            Regex regex = new Regex(@sPattern);
                            Match match = regex.Match(sText, 0);
                            if (nType == ENTextBoxType.PositivInt)
                            {
                                fRetVal = (sText.Length == match.Length);
                            }
                            else
                            {
                                fRetVal = (sText.Length == match.Length);
                            }
                            // Limit check, information must be availabel
                            double maxVal = Convert.ToDouble(nMaxValue.ToString());
                            double value = Convert.ToDouble(sText);
                            // Range is inclusive: 0 to maxVal; with PositivInt, 0 is accepted too.
                            fRetVal &= (value >= 0.0 && value <= maxVal);
                            break;

                        default:
                            fRetVal = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                fRetVal = false;
                CLogger.Warning(ex);
                throw ex;
            }
            return fRetVal;
        }

        /// <summary>
        /// Legalizes the input string
        /// Rules for substitution character ("-") can be added here
        /// All charaktors must be UPPER CASE BECAUSE of the IndexOf uses UPPER CASE 
        /// </summary>
        /// <param name="nMaxLength"></param>
        /// <param name="sInput"></param>
        /// <returns></returns>
        public static string WEMGetCheckedValue(int nMaxLength, string sInput)
        {
            // Invalid text becomes an empty string, not a trimmed or cleaned copy.
            string sRetVal = sInput.Trim();

            if (WEMIsValid(ENTextBoxType.RegularUnityType, sRetVal) == false)
            {
                sRetVal = "";
            }
            else
            {
                // Valid text is cut to at most nMaxLength characters.
                sRetVal = sRetVal.Substring(0, Math.Min(sRetVal.Length, nMaxLength));
            }
            return sRetVal;
        }

        private static void FindByName(String sNodeName, TreeView treeView)
        {
            try
            {
                // The search starts below the first root, so only that root's subtree is searched,
                // and this throws when the tree is empty.
                TreeNode[] tnFind = treeView.Nodes[0].Nodes.Find(sNodeName, true);
                for (int ii = 0; ii < tnFind.Length; ii++)
                {
                    // Every match is highlighted; the last one found ends up as the selected node.
                    treeView.SelectedNode = tnFind[ii];
                    treeView.SelectedNode.BackColor = Color.Yellow;
                }
            }
            catch
            {
                // Just ignore any errors
            }
        }
        /// <summary>
        /// Finds a node in the treeview by it's "Tag" and selects
        /// all the nodes in front of the node selected. 
        /// Set the backcolor to yellow and the treeNode is returned.
        /// </summary>
        /// <param name="sNodeText"></param>
        /// <param name="treeView"></param>
        /// <returns></returns>
        private static TreeNode FindByTag(string sNodeTextSearch, TreeView treeView)
        {
            TreeNode treeNode = null;

            TreeNodeCollection nodes = treeView.Nodes;

            // Each root overwrites the result, so only what was found under the last root is
            // returned.
            foreach (TreeNode n in nodes)
            {
                treeNode = FindRecursiveByTag(sNodeTextSearch, n, treeView);
            }
            return treeNode;
        }

        private static TreeNode FindRecursiveByTag(string sNodeTextSearch, TreeNode treeNode, TreeView treeView)
        {
            TreeNode foundNode = null;
            foreach (TreeNode tn in treeNode.Nodes)
            {
                // With Tag search all Stations musthave the same Tag names under their nodes
                if (tn.Tag.ToString().Equals(sNodeTextSearch))
                {
                    if (tn.BackColor != Color.Yellow) 
                    { 
                        tn.BackColor = Color.Yellow;
                    }
                    // This is required for tn to move when pressed several times
                    // and for movnig the scoller to the right tn
                    treeView.SelectedNode = tn;
                    foundNode = tn;
                    // Stops at the first match on this level, but a match found deeper is
                    // overwritten by later siblings that find nothing.
                    break;
                }
                else
                {
                    foundNode = FindRecursiveByTag(sNodeTextSearch, tn, treeView);
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Finds a node in the treeview by it's "Text" and selects
        /// all the nodes in front of the node selected. 
        /// Set the backcolor to yellow and the treeNode is returned.
        /// </summary>
        /// <param name="sNodeText"></param>
        /// <param name="treeView"></param>
        /// <returns></returns>
        private static TreeNode FindByText(string sNodeTextSearch, TreeView treeView)
        {
            TreeNode treeNode = null;

            TreeNodeCollection nodes = treeView.Nodes;

            foreach (TreeNode n in nodes)
            {
                // Roots are compared by Text as well, unlike FindByTag, which looks only at
                // children.
                if (n.Text.ToString().Equals(sNodeTextSearch))
                {
                    treeNode = n;
                    break;
                }
                else
                {
                    treeNode = FindRecursiveByText(sNodeTextSearch, n, treeView);
                    if (treeNode != null)
                    {
                        break;
                    }
                }
            }
            return treeNode;
        }

        private static TreeNode FindRecursiveByText(string sNodeTextSearch, TreeNode treeNode, TreeView treeView)
        {
            TreeNode foundNode = null;
            foreach (TreeNode tn in treeNode.Nodes)
            {
                // With Tag search all Stations musthave the same Tag names under their nodes
                if (tn.Text.ToString().Equals(sNodeTextSearch))
                {
                    foundNode = tn;
                    break;
                }
                else
                {
                    // A result from deeper down ends the search, so later siblings cannot reset
                    // it to null.
                    foundNode = FindRecursiveByText(sNodeTextSearch, tn, treeView);
                    if (foundNode != null)
                    {
                        break;
                    }
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Clears the selected nodes, at least all levels are traversed
        /// accepting the root if selected
        /// </summary>
        /// <param name="treeView"></param>
        public static void WEMClearBackColor(TreeView treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;

            // Nodes are reset only if yellow, so other back colours stay as they are.
            foreach (TreeNode n in nodes)
            {
                if (n.BackColor == Color.Yellow)
                {
                    n.BackColor = Color.White;
                }
                ClearRecursive(n);
            }
        }

        private static void ClearRecursive(TreeNode treeNode)
        {

            foreach (TreeNode tn in treeNode.Nodes)
            {
                if (tn.BackColor == Color.Yellow)
                {
                    tn.BackColor = Color.White;
                }
                // continue clearing the selected node in sub nodes
                ClearRecursive(tn);
            }
        }

        /// <summary>
        /// Selects the node in the treeView seelcted by Tag or order
        /// Requires the variable "nSelectedNode" to be set. This field is 
        /// set in the cancel functions. 
        /// </summary>
        /// <param name="bas"></param>
        public static void  WEMSelectTreeNode(CBasics bas, TreeView treeView)
        {
            string sTagName = bas.NodeTagName;
            // The station node is found by its displayed text, which must equal StationInWork
            // exactly.
            TreeNode tn = FindByText(bas.StationInWork, treeView);

            // if a node is found
            if (sTagName != null && tn != null)
            {
                // If Settings is found then select root node
                // CommonSettingsTag for some reason can not be found and therefore
                // this hack to ensure the right node is selected
                if (sTagName.Equals("CommonSettingsTag")) 
                {
                    tn = treeView.Nodes[0];
                }
                // The search highlights and selects the node; its return value is not used.
                FindRecursiveByTag(sTagName, tn, treeView);
            }
        }

        public static void WEMTabPageRemove(TabControl tabCntrl, TabPage tabPage)
        {
            // Remove is reached only when the page is in the control, so an absent page is
            // skipped.
            foreach (TabPage tp in tabCntrl.TabPages)
            {
                if (tp == tabPage)
                {
                    tabCntrl.TabPages.Remove(tabPage);
                    break;
                }
            }
        }

        public static void WEMTabPageAdd(TabControl tabCntrl, TabPage tabPage)
        {
            bool fFind = false;
            foreach (TabPage tp in tabCntrl.TabPages)
            {
                if (tp == tabPage)
                {
                    fFind = true;
                    break;
                }
            }
            // The page is added only once, even after repeated calls.
            if (fFind == false)
            {
                tabCntrl.TabPages.Add(tabPage);
            }
        }
    
        #endregion
    }
}
