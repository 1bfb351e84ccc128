/*
 * Builds and edits a project's per-station data inside the main form. It reads each station's
 * variable tables back from an XML configuration file, or creates empty tables when there is no
 * file. It also builds the editor panels for device configuration, measured values and query
 * cycles, and handles edits of double commands. Each panel method clears the shared tblPanel, puts
 * captions in column 0 and input controls in column 1, and wires them to that panel's handlers. A
 * handler checks text boxes with CTextBox.IsValid, then calls a static update method with a reject
 * flag; the update either stores the control's value or writes the stored value back into the
 * control, and sets the dirty flag when a copy taken before the edit no longer equals the edited
 * object.
 */
using Logger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Xml;
using WadeEditor.Properties;
using UnityProBroker;

namespace WadeEditor
{
    /// <summary>
    /// Haupt-Applikation
    /// </summary>
    public partial class CMain : Form
    {
        /// <summary>
        /// Parses one station element; the reader must be on a "station" tag, otherwise an empty
        /// CSystemData is returned. The "name" attribute becomes WEPAppliedToStation. The reader
        /// then moves forward to "variables" and reads seven groups in the fixed order
        /// single_points, single_commands, double_points, double_commands, measured, set_points,
        /// integrated_totals. The reader only moves forward, and each group read leaves it at that
        /// group's end, so the file must hold the groups in this same order.
        /// </summary>
        private CMain.CSystemData WEMReadVariables(XmlReader xmlReader)
        {
            CMain.CSystemData _SystemData = new CMain.CSystemData();
            if (xmlReader.Name.Equals("station", StringComparison.InvariantCulture))
            {
                // The attribute loop stops at the first "name" attribute; without one, this method
                // leaves WEPAppliedToStation unset.
                while (xmlReader.MoveToNextAttribute())
                {
                    if (xmlReader.Name.Equals("name", StringComparison.InvariantCulture))
                    {
                        _SystemData.WEPAppliedToStation = xmlReader.Value;
                        break;
                    }
                }
                // If no "variables" element follows, none of the seven table properties is
                // assigned by this method.
                if (xmlReader.ReadToFollowing("variables"))
                {
                    _SystemData.WEPSinglePoints = WEMReadDigitalPoints(xmlReader, "single_points");
                    _SystemData.WEPSingleCommands = WEMReadDigitalPoints(xmlReader, "single_commands");
                    _SystemData.WEPDoublePoints = WEMReadDigitalPoints(xmlReader, "double_points");
                    _SystemData.WEPDoubleCommands = WEMReadDigitalPoints(xmlReader, "double_commands");
                    _SystemData.WEPMeasured = WEMReadMeasured(xmlReader);
                    _SystemData.WEPSetPoints = WEMReadSetPoints(xmlReader);
                    _SystemData.WEPIntegratedTotals = WEMReadIntegratedTotals(xmlReader);
                }
            }
            return _SystemData;
        }

