/*
 * Part of the editor's main form: it checks every station's configuration before a build and
 * writes timestamped results into the output box, newest first. It also builds and serves the
 * property editor for a station's single commands. WEMConfigurationCheckOK runs the per-station
 * checks. Address overlap is found by filling and sorting a part table with WEMInitConfList and
 * WEMSortConfList. The name and prefix helpers check uniqueness, presence and length.
 * WEMInitializeSingleCommands creates controls whose names WEMSingleCommandsUpdateData switches
 * on. WEMSingleCommandsEventHandler validates each edit and then writes it into the station, or
 * rejects it and restores the box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Timers;




namespace WadeEditor
{
    #region Main
    public partial class CMain : Form
    {
        #region Definitions

        public const int WECMaxMW = 65232;

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miFileNew;
        private System.Windows.Forms.ToolStripMenuItem miFileSave;
        private System.Windows.Forms.ToolStripMenuItem miFileQuit;
        private System.Windows.Forms.ToolStripMenuItem miFileOpen;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sbToolTipField;
        private System.Windows.Forms.ToolStripStatusLabel sbClockField;
        private System.Windows.Forms.ToolStripMenuItem miFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.TableLayoutPanel tblPanel;
        private System.Windows.Forms.Label labData;
        private System.Windows.Forms.Label labProperty;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mibuild;
        private System.Windows.Forms.ToolStripMenuItem miBuildConfiguration;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView tvProject;
        private System.Windows.Forms.TextBox tbOutput;
        private System.Windows.Forms.TreeView tvEditVars;
        private System.Windows.Forms.ToolStripMenuItem miPrepareUnityProPart;
        private System.Windows.Forms.DataGridView dgvVarsEdit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miContentsMenu;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripMenuItem extrasMenu;
        private System.Windows.Forms.ToolStripMenuItem cleanupLogWindowMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        public static DTBoxOutput TBoxHook;

        private System.Windows.Forms.DataGridViewCell m_clickedCell;
        private System.Windows.Forms.ContextMenuStrip m_contextMenu;

        private CStation m_Station;
        
        public static List<CSystemData> m_SystemDatas;

        private List<Label> m_LabelList;
        private List<CTextBox> m_TextBoxList;
        private List<CheckBox> m_CheckBoxList;
        private List<ComboBox> m_ComboBoxList;

        private bool m_dirty;
        private bool m_bExists;
        private bool m_bBuildDone;

        private String m_filename;
        private OpenFileDialog m_openFileDialog1;
        private SaveFileDialog m_saveFileDialog1;

        private CBuilder m_Builder;
        /// <summary>
        /// Supplies the station list walked by WEMConfigurationCheckOK and the lookup by station
        /// name used by every editor handler below.
        /// </summary>
        private CProject m_Project;
        private CTreeViewer m_TreeViewer;
        /// <summary>
        /// Its StationInWork value chooses which station the single-command and integrated-total
        /// handlers read and change.
        /// </summary>
        private CBasics m_Basics;
        private COperatingQueue m_OperatingQueue;
        private TreeNode m_ActiveTreeNode;
        private String m_TreeNodePrevName;
        private int m_ExceptionCode;

        private CVarsEditTreeData m_VarsEditTreeData;
        private int[,] m_VarsEditorColumnsWidth;
        private int[] m_VarsEditorColumns1to6;
        private string m_sLCID;

        private CUnityApp m_Unity;

        public static HelpProvider publicHelpProvider;
        public static TableLayoutPanel publicTableLayoutPanel;

        public static WEDUpdateSaveMenu UpdateSaveMenu;

        #endregion

        #region Construction


        #endregion

        #region Utility-Methods

        /// <summary>
        /// When bReport is false the message is dropped. Otherwise a space is forced in front of
        /// the text so it reads apart from the time bracket. The line is inserted at position 0, so
        /// the newest message is on top. For example "Foo" becomes "[time] Foo" plus CRLF ahead of
        /// all older output. With bReport true, a null sMsg throws at StartsWith.
        /// </summary>
        public void WEMShowMessage(Boolean bReport, String sMsg)
        {
            if (bReport)
            {
                if (!sMsg.StartsWith(" "))
                    sMsg = sMsg.Insert(0, " ");
                tbOutput.Text = tbOutput.Text.Insert(0, "[" + System.DateTime.Now.ToString() + "]" + sMsg + "\r\n");
                splitContainer2.Panel1.Focus();
            }
        }

        /// <summary>
        /// Builds a new ResourceManager on each call for the AppStrings resources of this assembly
        /// and looks the key up in the current UI culture. ResourceManager.GetString returns null
        /// for an unknown key, so callers may format or show null.
        /// </summary>
        public static String WEMGetString(String sResource)
        {
            string s;

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("WadeEditor.Resources.AppStrings", typeof(CMain).Assembly);
            s = resources.GetString(sResource);

            resources = null;
            return s;
        }

        /// <summary>
        /// Writes one row per configuration part: column 0 holds the part index, column 1 its start
        /// address and column 2 its object count. The table must have at least
        /// WEEConfParts.NumOfParts rows and three columns; every row in that range is overwritten,
        /// so one table can be reused for several stations.
        /// </summary>
        private static void WEMInitConfList(CStation s, ref int[,] confList)
        {
            for (int i = 0; i < (int)WEEConfParts.NumOfParts; ++i)
            {
                confList[i, 0] = i;
                confList[i, 1] = s.WEMGetObjectAddressToIndex(i);
                confList[i, 2] = s.WEMGetObjectsCountToIndex(i);
            }
        }

        /// <summary>
        /// Quicksort, ascending on column col over the inclusive row range start..end. Whole rows
        /// are swapped, so a part's index, address and count stay together. Equal keys may change
        /// order. Example on column 1 with addresses 30,10,20: the pivot is 10 and rows 0 and 1
        /// swap to give 10,30,20. The right half (rows 1..2, pivot 30) then swaps to give 10,20,30.
        /// </summary>
        private static void WEMSortConfList(ref int[,] numbers, int start, int end, int col)
        {
            int i = start;
            int j = end;
            // One-row buffer that carries all three columns of a row during a swap.
            int[,] tmp = new int[1,3];
            int pivot;

            pivot = numbers[(i + j) / 2, col];

            /* split the array in two parts */
            do
            {
                // The i < end and j > start guards keep the scans inside the range even when no
                // element stops them.
                while (numbers[i, col] < pivot && i < end)
                {
                    i++;
                }

                while (numbers[j, col] > pivot && j > start)
                {
                    j--;
                }

                // Swaps when i equals j as well; that self-swap is harmless and moves both indices
                // past the pivot so the outer loop ends.
                if (i <= j)
                {
                    tmp[0, 0]       = numbers[i, 0];
                    tmp[0, 1]       = numbers[i, 1];
                    tmp[0, 2]       = numbers[i, 2];

                    numbers[i, 0]   = numbers[j, 0];
                    numbers[i, 1]   = numbers[j, 1];
                    numbers[i, 2]   = numbers[j, 2];

                    numbers[j, 0]   = tmp[0, 0];
                    numbers[j, 1]   = tmp[0, 1];
                    numbers[j, 2]   = tmp[0, 2];

                    i++;
                    j--;
                }
            } while (i <= j);

            /* tail recursion */
            if (start < j)
            {
                // Recurses only where at least two rows remain on that side; single-row or empty
                // sides are already in order.
                WEMSortConfList(ref numbers, start, j, col);
            }
            if (i < end)
            {
                WEMSortConfList(ref numbers, i, end, col);
            }

            tmp = null;
        }

        /// <summary>
        /// Asks the station whether each of the seven data-object structure names is unique. The
        /// &amp;= keeps evaluating after a failure, so every name is checked, but only one combined
        /// message is written. This message always shows because it passes true to WEMShowMessage.
        /// The device configuration structure name is not part of this check.
        /// </summary>
        private bool WEMCheckStructureNames(CStation station)
        {
            bool bFlag = true;
            bFlag &= station.WEMIsUniqueStructName(station.WEPSinglePointsValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPSingleCommandsValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPDoublePointsValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPDoubleCommandsValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPMeasuredValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPIntegratedTotalsValue.WEPStructName);
            bFlag &= station.WEMIsUniqueStructName(station.WEPSetPointsValue.WEPStructName);
            if (!bFlag)
            {
                String sMsg = station.WEPStationName + ": " + WEMGetString("Structure_Names_not_unique");
                WEMShowMessage(true, sMsg);
            }
            return bFlag;
        }

        /// <summary>
        /// Same pattern as WEMCheckStructureNames, applied to the seven part prefixes, with its own
        /// combined message that always shows.
        /// </summary>
        private bool WEMCheckPrefixNames(CStation station)
        {
            bool bFlag = true;
            bFlag &= station.WEMIsUniquePrefixName(station.WEPSinglePointsValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPSingleCommandsValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPDoublePointsValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPDoubleCommandsValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPMeasuredValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPIntegratedTotalsValue.WEPPrefix);
            bFlag &= station.WEMIsUniquePrefixName(station.WEPSetPointsValue.WEPPrefix);
            if (!bFlag)
            {
                String sMsg = station.WEPStationName + ": " + WEMGetString("Prefix_Names_not_unique");
                WEMShowMessage(true, sMsg);
            }
            return bFlag;
        }

        /// <summary>
        /// Fails only when sName is strictly longer than nMaxLength, so a length of 32 passes and
        /// 33 fails. The message names sMessage rather than sName, so the caller can report a short
        /// part prefix while testing the longer combined name.
        /// </summary>
        private bool WEMCheckLength(int nMaxLength, String sName, String sStationName, String sMessage)
        {
            bool bFlag = true;
            if (sName.Length > nMaxLength)
            {
                bFlag = false;
                String sMsg = String.Format("{0}: {1}", sStationName, String.Format(WEMGetString("Variable_NameLength_overun"), sMessage)); //Max 32 Zeichen
                WEMShowMessage(true, sMsg);
            }
            return bFlag;
        }

        /// <summary>
        /// When the device prefix is enabled, each part prefix is tested as device prefix + "_" +
        /// part prefix. For example, device prefix "ST1" and part prefix "SP" give "ST1_SP", length
        /// 6, against the limit of 32. Without a device prefix only the part prefix is measured.
        /// All seven checks run and each report names the part prefix alone.
        /// </summary>
        private bool WEMCheckVariablesNameLength(CStation station)
        {
            bool bFlag = true;

            String sPrefix = "";
            if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
            {
                sPrefix = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
            }

            String sStationName = station.WEPStationName;

            bFlag &= WEMCheckLength(32, sPrefix + station.WEPSinglePointsValue.WEPPrefix, sStationName, station.WEPSinglePointsValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPSingleCommandsValue.WEPPrefix, sStationName, station.WEPSingleCommandsValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPDoublePointsValue.WEPPrefix, sStationName, station.WEPDoublePointsValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPDoubleCommandsValue.WEPPrefix, sStationName, station.WEPDoubleCommandsValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPMeasuredValue.WEPPrefix, sStationName, station.WEPMeasuredValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPIntegratedTotalsValue.WEPPrefix, sStationName, station.WEPIntegratedTotalsValue.WEPPrefix);
            bFlag &= WEMCheckLength(32, sPrefix + station.WEPSetPointsValue.WEPPrefix, sStationName, station.WEPSetPointsValue.WEPPrefix);

            return bFlag;
        }

        /// <summary>
        /// Same test as WEMCheckLength, but the report names the over-long name itself.
        /// </summary>
        private bool WEMCheckStructNameLength(int nMaxLength, String sName, String sStationName)
        {
            bool bFlag = true;
            if (sName.Length > nMaxLength)
            {
                bFlag = false;
                String sMsg = String.Format("{0}: {1}", sStationName, String.Format(WEMGetString("Variable_NameLength_overun"), sName)); //Max 32 Zeichen
                WEMShowMessage(true, sMsg);
            }
            return bFlag;
        }

        /// <summary>
        /// Covers eight structure names, the device configuration's included, each against a limit
        /// of 32 characters. Every check runs and each failure is reported separately.
        /// </summary>
        private bool WEMCheckStructureNamesLength(CStation station)
        {
            bool bFlag = true;
            String sStationName = station.WEPStationName;

            bFlag &= WEMCheckStructNameLength(32, station.WEPDeviceConfigValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPSinglePointsValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPSingleCommandsValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPDoublePointsValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPDoubleCommandsValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPMeasuredValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPIntegratedTotalsValue.WEPStructName, sStationName);
            bFlag &= WEMCheckStructNameLength(32, station.WEPSetPointsValue.WEPStructName, sStationName);

            return bFlag;
        }

        /// <summary>
        /// A null or empty prefix fails; any non-empty text, even spaces only, passes. sFault is
        /// the localized part label put into the message.
        /// </summary>
        private bool WEMCheckPrefix(String sStationName, String sPrefix, String sFault)
        {
            bool bFlag = sPrefix != null ? sPrefix.Length > 0 : false;

            if (!bFlag)
            {
                String sMsg = String.Format("{0}: {1}", sStationName, String.Format(WEMGetString("Prefix_undefined"), sFault));
                WEMShowMessage(true, sMsg);
            }

            return bFlag;
        }

        /// <summary>
        /// Requires each of the seven part prefixes to be present. Each check is reported
        /// separately and all are evaluated.
        /// </summary>
        private bool WEMCheckVariablesPrefix(CStation station)
        {
            bool bFlag = true;

            String sStationName = station.WEPStationName;

            bFlag &= WEMCheckPrefix(sStationName, station.WEPSinglePointsValue.WEPPrefix, WEMGetString("Single_points"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPSingleCommandsValue.WEPPrefix, WEMGetString("Single_commands"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPDoublePointsValue.WEPPrefix, WEMGetString("Double_points"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPDoubleCommandsValue.WEPPrefix, WEMGetString("Double_commands"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPMeasuredValue.WEPPrefix, WEMGetString("Measured_values"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPIntegratedTotalsValue.WEPPrefix, WEMGetString("Integrated_totals"));
            bFlag &= WEMCheckPrefix(sStationName, station.WEPSetPointsValue.WEPPrefix, WEMGetString("Set_points"));

            return bFlag;
        }

        /// <summary>
        /// Despite its name, it checks only that sName is non-null and non-empty; its length is not
        /// limited here. sFault is the localized part label used in the message.
        /// </summary>
        private bool WEMCheckNameLength(String sStationName, String sName, String sFault)
        {
            bool bFlag = sName != null ? sName.Length > 0 : false;

            if (!bFlag)
            {
                String sMsg = String.Format("{0}: {1}", sStationName, String.Format(WEMGetString("Structure_Name_undefined"), sFault));
                WEMShowMessage(true, sMsg);
            }

            return bFlag;
        }

        /// <summary>
        /// Requires a structure name for each of the seven data-object parts.
        /// </summary>
        private bool WEMCheckStructNames(CStation station)
        {
            bool bFlag = true;

            String sStationName = station.WEPStationName;

            bFlag &= WEMCheckNameLength(sStationName, station.WEPSinglePointsValue.WEPStructName, WEMGetString("Single_points"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPSingleCommandsValue.WEPStructName, WEMGetString("Single_commands"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPDoublePointsValue.WEPStructName, WEMGetString("Double_points"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPDoubleCommandsValue.WEPStructName, WEMGetString("Double_commands"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPMeasuredValue.WEPStructName, WEMGetString("Measured_values"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPIntegratedTotalsValue.WEPStructName, WEMGetString("Integrated_totals"));
            bFlag &= WEMCheckNameLength(sStationName, station.WEPSetPointsValue.WEPStructName, WEMGetString("Set_points"));

            return bFlag;
        }

        /// <summary>
        /// The device configuration structure name must be non-empty. Only when it is does the APX
        /// type name get its 32-character limit check. Both messages go through
        /// CUtils.WEMOutputMessage, so they are not gated by the caller's bReport flag.
        /// </summary>
        private bool WEMCheckTypesNameLength(CStation station)
        {
            bool bFlag = station.WEPDeviceConfigValue.WEPStructName.Length > 0;

            if (!bFlag)
            {
                String sMsg = String.Format("{0}: {1}", station.WEPStationName, String.Format(WEMGetString("Structure_Name_undefined"), WEMGetString("Device_configuration")));
                CUtils.WEMOutputMessage(sMsg);
            }
            else
            {
                String sTypeName = station.WEPDeviceConfigValue.WEPApxTypeName;
                if (sTypeName.Length > 32)
                {
                    bFlag = false;
                    String sMsg = String.Format("{0}: {1}", station.WEPStationName, String.Format(WEMGetString("Variable_NameLength_overun"), sTypeName)); //Max 32 Zeichen
                    CUtils.WEMOutputMessage(sMsg);
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Runs every check for each station and returns false if any station fails anywhere. bOK
        /// is shared across stations, so one failing station makes the whole result false. The
        /// failure also skips the quality-bit range check for the stations after it. With bReport
        /// false, most messages are suppressed, but the name and prefix helpers and
        /// WEMCheckTypesNameLength still write theirs.
        /// </summary>
        private bool WEMConfigurationCheckOK(bool bReport)
        {
            bool bOK = true;
            int i, nTemp1, nTemp2;
            // One row per configuration part. It is reused for every station because
            // WEMInitConfList overwrites all rows.
            int[,] confPartsAdresses = new int[(int)WEEConfParts.NumOfParts, 3];
            string sMsg;

            foreach (CStation station in m_Project.WEPStationsList)
            {
                WEMInitConfList(station, ref confPartsAdresses);
                // Sorting on column 1 orders the parts by start address so that only neighbours
                // need comparing.
                WEMSortConfList(ref confPartsAdresses, 0, confPartsAdresses.GetLength(0) - 1, 1);

                // Compares each row with the next one, starting from the row at position
                // WEEConfParts.SinglePoints.
                for (i = (int)WEEConfParts.SinglePoints; i < confPartsAdresses.GetLength(0)-1; ++i)
                {
                    // The part's end is its address plus its object count. For example, a part at
                    // 100 with 20 objects ends at 120. The next part overlaps if it starts at 110,
                    // but not at 120. A next address of 0 is never treated as an overlap.
                    nTemp1 = confPartsAdresses[i, 1] + confPartsAdresses[i, 2];
                    nTemp2 = confPartsAdresses[i + 1, 1];
                    if (nTemp1 > nTemp2 && nTemp2 > 0)
                    {
                        sMsg = station.WEPStationName + ": ";
                        sMsg += String.Format(WEMGetString("Objects_Address_Overlapping"),
                            station.WEMGetStructureNameToIndex(confPartsAdresses[i, 0]),
                            station.WEMGetStructureNameToIndex(confPartsAdresses[i + 1, 0]));
                        WEMShowMessage(bReport, sMsg);
                        bOK = false;
                    }
                }

                CStation.CDeviceConfig devConfig = station.WEPDeviceConfigValue;

                // On CPU index 0 the objects start address must be even. For example 101 fails and
                // 100 passes. Any other CPU index skips this test and goes to the range report.
                if (devConfig.WEPCpuIndex == 0 && ((int)devConfig.WEPObjectsMW & 0x01) != 0)
                {
                    sMsg = station.WEPStationName + ": ";
                    sMsg += String.Format(WEMGetString("Alignment_constraint"), devConfig.WEPObjectsMW.ToString());
                    WEMShowMessage(bReport, sMsg);

                    bOK = false;
                }
                else
                {
                    sMsg = station.WEPStationName + ": ";
                    // Reports the inclusive range from start to start + size - 1. For example,
                    // start 100 with 50 words gives 100 to 149.
                    sMsg += String.Format(WEMGetString("Data_Range_used"), 
                        devConfig.WEPObjectsMW.ToString(),
                        (devConfig.WEPObjectsMW + station.WEMGetObjectsSizeMW() - 1).ToString());                
                        WEMShowMessage(bReport, sMsg);

                    // The quality-bit range is checked only when nothing has failed so far and a
                    // quality address is set. A quality address of 0 means no quality block.
                    if (bOK && devConfig.WEPQualityMW > 0)
                    {
                        nTemp1 = devConfig.WEPObjectsMW + station.WEMGetObjectsSizeMW();
                        nTemp2 = devConfig.WEPQualityMW + station.WEMGetQBitsSizeMW();
                        // The two blocks must not overlap. When the objects start at or after the
                        // quality bits, the quality block must end at or before the objects start;
                        // for example, quality 80 with 20 words ends at 100 and passes against
                        // objects at 100. Otherwise the objects must end at or before the quality
                        // start; for example, objects at 100 with 50 words pass with quality at
                        // 150 and fail with 149.
                        if (devConfig.WEPObjectsMW >= devConfig.WEPQualityMW) 
                        {
                            bOK = (nTemp2 - devConfig.WEPObjectsMW) <= 0;
                        } 
                        else 
                        {
                            bOK = (devConfig.WEPQualityMW - nTemp1) >= 0;
                        }

                        if (!bOK) 
                        {
                            sMsg = station.WEPStationName + ": ";
                            sMsg += WEMGetString("Address_Overlapping");
                            WEMShowMessage(bReport, sMsg);
                        }
                        else 
                        {
                            sMsg = station.WEPStationName + ": ";
                            sMsg += String.Format(WEMGetString("Qualitybits_Range_used"),
                                devConfig.WEPQualityMW.ToString(),
                                (devConfig.WEPQualityMW + station.WEMGetQBitsSizeMW() - 1).ToString());
                            WEMShowMessage(bReport, sMsg);
                        }
                    }
                }

                // Indexed by EConnectionTypes values, so those three values must fall within 0..2.
                bool[] bFlags = new bool[3];

                // Single points and single commands share one limit, so each count may be within
                // range while their sum is not. These count failures are only reported here and
                // are folded into bOK at the end of the loop.
                nTemp1 = station.WEPSinglePointsValue.WEPNumber + station.WEPSingleCommandsValue.WEPNumber;
                bool bSingleCheck = nTemp1 > CSettings.MaxNumSingleVariables;
                if (bSingleCheck)
                {
                    sMsg = station.WEPStationName + ": ";
                    String s = WEMGetString("Single_Values_Count_OOB");
                    sMsg += String.Format(s, nTemp1, CSettings.MaxNumSingleVariables);
                    WEMShowMessage(bReport, sMsg);
                }

                nTemp1 = station.WEPDoublePointsValue.WEPNumber + station.WEPDoubleCommandsValue.WEPNumber;
                bool bDoubleCheck = nTemp1 > CSettings.MaxNumDoubleVariables;
                if (bDoubleCheck)
                {
                    sMsg = station.WEPStationName + ": ";
                    String s = WEMGetString("Double_Values_Count_OOB");
                    sMsg += String.Format(s, nTemp1, CSettings.MaxNumDoubleVariables);
                    WEMShowMessage(bReport, sMsg);
                }

                nTemp1 = station.WEPMeasuredValue.WEPNumber + station.WEPSetPointsValue.WEPNumber + station.WEPIntegratedTotalsValue.WEPNumber;
                bool bMeasuredCheck = nTemp1 > CSettings.MaxNumMeasuredVariables;
                if (bMeasuredCheck)
                {
                    sMsg = station.WEPStationName + ": ";
                    String s = WEMGetString("Measured_Values_Count_OOB");
                    sMsg += String.Format(s, nTemp1, CSettings.MaxNumMeasuredVariables);
                    WEMShowMessage(bReport, sMsg);
                }

                // The NetworkAddress slot is true when the slave address is 0. The SlaveAddress
                // slot is true when the network address is null or empty. Each slot records that
                // the other way of addressing is absent.
                bFlags[(int)EConnectionTypes.NetworkAddress] = station.WEPDeviceConfigValue.WEPSlaveAddressValue == 0;
                bFlags[(int)EConnectionTypes.SlaveAddress] = station.WEPDeviceConfigValue.WEPNetworkAddress == null || station.WEPDeviceConfigValue.WEPNetworkAddress.Length == 0;

                // Equal flags give true here, and the next line also requires both, so the error
                // is raised only when neither address is set. For example, slave 5 with an empty
                // network address gives true and false, so there is no error. Both set gives false
                // and false: the first step yields true, but the second clears it.
                bFlags[(int)EConnectionTypes.NoValidConnection] = !(bFlags[(int)EConnectionTypes.NetworkAddress] ^ bFlags[(int)EConnectionTypes.SlaveAddress]);
                bFlags[(int)EConnectionTypes.NoValidConnection] &= bFlags[(int)EConnectionTypes.NetworkAddress] && bFlags[(int)EConnectionTypes.SlaveAddress];
                if (bFlags[(int)EConnectionTypes.NoValidConnection])
                {
                    sMsg = station.WEPStationName + ": ";
                    sMsg += String.Format(WEMGetString("Slave_Network_Address_undefined"));
                    WEMShowMessage(bReport, sMsg);
                }

                // Convert.ToUInt32 parses the maximum's text, so that text must be a non-negative
                // integer within UInt32 range or the call throws.
                object maxValue = station.WEPIntegratedTotalsValue.WEMGetMaxValue();
                UInt32 tempValue = Convert.ToUInt32(maxValue.ToString());

                if (station.WEPIntegratedTotalsValue.WEPResetValue > tempValue)
                {
                    sMsg = station.WEPStationName + ": ";
                    String s = WEMGetString("IT_Reset_Value_OOB");
                    sMsg += String.Format(s, station.WEPIntegratedTotalsValue.WEPResetValue, station.WEPIntegratedTotalsValue.WEMGetMaxValue());
                    WEMShowMessage(bReport, sMsg);
                    bOK = false;
                }

                // These two helpers report with bReport forced true, so their messages show even
                // during a silent check.
                bOK &= WEMCheckPrefixNames(station);
                bOK &= WEMCheckStructureNames(station);

                // On CPU index 2 an objects address of 0 is rejected.
                if (station.WEPDeviceConfigValue.WEPCpuIndex == 2 && station.WEPDeviceConfigValue.WEPObjectsMW == 0)
                {
                    sMsg = station.WEPStationName + ": " + WEMGetString("Wrong_Objects_address");
                    WEMShowMessage(bReport, sMsg);
                    bOK = false;
                }

                bOK &= WEMCheckVariablesPrefix(station);
                bOK &= WEMCheckStructNames(station);

                //Datablocknamen nicht länger als 32 Zeichen wegen APX-Generation
                bOK &= WEMCheckVariablesNameLength(station);
                bOK &= WEMCheckStructureNamesLength(station);
                bOK &= WEMCheckTypesNameLength(station);

                // Folds in the count and connection results that were only reported above.
                bOK &= !bSingleCheck && !bDoubleCheck && !bMeasuredCheck && !bFlags[(int)EConnectionTypes.NoValidConnection];
            }

            return bOK;
        }

        /// <summary>
        /// Each string becomes a menu item sharing one click handler. A separator follows the item
        /// whose 1-based position equals nSeparatorPos. For example, 2 puts it after the second
        /// item, while 0 or any value above the item count adds none.
        /// </summary>
        private ContextMenuStrip WEMAddContextMenu(int nSeparatorPos, String[] sItems, EventHandler modelEvent)
        {
            int i = 0;

            ContextMenuStrip cmsArrowButton = new ContextMenuStrip();
            foreach (String s in sItems)
            {
                cmsArrowButton.Items.Add(new ToolStripMenuItem(s, null, modelEvent.Invoke));
                if (++i == nSeparatorPos)
                    cmsArrowButton.Items.Add(new ToolStripSeparator());
            }

            return cmsArrowButton;
        }


        #region SingleCommands Events

        /// <summary>
        /// When entered, the object address box is pre-filled with the station's next free object
        /// address, but only while the stored address is still 0. Only the box text changes here;
        /// the station value is written when the edit handler runs for that box.
        /// </summary>
        private void WEMSingleCommandsEnterEventHandler(Object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            if (station.WEPSingleCommandsValue.WEPObjectAddress == 0)
                if (sender is TextBox)
                    ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString();
        }

        /// <summary>
        /// Does nothing for a null station. Otherwise it dispatches on the sender's control Name,
        /// which must match the names given in WEMInitializeSingleCommands. With bReject it copies
        /// the stored value back into the box; without it, it writes the box text into the
        /// station's single-command data. The combo box path ignores bReject.
        /// </summary>
        private static void WEMSingleCommandsUpdateData(bool bReject, ref CStation station, ref Object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CSingleCommands snapshot = new CStation.CSingleCommands();
                    CStation.CSingleCommands singleCommand;

                    // A clone taken before the change, compared afterwards to decide whether the
                    // station became dirty.
                    snapshot = (CStation.CSingleCommands)station.WEPSingleCommandsValue.Clone();
                    singleCommand = station.WEPSingleCommandsValue;

                    if (sender is TextBox)
                    {
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                if (bReject)
                                    ((TextBox)sender).Text = singleCommand.WEPPrefix;
                                else
                                    singleCommand.WEPPrefix = ((TextBox)sender).Text;
                                break;
                            case "tboxNumObjects":
                                if (bReject)
                                    ((TextBox)sender).Text = singleCommand.WEPNumber.ToString();
                                else
                                    singleCommand.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                break;
                            case "tboxObjAddress":
                                if (bReject)
                                    ((TextBox)sender).Text = singleCommand.WEPObjectAddress.ToString();
                                else
                                {
                                    singleCommand.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                    // The OR means a positive address can set the station flag,
                                    // but clearing the address never resets it.
                                    station.WEPReleasedOAC |= (singleCommand.WEPObjectAddress > 0);
                                }
                                break;
                            case "tboxStructName":
                                if (bReject)
                                    ((TextBox)sender).Text = singleCommand.WEPStructName;
                                else
                                {
                                    // The structure name also becomes the APX section name, so the
                                    // two stay equal after every accepted edit here.
                                    String s = ((TextBox)sender).Text;
                                    singleCommand.WEPStructName = s;
                                    singleCommand.WEPApxSectionName = s;
                                }
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        switch (((ComboBox)sender).Name)
                        {
                            case "comboBoxDatatype":
                                // Stores the selected index and type text, and lets the
                                // single-command data map that text to its type in the context of
                                // the station.
                                singleCommand.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                singleCommand.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                singleCommand.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                    break;
                        }
                    }

                    // Marks the station dirty only when Equals reports a change; this path never
                    // clears the flag.
                    if (!snapshot.Equals(singleCommand))
                        station.WEPIsDirty = true;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Any exception in the check counts as a rejection and sounds the asterisk system sound.
        /// That includes the FormatException from a failed IsValid and a failed cast of a
        /// non-CTextBox sender. The finally block always passes the result on, so a rejected edit
        /// restores the stored value into the box.
        /// </summary>
        private void WEMSingleCommandsEventHandler(Object sender, EventArgs evt)
        {
            bool bReject = false;

            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            try
            {
                if (sender is TextBox && !((CTextBox)sender).IsValid(((TextBox)sender).Text))
                    throw new FormatException();
            }
            catch
            {
                bReject = true;
                System.Media.SystemSounds.Asterisk.Play();
            }
            finally
            {
                WEMSingleCommandsUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// Rebuilds the editor grid for one station's single commands. Labels go in column 0 and
        /// editors in column 1, rows 1 to 5, in the same order. Any exception is logged and
        /// reported as a false return instead of being thrown.
        /// </summary>
        public Boolean WEMInitializeSingleCommands(String stationName)
        {
            bool bFlag = true;
            try
            {
                ClearLists();

                // Points context help for the table panel at help topic "7".
                CUtils.WEMSetHelpProvider("7", tblPanel);
                
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CSingleCommands singleCommands = station.WEPSingleCommandsValue;

                WadeEDTEnum[] dataTypes = singleCommands.WEPWadeDataTypesSelector;
                String[] tmpDatatype = singleCommands.WEPWadeDataType.WEMGetWadeTypeNames(dataTypes);

                int nRow = 0;
                CreateLabel(0, ++nRow, WEMGetString("Prefix"));
                CreateLabel(0, ++nRow, WEMGetString("Structure_name"));
                CreateLabel(0, ++nRow, WEMGetString("Number_objects"));
                CreateLabel(0, ++nRow, WEMGetString("Objects_address"));
                CreateLabel(0, ++nRow, WEMGetString("Datatype"));

                nRow = 0;
                // The control names here are the keys WEMSingleCommandsUpdateData switches on, so
                // they must be changed together. The 32-character limit matches the length checks
                // in WEMConfigurationCheckOK.
                CTextBox tBox = CreateTextBox(1, ++nRow, ENTextBoxType.RegularUnityType, singleCommands.WEPPrefix, "tboxPrefix", null, WEMSingleCommandsEventHandler);
                tBox.MaxLength = 32;
                tBox = CreateTextBox(1, ++nRow, ENTextBoxType.RegularUnityType, singleCommands.WEPStructName, "tboxStructName", null, WEMSingleCommandsEventHandler);
                tBox.MaxLength = 32;
                // The box limit is the whole single-variable maximum, but WEMConfigurationCheckOK
                // applies that limit to single points and single commands together.
                tBox = CreateTextBox(1, ++nRow, ENTextBoxType.PositivInt, System.Convert.ToString(singleCommands.WEPNumber), "tboxNumObjects", null, WEMSingleCommandsEventHandler);
                tBox.WEPMaxValue = CSettings.MaxNumSingleVariables;
                // The object address box also gets the enter handler that pre-fills a free
                // address.
                CreateTextBoxA(1, ++nRow, ENTextBoxType.PositivInt, System.Convert.ToString(singleCommands.WEPObjectAddress), "tboxObjAddress", new EventHandler(WEMSingleCommandsEnterEventHandler), null, WEMSingleCommandsEventHandler);
                CreateComboBox(1, ++nRow, singleCommands.WEPIndexOfDataTypeSelected, tmpDatatype, "comboBoxDatatype", null, WEMSingleCommandsEventHandler);
            }
            catch (Exception ex)
            {
                bFlag = false;
                Logger.CLogger.Error(ex);
            }
            return bFlag;
        }

        /// <summary>
        /// Only forwards to WEMInitializeSingleCommands and returns its result.
        /// </summary>
        public Boolean WEMEditSingleCommands(String stationName)
        {
            bool bFlag = true;
            bFlag &= WEMInitializeSingleCommands(stationName);
            return bFlag;
        }

        #endregion

        #region IntegratedTotals Events

        /// <summary>
        /// Same pre-fill as WEMSingleCommandsEnterEventHandler, but keyed on the integrated totals'
        /// object address.
        /// </summary>
        private void WEMIntegratedTotalsEnterEventHandler(Object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            if (station.WEPIntegratedTotalsValue.WEPObjectAddress == 0)
                if (sender is TextBox)
                    ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString();
        }

        #endregion

        #endregion
    }
    #endregion

}
