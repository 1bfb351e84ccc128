/*
 * Builds and handles the editor panels for a station's double points and set points, and starts
 * the main form. WEMEditDoublePoints and WEMEditSetPoints fill tblPanel through the Create*
 * helpers, with labels in column 0 and inputs in column 1. Each input is wired to an event handler
 * that checks the text, then writes it into the station of m_Basics.StationInWork or restores the
 * stored value. The constructor picks the UI language and culture before InitializeComponent.
 * Main_FormLoad then restores the layout, creates m_Project and the other services, reads
 * command-line switches, sets the I/O limits, and opens or creates a project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Logger;

namespace WadeEditor
{
    /// <summary>
    /// main form class
    /// </summary>
    public partial class CMain : Form
    {
        /// <summary>
        /// Starts true, but the constructor replaces it with the result of the install check, the
        /// version check and the broker check. Main_FormLoad reads it to show or hide
        /// miPrepareUnityProPart.
        /// </summary>
        private bool m_IsUnityInstalled = true;

        //language specific
        private string[] m_SupportedLanguages = { "de", "en" };

        /// <summary>
        /// Copies one edited control's value into the station's double points, or puts the stored
        /// value back into the control when bReject is true. With a null station it does nothing.
        /// The caller passes the control as sender and the edited data is found by the control's
        /// Name.
        /// </summary>
        private static void WEMDoublePointsUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CDoublePoints dpNew;
                    CStation.CDoublePoints dpOld = new CStation.CDoublePoints();

                    // The clone is the snapshot taken before the edit. The Equals check at the end
                    // compares against it to decide whether the station becomes dirty.
                    dpOld = (CStation.CDoublePoints)station.WEPDoublePointsValue.Clone();
                    dpNew = station.WEPDoublePointsValue;

                    // The Name strings must match the ctrlName values given in
                    // WEMInitializeDoublePoints. A control whose name matches no case changes
                    // nothing, so the dirty check finds no difference.
                    if (sender is TextBox)
                    {
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                // Setting Text to a different value raises TextChanged again, so
                                // the handler re-enters and checks the restored text.
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = dpNew.WEPPrefix;
                                    break;
                                }
                                dpNew.WEPPrefix = ((TextBox)sender).Text;
                                break;

                            case "tboxNumObjects":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = dpNew.WEPNumber.ToString();
                                    break;
                                }
                                dpNew.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                break;

                            case "tboxObjAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = dpNew.WEPObjectAddress.ToString();
                                    break;
                                }
                                dpNew.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                // The |= only ever sets WEPReleasedOAC to true. For example,
                                // address 12 sets it, and a later address of 0 leaves it as it
                                // was.
                                station.WEPReleasedOAC |= (dpNew.WEPObjectAddress > 0);
                                break;

                            case "tboxStructName":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = dpNew.WEPStructName;
                                    break;
                                }
                                {
                                    // The structure name is also written as the section name, so
                                    // the two stay equal after every accepted edit.
                                    String txt = ((TextBox)sender).Text;
                                    dpNew.WEPStructName = txt;
                                    dpNew.WEPApxSectionName = txt;
                                }
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        switch (((ComboBox)sender).Name)
                        {
                            case "comboBoxDatatype":
                                // Three things follow one selection: the index, the type name
                                // text, and WEMSetIndexToDatatypeName with the same text and the
                                // station.
                                dpNew.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                dpNew.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                dpNew.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                                break;

                            case "comboBoxCycles":
                                // The index is a position in m_Project.WEPCyclesList, the list the
                                // combo box was filled from.
                                dpNew.WEPCycleIndex = ((ComboBox)sender).SelectedIndex;
                                break;
                        }
                    }

                    // This only raises WEPIsDirty. An edit that returns a field to its saved value
                    // does not clear it.
                    if (dpOld.Equals(dpNew) == false)
                    {
                        station.WEPIsDirty = true;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// method for handling changes on the double point controls.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="evt">object (here not interested).</param>
        private void WEMDoublePointsEventHandler(object sender, EventArgs evt)
        {
            // bReject stays false unless the check below throws. A text box that is not a CTextBox
            // fails the cast, and that also counts as a reject.
            bool bReject = false;

            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            try
            {
                // Only text boxes are checked. Combo boxes are DropDownList, so their selection is
                // always one of their own items.
                if ((sender is TextBox) && (((CTextBox)sender).IsValid(((TextBox)sender).Text) == false))
                {
                    throw new FormatException();
                }
            }
            catch
            {
                bReject = true;
                // The beep is the user's only sign that the input was refused and will be reset.
                System.Media.SystemSounds.Asterisk.Play();
            }
            finally
            {
                // The finally block runs the update both on the accept path and on the reject
                // path.
                WEMDoublePointsUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// method to create ui elements regarding double point editing
        /// </summary>
        /// <param name="stationName">Station in work</param>
        /// <returns>True, if success</returns>
        public bool WEMInitializeDoublePoints(String stationName)
        {
            // Returns false and logs the exception if any step throws. Controls created before the
            // failure stay in tblPanel.
            bool bRet = true;

            try
            {
                // ClearLists only empties the tracking lists. Removing the old controls from
                // tblPanel is not done here.
                ClearLists();
                CUtils.WEMSetHelpProvider("4", tblPanel);

                //set fields from settings file
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CDoublePoints dp = station.WEPDoublePointsValue;
                // The selector limits which WADE data types are offered. wdt holds their names in
                // the order the combo box shows them.
                WadeEDTEnum[] we = dp.WEPWadeDataTypesSelector;
                String[] wdt = dp.WEPWadeDataType.WEMGetWadeTypeNames(we);
                // row is pre-incremented, so the first label goes to row 1. Row 0 would get
                // CreateLabel's header style.
                int row = 0;

                CreateLabel(0, ++row, WEMGetString("Prefix"));
                CreateLabel(0, ++row, WEMGetString("Structure_name"));
                CreateLabel(0, ++row, WEMGetString("Number_objects"));
                CreateLabel(0, ++row, WEMGetString("Objects_address"));
                CreateLabel(0, ++row, WEMGetString("Datatype"));
                CreateLabel(0, ++row, WEMGetString("Query_cycle"));

                // The reset to 0 makes the input controls use the same rows 1 to 6 as the labels,
                // so each one sits next to its label.
                row = 0;

                // The TextChanged handler is attached after the initial text is set, so filling
                // the box does not fire an edit.
                CTextBox txtBox = CreateTextBox(1, ++row, ENTextBoxType.RegularUnityType, dp.WEPPrefix, "tboxPrefix", null, WEMDoublePointsEventHandler);
                txtBox.MaxLength = 32;
                
                txtBox = CreateTextBox(1, ++row, ENTextBoxType.RegularUnityType, dp.WEPStructName, "tboxStructName", null, WEMDoublePointsEventHandler);
                txtBox.MaxLength = 32;

                txtBox = CreateTextBox(1, ++row, ENTextBoxType.PositivInt, Convert.ToString(dp.WEPNumber), "tboxNumObjects", null, WEMDoublePointsEventHandler);
                // The limit comes from WEMSetupMaxIoValues, which Main_FormLoad runs once at
                // start: 50 for firmware type A and 500 otherwise.
                txtBox.WEPMaxValue = CSettings.MaxNumDoubleVariables;

                // CreateTextBoxA adds an Enter handler on top of the TextChanged one.
                CreateTextBoxA(1, ++row, ENTextBoxType.PositivInt, Convert.ToString(dp.WEPObjectAddress), "tboxObjAddress", WEMDoublePointsEnterEventHandler, null, WEMDoublePointsEventHandler);

                // The stored index must lie inside the item array. A ComboBox throws
                // ArgumentOutOfRangeException for anything other than -1 or a valid position, and
                // the catch below then reports failure.
                CreateComboBox(1, ++row, dp.WEPIndexOfDataTypeSelected, wdt, "comboBoxDatatype", null, WEMDoublePointsEventHandler);
                CreateComboBox(1, ++row, dp.WEPCycleIndex, m_Project.WEPCyclesList, "comboBoxCycles", null, WEMDoublePointsEventHandler);

            }
            catch (Exception e)
            {
                bRet = false;
                CLogger.Error(e);
            }
            return bRet;
        }

        /// <summary>
        /// method for editing double point data
        /// </summary>
        /// <param name="stationName">station in work</param>
        /// <returns>True, if success</returns>
        public bool WEMEditDoublePoints(String stationName)
        {
            bool bRet = true;

            // The result is simply that of WEMInitializeDoublePoints, since bRet starts true.
            bRet &= WEMInitializeDoublePoints(stationName);

            return bRet;
        }

        /// <summary>
        /// When the address box gains focus and the stored address is 0, it proposes
        /// WEMRetieveNextObjAddress. Writing Text raises TextChanged, so the proposal is checked
        /// and stored like typed input.
        /// </summary>
        private void WEMSetPointsEnterEventHandler(object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            if ((station.WEPSetPointsValue.WEPObjectAddress == 0)
                && (sender is TextBox))
            {
                ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString();
            }
        }

        /// <summary>
        /// Works the same way as WEMDoublePointsUpdateData, but on WEPSetPointsValue. It uses the
        /// control names from WEMInitializeSetPoints.
        /// </summary>
        private static void WEMSetPointsUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CSetPoints bpNew;
                    CStation.CSetPoints bpOld = new CStation.CSetPoints();

                    // This is the snapshot taken before the edit, used by the Equals check that
                    // sets WEPIsDirty.
                    bpOld = (CStation.CSetPoints)station.WEPSetPointsValue.Clone();
                    bpNew = station.WEPSetPointsValue;

                    if (sender is TextBox)
                    {
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = bpNew.WEPPrefix;
                                    break;
                                }
                                bpNew.WEPPrefix = ((TextBox)sender).Text;
                                break;

                            case "tboxNumObjects":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = bpNew.WEPNumber.ToString();
                                    break;
                                }
                                bpNew.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                break;

                            case "tboxObjAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = bpNew.WEPObjectAddress.ToString();
                                    break;
                                }
                                bpNew.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                // As for double points, a positive address latches WEPReleasedOAC
                                // to true, and an address of 0 leaves it unchanged.
                                station.WEPReleasedOAC |= (bpNew.WEPObjectAddress > 0);
                                break;

                            case "tboxStructName":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = bpNew.WEPStructName;
                                    break;
                                }
                                {
                                    String txt = ((TextBox)sender).Text;
                                    bpNew.WEPStructName = txt;
                                    bpNew.WEPApxSectionName = txt;
                                }
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        // Set points have no cycle combo box, so only the data type case is
                        // handled here.
                        switch (((ComboBox)sender).Name)
                        {
                            case "comboBoxDatatype":
                                bpNew.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                bpNew.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                bpNew.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                                break;
                        }
                    }

                    if (bpOld.Equals(bpNew) == false)
                    {
                        station.WEPIsDirty = true;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// method for handling changes on the set point controls.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="evt">object (here not interested).</param>
        private void WEMSetPointsEventHandler(object sender, EventArgs evt)
        {
            // bReject is set only when the validity check throws, including when a text box is not
            // a CTextBox.
            bool bReject = false;

            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            try
            {
                // The text is checked before the update runs, so invalid input is never converted
                // and stored.
                if ((sender is TextBox) && (((CTextBox)sender).IsValid(((TextBox)sender).Text) == false))
                {
                    throw new FormatException();
                }
            }
            catch
            {
                bReject = true;
                System.Media.SystemSounds.Asterisk.Play();
            }
            finally
            {
                // The finally block always runs, so a reject resets the control and an accept
                // stores the value.
                WEMSetPointsUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// method to create ui elements regarding set point editing
        /// </summary>
        /// <param name="stationName">Station in work</param>
        /// <returns>True, if success</returns>
        public bool WEMInitializeSetPoints(String stationName)
        {
            bool bRet = true;

            try
            {
                ClearLists();
                // Uses the same layout as the double point editor, but with five rows and no query
                // cycle row.
                CUtils.WEMSetHelpProvider("9", tblPanel);

                //set fields from settings file
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CSetPoints sp = station.WEPSetPointsValue;
                WadeEDTEnum[] we = sp.WEPWadeDataTypesSelector;
                String[] wdt = sp.WEPWadeDataType.WEMGetWadeTypeNames(we);
                int row = 0;

                CreateLabel(0, ++row, WEMGetString("Prefix"));
                CreateLabel(0, ++row, WEMGetString("Structure_name"));
                CreateLabel(0, ++row, WEMGetString("Number_objects"));
                CreateLabel(0, ++row, WEMGetString("Objects_address"));
                CreateLabel(0, ++row, WEMGetString("Datatype"));

                row = 0;

                CTextBox txtBox = CreateTextBox(1, ++row, ENTextBoxType.RegularUnityType, sp.WEPPrefix, "tboxPrefix", null, WEMSetPointsEventHandler);
                txtBox.MaxLength = 32;

                txtBox = CreateTextBox(1, ++row, ENTextBoxType.RegularUnityType, sp.WEPStructName, "tboxStructName", null, WEMSetPointsEventHandler);
                txtBox.MaxLength = 32;
                
                txtBox = CreateTextBox(1, ++row, ENTextBoxType.PositivInt, Convert.ToString(sp.WEPNumber), "tboxNumObjects", null, WEMSetPointsEventHandler);
                // The limit for set points is CSettings.MaxNumMeasuredVariables: 1000 for firmware
                // type A and 500 otherwise.
                txtBox.WEPMaxValue = CSettings.MaxNumMeasuredVariables;

                // On entering this box, WEMSetPointsEnterEventHandler may fill in the next object
                // address.
                CreateTextBoxA(1, ++row, ENTextBoxType.PositivInt, Convert.ToString(sp.WEPObjectAddress), "tboxObjAddress", WEMSetPointsEnterEventHandler, null, WEMSetPointsEventHandler);

                // The index must be valid for wdt, or the ComboBox throws and the method returns
                // false.
                CreateComboBox(1, ++row, sp.WEPIndexOfDataTypeSelected, wdt, "comboBoxDatatype", null, WEMSetPointsEventHandler);

            }
            catch (Exception e)
            {
                bRet = false;
                CLogger.Error(e);
            }
            return bRet;
        }

        /// <summary>
        /// method for editing set point data
        /// </summary>
        /// <param name="stationName">station in work</param>
        /// <returns>True, if success</returns>
        public bool WEMEditSetPoints(String stationName)
        {
            bool bRet = true;

            // Returns whatever WEMInitializeSetPoints returns.
            bRet &= WEMInitializeSetPoints(stationName);

            return bRet;
        }

        /// <summary>
        /// Empties only the four tracking lists. Lists that are still null stay null until a Create
        /// method builds them, and tblPanel.Controls is left as it is.
        /// </summary>
        public void ClearLists()
        {
            if (m_LabelList != null)
                m_LabelList.Clear();

            if (m_TextBoxList != null)
                m_TextBoxList.Clear();

            if (m_CheckBoxList != null)
                m_CheckBoxList.Clear();

            if (m_ComboBoxList != null)
                m_ComboBoxList.Clear();
        }

        /// <summary>
        /// The label is tracked in m_LabelList and placed in tblPanel at (Col, Row).
        /// </summary>
        public Label CreateLabel(int Col, int Row, String sText)
        {
            Label lbl = new Label();

            if (m_LabelList == null)
            {
                m_LabelList = new List<Label>();
            }
            m_LabelList.Add(lbl);

            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl.AutoSize = true;
            // Row 0 gets a bold font on a light background as a header. The editors here start at
            // row 1, so their labels never take this branch.
            if (Row == 0)
            {
                lbl.BackColor = System.Drawing.SystemColors.ControlLight;
                lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lbl.Location = new System.Drawing.Point(4, 1);
            }
            lbl.Padding = new Padding(0, 5, 0, 0);
            // The name is empty, so a label never matches a case in the update methods.
            lbl.Name = "";
            lbl.Size = new System.Drawing.Size(175, 13);
            lbl.TabIndex = 0;
            lbl.Text = sText;

            // The cell position in tblPanel decides where the label shows; Location is set only
            // for the header case.
            tblPanel.Controls.Add(lbl, Col, Row);

            return lbl;
        }

        /// <summary>
        /// Creates a tracked CTextBox. Both handlers are optional, and null means the event is not
        /// subscribed.
        /// </summary>
        public CTextBox CreateTextBox(int Col, int Row, ENTextBoxType tbType, String sText, String ctrlName, EventHandler LeaveEventHandler, EventHandler TextChangedEventHandler)
        {
            CTextBox txTxt = new CTextBox(true);

            if (m_TextBoxList == null)
            {
                m_TextBoxList = new List<CTextBox>();
            }

            txTxt.WEPTextBoxType = tbType;
            // WEPValidated starts as the initial text, before any edit.
            txTxt.WEPValidated = sText;

            m_TextBoxList.Add(txTxt);

            txTxt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txTxt.BorderStyle = BorderStyle.None;
            txTxt.Location = new System.Drawing.Point(186, 21);
            txTxt.Name = ctrlName;
            txTxt.Size = new System.Drawing.Size(296, 13);
            txTxt.TabIndex = 0;
            // Text is set before TextChanged is subscribed below, so the initial value fires no
            // handler.
            txTxt.Text = sText;

            if (LeaveEventHandler != null)
            {
                txTxt.Leave += new EventHandler(LeaveEventHandler);
            }

            if (TextChangedEventHandler != null)
            {
                txTxt.TextChanged += new EventHandler(TextChangedEventHandler);
            }

            tblPanel.Controls.Add(txTxt, Col, Row);

            return txTxt;
        }

        /// <summary>
        /// Creates the text box as CreateTextBox does, then subscribes EnterEventHandler to Enter
        /// when it is not null.
        /// </summary>
        public CTextBox CreateTextBoxA(int Col, int Row, ENTextBoxType tbType, String sText, String ctrlName, EventHandler EnterEventHandler, EventHandler LeaveEventHandler, EventHandler TextChangedEventHandler)
        {
            CTextBox ret = CreateTextBox(Col, Row, tbType, sText, ctrlName, LeaveEventHandler, TextChangedEventHandler);

            if (EnterEventHandler != null)
            {
                ret.Enter += new EventHandler(EnterEventHandler);
            }
            return ret;
        }

        /// <summary>
        /// Creates a tracked CheckBox placed at (Col, Row), with no caption and only the checked
        /// and unchecked states.
        /// </summary>
        public CheckBox CreateCheckBox(int Col, int Row, bool bChecked, String ctrlName, EventHandler LeaveEventHandler, EventHandler CheckChangedEventHandler)
        {
            CheckBox chkBox = new CheckBox();

            if (m_CheckBoxList == null)
            {
                m_CheckBoxList = new List<CheckBox>();
            }

            m_CheckBoxList.Add(chkBox);

            chkBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkBox.Location = new System.Drawing.Point(186, 21);
            chkBox.Name = ctrlName;
            chkBox.Size = new System.Drawing.Size(57, 17);
            chkBox.TabIndex = 0;
            // ThreeState is false, so Checked fully decides the state.
            chkBox.ThreeState = false;
            chkBox.Checked = bChecked;
            chkBox.Text = "";
            chkBox.UseVisualStyleBackColor = true;

            if (LeaveEventHandler != null)
            {
                chkBox.CheckedChanged += new EventHandler(LeaveEventHandler);
            }

            if (CheckChangedEventHandler != null)
            {
                chkBox.CheckedChanged += new EventHandler(CheckChangedEventHandler);
            }

            tblPanel.Controls.Add(chkBox, Col, Row);

            return chkBox;
        }

        /// <summary>
        /// Fills a DropDownList combo box from cbItems and selects index. With DropDownList the
        /// user can only pick listed items, never type.
        /// </summary>
        public ComboBox CreateComboBox(int Col, int Row, int index, String[] cbItems, String ctrlName, EventHandler LeaveEventHandler, EventHandler IndexChangedEventHandler)
        {
            ComboBox cbCbox = new ComboBox();

            if (m_ComboBoxList == null)
            {
                m_ComboBoxList = new List<ComboBox>();
            }

            m_ComboBoxList.Add(cbCbox);

            cbCbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbCbox.Location = new System.Drawing.Point(186, 21);
            cbCbox.Name = ctrlName;
            cbCbox.Size = new System.Drawing.Size(121, 21);
            cbCbox.TabIndex = Row;
            cbCbox.DropDownStyle = ComboBoxStyle.DropDownList;

            foreach (String it in cbItems)
            {
                cbCbox.Items.Add(it);
            }
            // The index is set before SelectedIndexChanged is subscribed, so the initial selection
            // does not call the handler.
            cbCbox.SelectedIndex = index;

            if (LeaveEventHandler != null)
            {
                cbCbox.Leave += new EventHandler(LeaveEventHandler);
            }

            if (IndexChangedEventHandler != null)
            {
                cbCbox.SelectedIndexChanged += new EventHandler(IndexChangedEventHandler);
            }

            tblPanel.Controls.Add(cbCbox, Col, Row);

            return cbCbox;
        }

        /// <summary>
        /// Clamps the text of every CTextBox in publicTableLayoutPanel marked WEPIsAutoUpdatable to
        /// oMaxValue, and stores oMaxValue as its limit. It depends on the constructor having set
        /// publicTableLayoutPanel.
        /// </summary>
        static public void WEMUpdateClientData(Object oMaxValue, int nType)
        {
            foreach (Control cl in CMain.publicTableLayoutPanel.Controls)
            {
                if (cl is CTextBox)
                {
                    CTextBox txt = (CTextBox)cl;
                    if (txt.WEPIsAutoUpdatable == true)
                    {
                        txt.WEPMaxValue = oMaxValue;
                        double value = Convert.ToDouble(txt.Text);
                        double maxValue = Convert.ToDouble(oMaxValue.ToString());
                        switch (nType)
                        {
                            case (int)ENDataType.RealType:
                                // Real values keep their fraction. For example, 12.5 with a
                                // maximum of 10 becomes "10".
                                txt.Text = Math.Min(value, maxValue).ToString();
                                break;

                            case (int)ENDataType.IntType:
                            case (int)ENDataType.DintType:
                            case (int)ENDataType.UintType:
                            case (int)ENDataType.UdintType:
                            case (int)ENDataType.UsintType:
                                // Integer types are compared as uint, so a fraction is cut off
                                // first: 7.9 with a maximum of 100 becomes "7".
                                txt.Text = Math.Min((uint)value, (uint)maxValue).ToString();
                                break;

                            default:
                                // Any other nType resets the box to "0".
                                txt.Text = "0";
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives access to the m_Project instance that Main_FormLoad creates.
        /// </summary>
        public CProject WEPProjectData
        {
            get
            {
                return m_Project;
            }
        }
        
        /// <summary>
        /// Settles the language and culture first, because InitializeComponent loads localized
        /// designer resources. It also checks for the Unity tool and connects the message and
        /// save-menu delegates.
        /// </summary>
        public CMain()
        {
            CLogger.Info("CMain is starting");

            //look for prefered language
            string lang = CRegistryUtils.ReadPreferedLanguage(Application.ProductName, ref m_sLCID);
            // m_sLCID is passed by ref to the read call, and this branch keeps whatever value that
            // call leaves in it.
            if (lang != null)
            {
                // Maps the stored language to the first supported code that contains it. For
                // example, "de" maps to "de". With no match, lang stays as read.
                foreach (string l in m_SupportedLanguages)
                {
                    if (l.Contains(lang))
                    {
                        lang = l;
                        break;
                    }
                }
            }
            else
            {
                // With nothing in the registry, the saved default language is used, and "en" is
                // the fallback.
                if (Properties.Settings.Default.AppDefaultLanguage != null)
                {
                    lang = Properties.Settings.Default.AppDefaultLanguage;
                }
                else
                {
                    lang = "en";
                }
                // Nothing stored in the registry yet: the LCID follows the default language.
                m_sLCID = lang.Equals("de", StringComparison.OrdinalIgnoreCase) ? "1031" : "1033";
            }

            //get arguments given at application start
            String[] sArgs = Environment.GetCommandLineArgs();
            // Index 0 is the program path, so switches are read from index 1.
            for (int i = 1; i < sArgs.Length; i++)
            {
                if (sArgs[i].ToLower().Contains("/lang="))
                {
                    int nLangID = 0;
                    string sArgLang = sArgs[i].ToLower();
                    // Only a value containing "=de" gives German with LCID 1031. Anything else,
                    // for example "/lang=fr", gives "en" with 1033.
                    if (sArgLang.Contains("=de"))
                    {
                        sArgLang = "de";
                        nLangID = 1031;
                    }
                    else
                    {
                        sArgLang = "en";
                        nLangID = 1033;
                    }

                    // The registry is written only when the switch differs from the current
                    // language. For several /lang= switches, the last one that differs wins.
                    if (!sArgLang.Equals(lang, StringComparison.OrdinalIgnoreCase))
                    {
                        CRegistryUtils.WritePreferedLanguage(Application.ProductName, sArgLang, nLangID);
                        lang = sArgLang;
                        m_sLCID = nLangID.ToString();
                    }
                }
            }

            //save desision
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Convert.ToInt32(m_sLCID));
            // This keeps the chosen language for later starts. The UI culture set just above must
            // come before InitializeComponent, or the designer text would load in the thread's
            // previous culture.
            Properties.Settings.Default.AppDefaultLanguage = lang;

            //call the designer generated code
            InitializeComponent();

            // These fields start out as no exception code, no existing project and no finished
            // build.
            m_ExceptionCode = 0;
            m_bExists = false;
            m_bBuildDone = false;
            string sLocation = "";

            // These static copies let static code such as WEMUpdateClientData reach the form's
            // help provider and table panel.
            publicHelpProvider = helpProvider;
            publicTableLayoutPanel = tblPanel;

            //find Unity Pro
            m_IsUnityInstalled = CProcess.WEMIsUnityInstalled(ref sLocation);
            // Both the install check and WEMUnityVersion() returning at least 400 are needed to
            // keep the flag true.
            m_IsUnityInstalled &= (CProcess.WEMUnityVersion() >= 400);

            if (m_IsUnityInstalled == true)
            {
                m_Unity = new CUnityApp();
                // A CUnityApp is created only to read WEPPServerBrokerAvailable. It is then
                // dropped, so no instance stays held after construction.
                m_IsUnityInstalled = m_Unity.WEPPServerBrokerAvailable;
                m_Unity = null;
            }

            // log unity location
            string mes = string.Format("About Unity Pro information found: {0} {1}", sLocation, CProcess.WEMUnityVersion());
            CLogger.Info(mes);

            // These delegates let other code write to the output box and refresh the save menu
            // through the form.
            TBoxHook = new DTBoxOutput(WEMShowMessage);
            UpdateSaveMenu = new WEDUpdateSaveMenu(WEMUpdateSaveMenu);

            CLogger.Info("CMain is finished");
        }

        /// <summary>
        /// method for adjusting format etc. of controls
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">object</param>
        private void Main_FormLoad(object sender, EventArgs e)
        {
            CLogger.Info("Main_FormLoad is starting");

            //set the help file
            string maFileName = System.Reflection.Assembly.GetEntryAssembly().Location;
            // The help file path depends on m_sLCID. For LCID 1033 it is the program folder, then
            // Doc\1033\WadeEditor.CHM.
            String helpFilePath = System.IO.Path.GetDirectoryName(maFileName) + "\\Doc\\" + m_sLCID + "\\WadeEditor.CHM";
            helpProvider.HelpNamespace = helpFilePath;
            helpProvider.SetHelpNavigator(this, HelpNavigator.TableOfContents);
            helpProvider.SetShowHelp(this, true);

            int iTemp = Properties.Settings.Default.StartFormLeft;
            // A negative stored value falls back to a default: 0 for position, 800 for width and
            // 600 for height.
            this.Left = (iTemp < 0) ? 0 : iTemp;
            iTemp = Properties.Settings.Default.StartFormTop;
            this.Top = (iTemp < 0) ? 0 : iTemp;
            iTemp = Properties.Settings.Default.StartFormWidth;
            this.Width = (iTemp < 0) ? 800 : iTemp;
            iTemp = Properties.Settings.Default.StartFormHeight;
            this.Height = (iTemp < 0) ? 600 : iTemp;

            iTemp = Properties.Settings.Default.Splitter1Distance;
            // The stored distance is applied only when it lies strictly between Panel1MinSize and
            // the form width minus Panel2MinSize. For example, 900 on an 800-wide form is skipped,
            // because the SplitterDistance setter throws for out-of-range values.
            if ((iTemp > splitContainer1.Panel1MinSize) && iTemp < this.Width - splitContainer1.Panel2MinSize)
            {
                splitContainer1.SplitterDistance = iTemp;
            }

            iTemp = Properties.Settings.Default.Splitter2Distance;
            if ((iTemp > splitContainer2.Panel1MinSize) && iTemp < this.Width - splitContainer2.Panel2MinSize)
            {
                splitContainer2.SplitterDistance = iTemp;
            }
            // DoEvents lets the form repaint with the restored size before the slower start-up
            // steps.
            System.Windows.Forms.Application.DoEvents();

            // The background worker runs during start-up. CancelAsync at the end of this method
            // only sets its cancellation flag.
            backgroundWorker.RunWorkerAsync();
            System.Threading.Thread.Sleep(300);

            //initialize services
            m_Builder = new CBuilder();
            // m_Project does not exist until this point. Handlers that use it, such as the editors
            // above, depend on this load having run.
            m_Project = new CProject();
            m_TreeViewer = new CTreeViewer();
            m_Basics = new CBasics();
            m_OperatingQueue = new COperatingQueue();

            m_dirty = false;
            m_VarsEditTreeData = new CVarsEditTreeData();

            // set up a file dialog for further use with this application
            m_openFileDialog1 = new OpenFileDialog();
            m_openFileDialog1.InitialDirectory = ".";
            // The file-type filter text comes from the string table in the chosen language.
            m_openFileDialog1.Filter = WEMGetString("Configuration_file");
            m_openFileDialog1.FilterIndex = 1;
            m_openFileDialog1.Multiselect = false;
            m_openFileDialog1.RestoreDirectory = true;

            m_saveFileDialog1 = new SaveFileDialog();
            m_saveFileDialog1.InitialDirectory = ".";
            m_saveFileDialog1.Filter = WEMGetString("Configuration_file");
            m_saveFileDialog1.FilterIndex = 1;
            m_saveFileDialog1.RestoreDirectory = true;

            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Panel2.Visible = true;
            splitContainer1.Panel2.Visible = true;

            WEMProjectInit();

            tblPanel.Dock = DockStyle.Fill;
            tbOutput.Dock = DockStyle.Fill;
            panel1.Dock = DockStyle.Fill;
            tbOutput.Multiline = true;
            tbOutput.SelectionLength = 0;
            tbOutput.SelectionStart = 0;

            //Output for variables tab
            tvEditVars.Dock = DockStyle.Fill;
            tvEditVars.AfterSelect += new TreeViewEventHandler(WEMVarsEditView_AfterSelect);
            tvEditVars.NodeMouseClick += new TreeNodeMouseClickEventHandler(WEMVarsEditView_NodeMouseClick);
            dgvVarsEdit.Dock = DockStyle.Fill;

            // Under Mono a user setting still at its default is saved empty, and a System.Char
            // reads that back as '\0'; setting it keeps the default firmware type for the next start.
            Properties.Settings.Default.FirmwareTypeAorB = Properties.Settings.Default.FirmwareTypeAorB;
            // Command-line switches are read again here, this time for a config file path and the
            // firmware type.
            String[] sArgs = Environment.GetCommandLineArgs();
            for (int i = 1; i < sArgs.Length; i++)
            {
                if (sArgs[i].ToLower().Contains(".config") && System.IO.File.Exists(sArgs[i]))
                {
                    // Only an argument containing ".config" that names an existing file replaces
                    // the remembered config file.
                    Properties.Settings.Default.WadeConfigFile = sArgs[i];
                }
                else if (sArgs[i].ToLower().StartsWith("/fw="))
                {
                    String fw = sArgs[i].ToUpper();
                    // The character at index 4 is the one right after "/FW=", and only A or B are
                    // taken. A switch with no value is ignored.
                    if (fw.Length > 4 && (fw[4] == 'A' || fw[4] == 'B'))
                    {
                        Properties.Settings.Default.FirmwareTypeAorB = fw[4];
                    }
                }
            } // For()
            // This must come after the /fw= switch is read, since it sets the limits from
            // FirmwareTypeAorB.
            WEMSetupMaxIoValues();
            WEMSetupVarsEditorColumnWidth();

            miBuildConfiguration.Enabled = true;
            // The menu entry appears only when the check in the constructor found Unity installed
            // and its broker available.
            miPrepareUnityProPart.Visible = m_IsUnityInstalled;

            //check filename from settings
            String fileName = Properties.Settings.Default.WadeConfigFile;

            // A missing file, or an empty name, starts a new single-station project instead of
            // opening one.
            if (!System.IO.File.Exists(fileName))
            {
                CLogger.Info("New Project creation is starting");
                AppReset();
                String sMessage = String.Format(WEMGetString("Error_file_read"), fileName);

                // The read error is shown only when a file name was given. With an empty name only
                // the new-station note appears.
                if (fileName.Length > 0)
                {
                    WEMShowMessage(true, sMessage);
                }
                WEMShowMessage(true, WEMGetString("INFO_new_station_created"));
                m_Project.WEMCreateNewStation();
                FillTree();
                WEMSystemDataInit(null);
                // tabPage2 is removed and building is disabled until a real project exists.
                CUtils.WEMTabPageRemove(tabControl1, tabPage2);
                mibuild.Enabled = false;
                CLogger.Info("New Project creation is finished");
            }
            else
            {
                CLogger.Info("Opening Project is starting");
                this.open(fileName);
                CLogger.Info("Opening Project is finished");
            }
            // With only one tab page left, it is selected.
            if (tabControl1.TabPages.Count == 1)
            {
                tabControl1.SelectTab(0);
            }
            tblPanel.Visible = false;

            // Only requests cancellation; it does not wait for the worker.
            backgroundWorker.CancelAsync();
            CLogger.Info("Main_FormLoad is finished");
        }

        public int WEPExceptionCode
        {
            get { return m_ExceptionCode; }
            set { m_ExceptionCode = value; }
        }

        /// <summary>
        /// Sets the global limits that the editors use as text box maximums. Only 'A' gets 50
        /// double and 1000 measured variables; any other value, including '\0', gets 500 and 500.
        /// </summary>
        private void WEMSetupMaxIoValues()
        {
            if (Properties.Settings.Default.FirmwareTypeAorB == 'A')
            {
                CSettings.MaxNumSingleVariables = 1000;
                CSettings.MaxNumDoubleVariables = 50;
                CSettings.MaxNumMeasuredVariables = 1000;
            }
            else
            {
                CSettings.MaxNumSingleVariables = 1000;
                CSettings.MaxNumDoubleVariables = 500;
                CSettings.MaxNumMeasuredVariables = 500;
            }
        }

        /// <summary>
        /// cleaning up form data
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">object</param>
        private void Main_FormClosed(object sender, FormClosedEventArgs evt)
        {
            //store settings into startup file
            Properties.Settings.Default.StartFormLeft = this.Left;
            // The window bounds and splitter positions are saved for Main_FormLoad to restore,
            // which clamps negative values.
            Properties.Settings.Default.StartFormTop = this.Top;
            Properties.Settings.Default.StartFormWidth = this.Width;
            Properties.Settings.Default.StartFormHeight = this.Height;
            Properties.Settings.Default.Splitter1Distance = splitContainer1.SplitterDistance;
            Properties.Settings.Default.Splitter2Distance = splitContainer2.SplitterDistance;
            // The current file becomes the one Main_FormLoad opens at the next start.
            Properties.Settings.Default.WadeConfigFile = m_filename;
            WEMStoreVarsEditColumnsWidth();
            try
            {
                // A failed save shows an error with the exception message, and closing continues.
                Properties.Settings.Default.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format(WEMGetString("Error_seetings_update"), e.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// check if there is nothing to save, if any changes, the user will be asked to save them
        /// </summary>
        /// <returns>true or false, depends on current changes</returns>
        private bool nothingToSave()
        {
            //asks if file needs to be saved
            m_dirty |= m_Project.WEMDirty();

            // m_dirty combines the form's own flag with the project's dirty state. A project with
            // no stations never prompts.
            if ((m_dirty == false) || (m_Project.WEMCount() == 0))
            {
                return true;
            }
            // Save file first?  Yes, No, Cancel.
            switch (MessageBox.Show(WEMGetString("Save_changes"), WEMGetString("Program_Name"), MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    // Yes returns the result of save, so a failed save also cancels the caller's
                    // action.
                    return save(m_filename);

                case DialogResult.No:
                    return true;

                // Cancel, or closing the box, returns false so the caller keeps the current
                // configuration.
                case DialogResult.Cancel:
                default:
                    return false;
            }
        }

        /// <summary>
        /// sets the filename for the current configuration file
        /// </summary>
        private void setFormTitle()
        {
            String fileName;

            // Without a file name the title shows the localized "Unknown". Otherwise only the file
            // name is shown, for example "dir\a.config" becomes "a.config".
            if (m_filename == null)
            {
                fileName = WEMGetString("Unknown");
            }
            else
            {
                fileName = System.IO.Path.GetFileName(m_filename);
            }
            Text = Application.ProductName + " - " + fileName;
        }

        /// <summary>
        /// method for event generated by clicking on button New.
        /// When the user clicked the New menu.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">object</param>
        private void miFileNew_Click(object sender, EventArgs e)
        {
            // see if it's OK to nuke current configuration
            if (nothingToSave())
            {
                // The reset happens only after nothingToSave has saved or discarded changes, or
                // found none.
                AppReset();
                sbToolTipField.Text = WEMGetString("New_project_created");
                m_Project.WEMCreateNewStation(); // make new project
                FillTree();
                ClearTablePanel();
                tbOutput.Text = "";
                mibuild.Enabled = false;

                // The new project counts as unsaved, so a later New or exit prompts before it is
                // thrown away.
                m_dirty = true;
                m_bExists = false;
                CUtils.WEMTabPageAdd(tabControl1, tabPage1);
                tabControl1.SelectTab(0);
                tblPanel.Visible = false;
                splitContainer2.Visible = true;
                miFileSaveAs.Enabled = true;

            } // if (nothingToSave()...
        }
    } // CMain
}