        /// <summary>
        /// Loads the station tables into m_SystemDatas, which is created on the first call. With an
        /// existing file, the list is cleared and refilled with one CSystemData per station
        /// element, in file order. With a null or missing path, a list that already has entries is
        /// kept as it is. Only an empty list gets one blank set of tables for each station in
        /// m_Project.WEPStationsList, named after the station. Stations read before an exception
        /// stay in the list, because the catch does not clear it.
        /// </summary>
        public void WEMSystemDataInit(string sFile)
        {
            if (m_SystemDatas == null)
            {
                m_SystemDatas = new List<CSystemData>();
            }
            XmlReader xmlReader = null;
            try
            {
                if (sFile != null && File.Exists(sFile))
                {
                    XmlReaderSettings settings;
                    settings = new XmlReaderSettings();
                    // Without whitespace nodes, the Name comparisons in the reading methods meet
                    // the elements directly.
                    settings.IgnoreWhitespace = true;
                    xmlReader = XmlReader.Create(sFile, settings);
                    xmlReader.MoveToContent();
                    m_SystemDatas.Clear();
                    // Each pass jumps to the next "station", and WEMReadVariables consumes it up
                    // to its last group, so the next Read continues after it. Once no station is
                    // left, ReadToFollowing runs to the end and Read returns false.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.ReadToFollowing("station"))
                        {
                            m_SystemDatas.Add(WEMReadVariables(xmlReader));
                        }
                    }
                    xmlReader.Close();
                }
                else
                {
                    if (m_SystemDatas.Count == 0)
                    {
                        foreach (CStation stat in m_Project.WEPStationsList)
                        {
                            m_SystemDatas.Add(WEMCreateNewVariableLists(stat.WEPStationName));
                        }
                    }
                }
            }
            catch
            {
                // A read error still releases the file.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// Builds the digital table: the six common columns plus State0, State1 and Comment, the
        /// same columns WEMReadDigitalPoints builds. For a non-null collection, each variable
        /// creates its own row against this table's columns. A null collection yields the columns
        /// only, which is what WEMCreateNewVariableLists relies on.
        /// </summary>
        private static DataTable WEMCreateSystemDataDigitalPoints(CBuilder.CDigitalVariables cData)
        {
            DataTable retTbl = new DataTable();
            WEMPutCommonColumns(retTbl);
            retTbl.Columns.Add(new DataColumn("State0", typeof(string)));
            retTbl.Columns.Add(new DataColumn("State1", typeof(string)));
            retTbl.Columns.Add(new DataColumn("Comment", typeof(string)));

            if (cData != null)
            {
                foreach (CBuilder.CDigitalVariable digitalVariable in cData)
                {
                    retTbl.Rows.Add(digitalVariable.WEMCreateDigital(retTbl));
                }
            }
            return retTbl;
        }


        /// <summary>
        /// Measured table: the common columns plus Unit, three variation columns and Comment.
        /// Tables read back by WEMReadMeasured have only Unit and Comment after the common columns,
        /// so code using these tables meets both shapes. Null input gives columns without rows.
        /// </summary>
        private static DataTable WEMCreateSystemDataMeasured(CBuilder.CMeasuredVariables cData)
        {
            DataTable retTbl = new DataTable();
            WEMPutCommonColumns(retTbl);
            retTbl.Columns.Add(new DataColumn("Unit", typeof(string)));
            retTbl.Columns.Add(new DataColumn("VariationMethod", typeof(string)));
            retTbl.Columns.Add(new DataColumn("VariationValue", typeof(string)));
            retTbl.Columns.Add(new DataColumn("VariationMinimum", typeof(string)));
            retTbl.Columns.Add(new DataColumn("Comment", typeof(string)));

            if (cData != null)
            {
                foreach (CBuilder.CMEVariable measuredVariable in cData)
                {
                    retTbl.Rows.Add(measuredVariable.WEMCreateMeasured(retTbl));
                }
            }
            return retTbl;
        }


        /// <summary>
        /// Integrated totals table with Maximal value, Period and Comment. The foreach casts each
        /// element of the CMeasuredVariables collection to CITVariable, so an element of another
        /// type throws InvalidCastException.
        /// </summary>
        private static DataTable WEMCreateSystemDataIntegratedTotals(CBuilder.CMeasuredVariables cData)
        {
            DataTable retTbl = new DataTable();
            WEMPutCommonColumns(retTbl);
            retTbl.Columns.Add(new DataColumn("Maximal value", typeof(string)));
            retTbl.Columns.Add(new DataColumn("Period", typeof(string)));
            retTbl.Columns.Add(new DataColumn("Comment", typeof(string)));

            if (cData != null)
            {
                foreach (CBuilder.CITVariable itVariable in cData)
                {
                    retTbl.Rows.Add(itVariable.WEMCreateIntegratedTotals(retTbl));
                }
            }
            return retTbl;
        }


        /// <summary>
        /// Set points table: only Comment beyond the common columns; each CVariable builds its row
        /// through WEMCreate.
        /// </summary>
        private static DataTable WEMCreateSystemDataSetpoints(CBuilder.CVariables cData)
        {
            DataTable retTbl = new DataTable();
            WEMPutCommonColumns(retTbl);
            retTbl.Columns.Add(new DataColumn("Comment", typeof(string)));

            if (cData != null)
            {
                foreach (CBuilder.CVariable variable in cData)
                {
                    retTbl.Rows.Add(variable.WEMCreate(retTbl));
                }
            }
            return retTbl;
        }

        /// <summary>
        /// Creates the blank table set for one station: seven separate DataTable instances with
        /// columns and no rows. Because each call makes new tables, editing one station's tables
        /// never touches another's.
        /// </summary>
        public static CSystemData WEMCreateNewVariableLists(string sTableName)
        {
            CMain.CSystemData _SystemVariables = new CSystemData();
            _SystemVariables.WEPAppliedToStation = sTableName;
            _SystemVariables.WEPSinglePoints = WEMCreateSystemDataDigitalPoints(null);
            _SystemVariables.WEPSingleCommands = WEMCreateSystemDataDigitalPoints(null);
            _SystemVariables.WEPDoublePoints = WEMCreateSystemDataDigitalPoints(null);
            _SystemVariables.WEPDoubleCommands = WEMCreateSystemDataDigitalPoints(null);
            _SystemVariables.WEPMeasured = WEMCreateSystemDataMeasured(null);
            _SystemVariables.WEPSetPoints = WEMCreateSystemDataSetpoints(null);
            _SystemVariables.WEPIntegratedTotals = WEMCreateSystemDataIntegratedTotals(null);

            return _SystemVariables;
        }

        /// <summary>
        /// Applies one device-config control change to the station. A clone of WEPDeviceConfigValue
        /// is taken first, so the comparison at the end can tell whether anything changed.
        /// </summary>
        private static void WEMDeviceConfigUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CDeviceConfig oPreviousDeviceConfig = new CStation.CDeviceConfig();

                    oPreviousDeviceConfig = (CStation.CDeviceConfig)station.WEPDeviceConfigValue.Clone();
                    // Any CheckBox counts as the prefix-in-use box, the only check box on this
                    // panel. Check boxes and the CPU combo are stored whatever bReject says, since
                    // the handler only validates text boxes.
                    if (sender is CheckBox)
                    {
                        station.WEPDeviceConfigValue.WEPPrefixIsUsedValue = ((CheckBox)sender).Checked;
                    }
                    else if ((sender is ComboBox) &&
                             ((ComboBox)sender).Name.Equals("comboBoxCpuKind"))
                    {
                        station.WEPDeviceConfigValue.WEPCpuIndex = ((ComboBox)sender).SelectedIndex;
                    }
                    else if (sender is TextBox)
                    {
                        // Text boxes are picked by the names given in WEMInitializeDeviceConfig; a
                        // box with another name falls to default and changes nothing. With bReject
                        // set, each case refills the box from the stored value and discards the
                        // typed text.
                        switch (((TextBox)sender).Name)
                        {
                            // The version is stored on the station itself, not in
                            // WEPDeviceConfigValue.
                            case "tboxVersion":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPVersion;
                                }
                                else
                                {
                                    station.WEPVersion = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxPrefix":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPPrefixValue;
                                }
                                else
                                {
                                    station.WEPDeviceConfigValue.WEPPrefixValue = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxSlaveAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPSlaveAddressValue.ToString();
                                }
                                else
                                {
                                    // Text such as "17" is stored as 17; the box caps entries at
                                    // 247 through the WEPMaxValue set when the panel is built.
                                    station.WEPDeviceConfigValue.WEPSlaveAddressValue = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxNetworkAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPNetworkAddress;
                                }
                                else
                                {
                                    station.WEPDeviceConfigValue.WEPNetworkAddress = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxObjectsMW":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPObjectsMW.ToString();
                                }
                                else
                                {
                                    station.WEPDeviceConfigValue.WEPObjectsMW = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxQualitybitsMW":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPQualityMW.ToString();
                                }
                                else
                                {
                                    station.WEPDeviceConfigValue.WEPQualityMW = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxDescription":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPStationDescription;
                                }
                                else
                                {
                                    station.WEPDeviceConfigValue.WEPStationDescription = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxStructName":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = station.WEPDeviceConfigValue.WEPStructName;
                                }
                                else
                                {
                                    // The struct name passes through CUtils.WEMTruncLeft with 32,
                                    // the same limit as the box's MaxLength.
                                    station.WEPDeviceConfigValue.WEPStructName =
                                        CUtils.WEMTruncLeft(32, ((TextBox)sender).Text);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // The dirty flag is only set here, never cleared. An edit that writes back an
                    // equal value leaves the clone equal, so the flag stays as it was.
                    if (oPreviousDeviceConfig.Equals(station.WEPDeviceConfigValue) == false && station.WEPIsDirty == false)
                    {
                        station.WEPIsDirty = true;
                    }
                }
                finally { }
            }
        }

        /// <summary>
        /// Change handler for every device-config control; the station is looked up afresh from
        /// m_Basics.StationInWork on each event. If IsValid rejects the text, or the check throws
        /// (the cast to CTextBox included), bReject is set and the asterisk sound plays. The
        /// finally block always runs the update, so rejected text is replaced by the stored value
        /// instead of reaching the station.
        /// </summary>
        private void WEMDeviceConfigEventHandler(object sender, EventArgs evt)
        {
            bool bReject = false;
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);

            try
            {
                if (sender is TextBox && (((CTextBox)sender).IsValid(((TextBox)sender).Text)) == false)
                {
                    throw new FormatException();
                }
            }
            catch
            {
                bReject = true;
                SystemSounds.Asterisk.Play();
            }
            finally
            {
                WEMDeviceConfigUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// Builds the device-config panel for the named station. It places captions in rows 1 to 11
        /// of column 0, resets the row counter, and then places the controls on the same rows of
        /// column 1. If anything throws, the exception is logged and false is returned.
        /// </summary>
        public bool WEMInitializeDeviceConfig(string stationName)
        {
            bool bRet = true;
            try
            {
                ClearLists();
                CUtils.WEMSetHelpProvider("2", tblPanel);
                int iRow = 0;
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CDeviceConfig editDeviceConfig = station.WEPDeviceConfigValue;

                Label lblCaption = CreateLabel(0, ++iRow, WEMGetString("Description"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Version"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("PLC"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Station_prefix"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Prefix_is_used"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Modbus_slave_address"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Network_address"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Objects_and_Quality_bits_SA"));
                // Row 8 is a bold caption over the two start-address rows below it, and it has no
                // input control.
                lblCaption.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Objects_start_address"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Quality_bits_start_address"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Structure_name"));
                // Restarting at 0 lines each control up with its caption: description 1, version
                // 2, CPU 3, prefix 4, prefix-in-use 5, slave address 6, network address 7, objects
                // 9, quality bits 10, struct name 11.
                iRow = 0;
                // The names passed here, such as "tboxDescription", are the keys
                // WEMDeviceConfigUpdateData switches on, so renaming a box here means renaming its
                // case there.
                CTextBox oTextBox = CreateTextBox(1, ++iRow, ENTextBoxType.AllowAll, editDeviceConfig.WEPStationDescription,
                    "tboxDescription", null, new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox.MaxLength = 1024;
                // The version and network-address boxes pass the handler in the argument slot
                // before null, unlike the other boxes on this panel.
                oTextBox =
                    CreateTextBox(1, ++iRow, ENTextBoxType.VersionString, station.WEPVersion, "tboxVersion",
                        new EventHandler(WEMDeviceConfigEventHandler), null);
                
                // The CPU combo lists WEPCpuKind with WEPCpuIndex preselected; its name
                // comboBoxCpuKind is the only combo name the update method accepts.
                CreateComboBox(1, ++iRow, editDeviceConfig.WEPCpuIndex, editDeviceConfig.WEPCpuKind, "comboBoxCpuKind", null,
                    new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox = CreateTextBox(1, ++iRow, ENTextBoxType.RegularUnityType, editDeviceConfig.WEPPrefixValue, "tboxPrefix",
                    null, new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox.MaxLength = 32;

                CreateCheckBox(1, ++iRow, editDeviceConfig.WEPPrefixIsUsedValue, "chkBoxIsPrefixUsed",
                    new EventHandler(WEMDeviceConfigEventHandler), null);

                oTextBox = CreateTextBox(1,
                    ++iRow,
                    ENTextBoxType.PositivInt,
                    Convert.ToString(editDeviceConfig.WEPSlaveAddressValue),
                    "tboxSlaveAddress",
                    null,
                    new EventHandler(WEMDeviceConfigEventHandler));
                // 247 is the highest unit address the Modbus standard allows, matching the
                // Modbus_slave_address caption.
                oTextBox.WEPMaxValue = 247;
                
                oTextBox =
                    CreateTextBox(1, ++iRow, ENTextBoxType.NetAddress, editDeviceConfig.WEPNetworkAddress, "tboxNetworkAddress",
                        new EventHandler(WEMDeviceConfigEventHandler), null);
                
                // Skips row 8, the bold caption row, so the objects box lands on row 9.
                ++iRow;
                oTextBox =
                    CreateTextBox(1,
                        ++iRow,
                        ENTextBoxType.PositivInt,
                        Convert.ToString(editDeviceConfig.WEPObjectsMW),
                        "tboxObjectsMW",
                        null,
                        new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox.WEPMaxValue = WECMaxMW;

                oTextBox = CreateTextBox(1, ++iRow, ENTextBoxType.PositivInt, Convert.ToString(editDeviceConfig.WEPQualityMW),
                        "tboxQualitybitsMW", null, new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox.WEPMaxValue = WECMaxMW;

                oTextBox = CreateTextBox(1, ++iRow, ENTextBoxType.RegularUnityType, editDeviceConfig.WEPStructName, "tboxStructName",
                    null, new EventHandler(WEMDeviceConfigEventHandler));
                oTextBox.MaxLength = 32;
            }
            catch (Exception oEx)
            {
                bRet = false;
                CLogger.Error(oEx);
            }
            return bRet;
        }

        /// <summary>
        /// Returns exactly the result of WEMInitializeDeviceConfig, because true &amp;= x gives x.
        /// </summary>
        public bool WEMEditDeviceConfig(string stationName)
        {
            bool bRet = true;
            bRet &= WEMInitializeDeviceConfig(stationName);
            return bRet;
        }

        /// <summary>
        /// When the object-address box is entered while the stored measured address is still 0, the
        /// box is prefilled with the station's WEMRetieveNextObjAddress proposal. Only the text
        /// changes here; the value reaches the station when the change handler stores it.
        /// </summary>
        private void WEMMeasuredEnterEventHandler(object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);

            if (station.WEPMeasuredValue.WEPObjectAddress == 0 && sender is TextBox)
                ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString();
        }

        /// <summary>
        /// Applies one measured-panel change. Like the device-config update, it clones the values
        /// first, writes the change into the station's WEPMeasuredValue object, and compares the
        /// two at the end to set the dirty flag.
        /// </summary>
        private static void WEMMeasuredUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CMeasured editMeasured;

                    CStation.CMeasured oPreviousMeasured = new CStation.CMeasured();
                    oPreviousMeasured = (CStation.CMeasured)station.WEPMeasuredValue.Clone();

                    editMeasured = station.WEPMeasuredValue;

                    if (sender is TextBox)
                    {
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                // On reject, the text comes from the clone, which still holds the
                                // stored value because nothing has been written yet.
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.WEPPrefix;
                                }
                                else
                                {
                                    editMeasured.WEPPrefix = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxNumObjects":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.WEPNumber.ToString();
                                }
                                else
                                {
                                    editMeasured.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxObjAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.WEPObjectAddress.ToString();
                                }
                                else
                                {
                                    editMeasured.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                    // The |= makes WEPReleasedOAC sticky: once any address above 0
                                    // is stored it stays true, even if 0 is entered later.
                                    station.WEPReleasedOAC |= editMeasured.WEPObjectAddress > 0;
                                }
                                break;
                            case "tboxVariValue":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.TimeIntegralValue.Value.ToString();
                                }
                                else
                                {
                                    editMeasured.TimeIntegralValue.Value = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxVariReference":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.TimeIntegralValue.Reference.ToString();
                                }
                                else
                                {
                                    editMeasured.TimeIntegralValue.Reference = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxStructName":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousMeasured.WEPStructName;
                                }
                                else
                                {
                                    String structText = ((TextBox)sender).Text;
                                    editMeasured.WEPStructName = structText;
                                    // The struct name is copied into WEPApxSectionName as well, so
                                    // the two always change together.
                                    editMeasured.WEPApxSectionName = structText;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        // Combo selections are never rejected; their index or text is stored
                        // straight away.
                        switch (((ComboBox)sender).Name)
                        {
                            case "comboBoxVariMethod":
                                // The selected index is cast to MeasuredVariationEnum, so the item
                                // order set in WEMInitializeMeasured (FIXED, PERCENT, TIMEINTEGRAL
                                // as 0, 1, 2) must follow the enum; for example, picking PERCENT
                                // stores (MeasuredVariationEnum)1.
                                editMeasured.VariationType = (MeasuredVariationEnum)((ComboBox)sender).SelectedIndex;
                                break;
                            // Stores the data type's index and shown name and lets the measured
                            // object resolve that name against the station. Only after that are
                            // the maximum value and the type number taken and passed to
                            // WEMUpdateClientData, so both reflect the new type.
                            case "comboBoxDatatype":
                                editMeasured.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                editMeasured.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                editMeasured.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                                int iWadeDatatype = editMeasured.WEMDataType();
                                WEMUpdateClientData(editMeasured.WEMGetMaxValue(), iWadeDatatype);
                                break;
                            case "comboBoxCycles":
                                // The index points into m_Project.WEPCyclesList, the list the
                                // cycles combo was filled from.
                                editMeasured.WEPCycleIndex = ((ComboBox)sender).SelectedIndex;
                                break;
                            default:
                                break;
                        }
                    }
                    if (oPreviousMeasured.Equals(editMeasured) == false && station.WEPIsDirty == false)
                    {
                        station.WEPIsDirty = true;
                    }
                }
                finally { }
            }
        }

        /// <summary>
        /// Measured change handler with the same steps as the device-config one: validate text
        /// boxes, sound and flag a rejection, and always run the update in finally.
        /// </summary>
        private void WEMMeasuredEventHandler(object sender, EventArgs evt)
        {
            bool bReject = false;
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);

            try
            {
                if (sender is TextBox)
                {
                    CTextBox oTextBox = (CTextBox)sender;
                    if (oTextBox.IsValid(oTextBox.Text) == false)
                    {
                        throw new FormatException();
                    }
                }
            }
            catch
            {
                bReject = true;
                SystemSounds.Asterisk.Play();
            }
            finally
            {
                WEMMeasuredUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        /// <summary>
        /// Builds the measured panel: nine caption rows, then controls on rows 1 to 9 in the same
        /// order (prefix, struct name, count, object address, data type, query cycle, variation
        /// method, value, reference). If anything throws, the exception is logged and false is
        /// returned.
        /// </summary>
        public bool WEMInitializeMeasured(string stationName)
        {
            bool bRet = true;
            try
            {
                ClearLists();
                CUtils.WEMSetHelpProvider("5", tblPanel);
                CStation station = m_Project.WEMGetStationData(stationName);
                CStation.CMeasured editMeasured = station.WEPMeasuredValue;
                // The order of these texts must follow MeasuredVariationEnum, because the update
                // method casts the selected index to it.
                string[] sVariationMethod = new string[] { "FIXED", "PERCENT", "TIMEINTEGRAL" };
                WadeEDTEnum[] edtTypes = editMeasured.WEPWadeDataTypesSelector;
                // The data type combo shows the names of the types in WEPWadeDataTypesSelector, in
                // that order, so WEPIndexOfDataTypeSelected indexes this list.
                string[] sEDataTypes = editMeasured.WEPWadeDataType.WEMGetWadeTypeNames(edtTypes);
                
                int iRow = 0;
                Label lblCaption = CreateLabel(0, ++iRow, WEMGetString("Prefix"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Structure_name"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Number_objects"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Objects_address"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Datatype"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Query_cycle"));

                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Variation_method"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Variation_value"));
                lblCaption = CreateLabel(0, ++iRow, WEMGetString("Variation_reference"));
                iRow = 0;
                CTextBox oTextBox;
                oTextBox =
                    CreateTextBox(1, ++iRow, ENTextBoxType.RegularUnityType, editMeasured.WEPPrefix, "tboxPrefix", null,
                        new EventHandler(WEMMeasuredEventHandler));
                oTextBox.MaxLength = 32;
                oTextBox =
                    CreateTextBox(1, ++iRow, ENTextBoxType.RegularUnityType, editMeasured.WEPStructName, "tboxStructName", null,
                        new EventHandler(WEMMeasuredEventHandler));
                oTextBox.MaxLength = 32;
                oTextBox =
                    CreateTextBox(1, ++iRow, ENTextBoxType.PositivInt, Convert.ToString(editMeasured.WEPNumber), "tboxNumObjects",
                        null, new EventHandler(WEMMeasuredEventHandler));
                // The number of objects is capped by CSettings.MaxNumMeasuredVariables.
                oTextBox.WEPMaxValue = CSettings.MaxNumMeasuredVariables;
                // CreateTextBoxA also takes the enter handler, which proposes the next free object
                // address when the box is entered with address 0.
                oTextBox =
                    CreateTextBoxA(1, ++iRow, ENTextBoxType.PositivInt, Convert.ToString(editMeasured.WEPObjectAddress),
                        "tboxObjAddress",
                        new EventHandler(WEMMeasuredEnterEventHandler), null,
                        new EventHandler(WEMMeasuredEventHandler));
                oTextBox.WEPMaxValue = WECMaxMW;


                CreateComboBox(1, ++iRow, editMeasured.WEPIndexOfDataTypeSelected, sEDataTypes, "comboBoxDatatype", null,
                    new EventHandler(WEMMeasuredEventHandler));

                // The cycles combo lists m_Project.WEPCyclesList, whose entries
                // WEMCyclesUpdateData rewrites, such as "250ms", when a cycle value changes.
                CreateComboBox(1, ++iRow, editMeasured.WEPCycleIndex, m_Project.WEPCyclesList, "comboBoxCycles", null,
                    new EventHandler(WEMMeasuredEventHandler));

                CreateComboBox(1, ++iRow, (int)editMeasured.VariationType, sVariationMethod, "comboBoxVariMethod", null,
                    new EventHandler(WEMMeasuredEventHandler));

                oTextBox = 
                    CreateTextBox(1, ++iRow, ENTextBoxType.PositivInt, Convert.ToString(editMeasured.TimeIntegralValue.Value), "tboxVariValue",
                    null, new EventHandler(WEMMeasuredEventHandler));
                // Both variation fields are capped at short.MaxValue, 32767.
                oTextBox.WEPMaxValue = short.MaxValue;
                oTextBox.WEPIsAutoUpdatable = false;
                oTextBox = CreateTextBox(1, ++iRow, ENTextBoxType.PositivInt,
                        Convert.ToString(editMeasured.TimeIntegralValue.Reference), "tboxVariReference", null,
                        new EventHandler(WEMMeasuredEventHandler));
                oTextBox.WEPMaxValue = short.MaxValue;
                oTextBox.WEPIsAutoUpdatable = false;
            }
            catch(Exception oEx)
            {
                bRet = false;
                CLogger.Error(oEx);
            }
            return bRet;
        }

        public bool WEMEditMeasured(string stationName)
        {
            bool bRet = true;
            bRet &= WEMInitializeMeasured(stationName);
            return bRet;
        }

        private void WEMCyclesEnterEventHandler(object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
        }

        /// <summary>
        /// Applies a cycle-box change to the project-wide cycles, not to a single station. It reads
        /// the edited index from the box name and stores the value. It keeps the text list in step
        /// and marks the stations dirty when the values differ from the copy.
        /// </summary>
        private static void WEMCyclesUpdateData(bool bReject, ref CProject projData, ref object sender, ref EventArgs e)
        {
            if (projData != null)
            {
                try
                {
                    CStations.CCycles oPreviousCycles;

                    CStations.CCycles editCycles = new CStations.CCycles();
                    // editCycles is the project's cycles object; oPreviousCycles keeps a copy of
                    // its values, so the comparison below sees an edit.
                    editCycles = projData.WEPCyclesValue;

                    oPreviousCycles = new CStations.CCycles();
                    // Cloning an int array copies its values, so later writes to
                    // editCycles.WEPData do not reach this copy.
                    oPreviousCycles.WEPData = (int[])projData.WEPCyclesValue.WEPData.Clone();

                    if (sender is TextBox)
                    {
                        // Cycle boxes are named "tboxCycle" plus two digits, so the nine-character
                        // prefix is skipped: "tboxCycle03" gives "03", which gives 3. A shorter or
                        // non-numeric name throws, and the handler treats that as a rejection.
                        string strId = ((TextBox)sender).Name.Substring(9, 2);
                        int tag = Convert.ToInt32(strId);
                        // Only indices 1 to 5 are edited, matching the Cycle_1 to Cycle_5
                        // captions; index 0 is never changed here.
                        if ((tag >= 1 && tag <= 5) == true)
                        {
                            if (bReject == true)
                            {
                                ((TextBox)sender).Text = Convert.ToString(oPreviousCycles.WEPData[tag]);
                            }
                            else
                            {
                                editCycles.WEPData[tag] = CConvert.ToInt32(((TextBox)sender).Text);
                                // Entering 250 in box 3 sets WEPData[3] to 250 and
                                // WEPCyclesList[3] to "250ms", the text the measured panel's
                                // cycles combo shows.
                                projData.WEPCyclesList[tag] = editCycles.WEPData[tag].ToString() + "ms";
                            }
                        }
                    }
                    // The cycles are saved with the stations, whose flags WEMDirty reads.
                    if (!System.Linq.Enumerable.SequenceEqual(oPreviousCycles.WEPData, editCycles.WEPData) && projData.WEMDirty() == false)
                    {
                        // Every station in the project is marked dirty, and only while WEMDirty
                        // still reports the project as clean.
                        projData.WEPStationsList.ForEach(s => s.WEPIsDirty = true);
                    }
                }
                finally { }
            }
        }

        /// <summary>
        /// The cycles handler runs the update inside the try, and only for valid text. So an
        /// exception thrown by the update itself, such as a bad box name or a failed conversion,
        /// also counts as a rejection. Only then does finally run the update a second time with
        /// bReject true, to put the stored value back into the box.
        /// </summary>
        private void WEMCyclesEventHandler(object sender, EventArgs evt)
        {
            bool bReject = false;
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
            try
            {
                if (sender is TextBox && (((CTextBox)sender).IsValid(((TextBox)sender).Text)) == false)
                {
                    throw new FormatException();
                }
                WEMCyclesUpdateData(bReject, ref m_Project, ref sender, ref evt);
            }
            catch
            {
                bReject = true;
                SystemSounds.Asterisk.Play();
            }
            finally
            {
                if (bReject == true)
                {
                    WEMCyclesUpdateData(bReject, ref m_Project, ref sender, ref evt);
                }
            }
        }

        /// <summary>
        /// Builds the cycles panel from the project-wide m_Project.WEPCyclesValue. Row 0 holds the
        /// two column captions and rows 1 to 5 the cycle captions. One box is created for each
        /// WEPData index from 1 to Length-1, so the row number equals the array index.
        /// </summary>
        public bool WEMInitializeCycles(string stationName)
        {
            bool bRet = true;
            try
            {
                ClearLists();
                CUtils.WEMSetHelpProvider("1", tblPanel);
                CStations.CCycles editCycles = m_Project.WEPCyclesValue;
                int iRow = 0;
                // tblPanel is emptied here as well, after ClearLists, before the header captions
                // are placed.
                tblPanel.Controls.Clear();
                CreateLabel(0, iRow, WEMGetString("Cycles_definition"));
                CreateLabel(1, iRow, WEMGetString("Cycle_Value"));
                CreateLabel(0, ++iRow, WEMGetString("Cycle_1"));
                CreateLabel(0, ++iRow, WEMGetString("Cycle_2"));
                CreateLabel(0, ++iRow, WEMGetString("Cycle_3"));
                CreateLabel(0, ++iRow, WEMGetString("Cycle_4"));
                CreateLabel(0, ++iRow, WEMGetString("Cycle_5"));
                iRow = 1;
                for (; iRow < editCycles.WEPData.Length; iRow++)
                {
                    CTextBox oTextBox = CreateTextBox(1,
                        iRow,
                        ENTextBoxType.PositivInt0,
                        Convert.ToString(editCycles.WEPData[iRow]),
                        "tboxCycle" + (iRow).ToString("D2"),
                        null,
                        new EventHandler(WEMCyclesEventHandler));
                    // Each cycle value is capped at 100000.
                    oTextBox.WEPMaxValue = 100000;
                }
            }
            catch (Exception oEx)
            {
                bRet = false;
                CLogger.Error(oEx);
            }
            return bRet;
        }

        /// <summary>
        /// Returns exactly the result of WEMInitializeCycles.
        /// </summary>
        public bool WEMEditCycles(string stationName)
        {
            bool bRet = true;
            bRet &= WEMInitializeCycles(stationName);
            return bRet;
        }

        /// <summary>
        /// Same prefill as the measured enter handler, but keyed on the double-commands object
        /// address: while it is 0, the box gets the station's next proposed address.
        /// </summary>
        private void WEMDoubleCommandsEnterEventHandler(object sender, EventArgs e)
        {
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);

            if (station.WEPDoubleCommandsValue.WEPObjectAddress == 0 && sender is TextBox)
                ((TextBox)sender).Text = station.WEMRetieveNextObjAddress().ToString();
        }

        /// <summary>
        /// Applies one double-commands change with the same clone, write and compare steps as the
        /// measured update. Prefix, count, object address and struct name come from text boxes; the
        /// combo only sets the data type, and WEMUpdateClientData is not called.
        /// </summary>
        private static void WEMDoubleCommandsUpdateData(bool bReject, ref CStation station, ref object sender, ref EventArgs e)
        {
            if (station != null)
            {
                try
                {
                    CStation.CDoubleCommands editDoublCommands;

                    CStation.CDoubleCommands oPreviousDoubleCommands = new CStation.CDoubleCommands();
                    oPreviousDoubleCommands = (CStation.CDoubleCommands)station.WEPDoubleCommandsValue.Clone();

                    editDoublCommands = station.WEPDoubleCommandsValue;

                    if (sender is TextBox)
                    {
                        switch (((TextBox)sender).Name)
                        {
                            case "tboxPrefix":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousDoubleCommands.WEPPrefix;
                                }
                                else
                                {
                                    editDoublCommands.WEPPrefix = ((TextBox)sender).Text;
                                }
                                break;
                            case "tboxNumObjects":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousDoubleCommands.WEPNumber.ToString();
                                }
                                else
                                {
                                    editDoublCommands.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
                                }
                                break;
                            case "tboxObjAddress":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousDoubleCommands.WEPObjectAddress.ToString();
                                }
                                else
                                {
                                    editDoublCommands.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                    // This sets the same station-wide WEPReleasedOAC flag as the
                                    // measured update, so an address above 0 in either section
                                    // sets it for the whole station.
                                    station.WEPReleasedOAC |= editDoublCommands.WEPObjectAddress > 0;
                                }
                                break;
                            case "tboxStructName":
                                if (bReject == true)
                                {
                                    ((TextBox)sender).Text = oPreviousDoubleCommands.WEPStructName;
                                }
                                else
                                {
                                    String structText = ((TextBox)sender).Text;
                                    editDoublCommands.WEPStructName = structText;
                                    // The struct name is copied into WEPApxSectionName too, as in
                                    // the measured section.
                                    editDoublCommands.WEPApxSectionName = structText;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (sender is ComboBox)
                    {
                        switch (((ComboBox)sender).Name)
                        {
                            case "comboBoxDatatype":
                                editDoublCommands.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
                                editDoublCommands.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
                                editDoublCommands.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
                                break;
                            default:
                                break;
                        }
                    }
                    if (oPreviousDoubleCommands.Equals(editDoublCommands) == false && station.WEPIsDirty == false)
                    {
                        station.WEPIsDirty = true;
                    }
                }
                finally { }
            }
        }

        /// <summary>
        /// Double-commands change handler: it validates the text, flags and sounds a rejection, and
        /// always runs the update in finally, so rejected text is reset from the stored value.
        /// </summary>
        private void WEMDoubleCommandsEventHandler(object sender, EventArgs evt)
        {
            bool bReject = false;
            CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);

            try
            {
                if (sender is TextBox && (((CTextBox)sender).IsValid(((TextBox)sender).Text)) == false)
                {
                    throw new FormatException();
                }
            }
            catch
            {
                bReject = true;
                SystemSounds.Asterisk.Play();
            }
            finally
            {
                WEMDoubleCommandsUpdateData(bReject, ref station, ref sender, ref evt);
            }
        }

        #region reading back the variables of the configuration file

        /// <summary>
        /// The six columns every variables table starts with; the grid shows them read-only and
        /// the build fills them.
        /// </summary>
        private static void WEMPutCommonColumns(DataTable dt)
        {
            // A DataColumn created with only a name has type string, so all six common columns
            // hold strings.
            dt.Columns.Add(new DataColumn("Name"));
            dt.Columns.Add(new DataColumn("Type", typeof(string)));
            dt.Columns.Add(new DataColumn("INOUT", typeof(string)));
            dt.Columns.Add(new DataColumn("Internal", typeof(string)));
            dt.Columns.Add(new DataColumn("Q. bits", typeof(string)));
            dt.Columns.Add(new DataColumn("External", typeof(string)));
        }

        /// <summary>
        /// Reads the group element sGroup (single_points, single_commands, double_points or
        /// double_commands) of a station's variables: name, state texts and comment of each.
        /// </summary>
        private static DataTable WEMReadDigitalPoints(XmlReader xmlReader, string sGroup)
        {
            DataTable dt = new DataTable();
            WEMPutCommonColumns(dt);
            dt.Columns.Add(new DataColumn("State0", typeof(string)));
            dt.Columns.Add(new DataColumn("State1", typeof(string)));
            dt.Columns.Add(new DataColumn("Comment", typeof(string)));
            // The trailing arguments are pairs of (XML attribute, column): state0_text goes to
            // State0, state1_text to State1, and comment to Comment.
            return WEMReadVariablesGroup(xmlReader, sGroup, dt, "state0_text", "State0", "state1_text", "State1", "comment", "Comment");
        }

        /// <summary>
        /// Reads the measured group into the common columns plus Unit, taken from measurement_unit,
        /// and Comment.
        /// </summary>
        private static DataTable WEMReadMeasured(XmlReader xmlReader)
        {
            DataTable dt = new DataTable();
            WEMPutCommonColumns(dt);
            dt.Columns.Add(new DataColumn("Unit", typeof(string)));
            dt.Columns.Add(new DataColumn("Comment", typeof(string)));
            return WEMReadVariablesGroup(xmlReader, "measured", dt, "measurement_unit", "Unit", "comment", "Comment");
        }

        /// <summary>
        /// Set points keep only their comment beyond the common columns.
        /// </summary>
        private static DataTable WEMReadSetPoints(XmlReader xmlReader)
        {
            DataTable dt = new DataTable();
            WEMPutCommonColumns(dt);
            dt.Columns.Add(new DataColumn("Comment", typeof(string)));
            return WEMReadVariablesGroup(xmlReader, "set_points", dt, "comment", "Comment");
        }

        /// <summary>
        /// Integrated totals keep only their comment beyond the common columns.
        /// </summary>
        private static DataTable WEMReadIntegratedTotals(XmlReader xmlReader)
        {
            DataTable dt = new DataTable();
            WEMPutCommonColumns(dt);
            dt.Columns.Add(new DataColumn("Comment", typeof(string)));
            return WEMReadVariablesGroup(xmlReader, "integrated_totals", dt, "comment", "Comment");
        }

        /// <summary>
        /// Moves forward to the group element and adds a row per "variable" child: its name, and
        /// each attribute of the (attribute, column) pairs into its column. The reader is left on
        /// the group's end, so the next group can be read from there.
        /// </summary>
        private static DataTable WEMReadVariablesGroup(XmlReader xmlReader, string sGroup, DataTable dt, params string[] attributesAndColumns)
        {
            // A missing group, or a self-closing one such as <measured/>, gives a table with
            // columns and no rows.
            if (!xmlReader.ReadToFollowing(sGroup) || xmlReader.IsEmptyElement)
            {
                return dt;
            }
            // The subtree reader limits the search to this group, so ReadToFollowing("variable")
            // cannot run on into the next group. Disposing it at the end of the using block leaves
            // the outer reader on the group's end, where the next group search starts.
            using (XmlReader group = xmlReader.ReadSubtree())
            {
                while (group.ReadToFollowing("variable"))
                {
                    DataRow row = dt.NewRow();
                    row["Name"] = group.GetAttribute("name");
                    // The loop walks the pairs two at a time and ignores a trailing unpaired
                    // entry. For WEMReadMeasured, i = 0 fills Unit from measurement_unit, i = 2
                    // fills Comment from comment, and at i = 4 the test 5 < 4 fails.
                    for (int i = 0; i + 1 < attributesAndColumns.Length; i += 2)
                    {
                        // A missing attribute is stored as an empty string rather than null.
                        row[attributesAndColumns[i + 1]] = group.GetAttribute(attributesAndColumns[i]) ?? "";
                    }
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }

        #endregion
    }
}
