/*
 * Turns the station configuration held in CStation objects into the export files of a project
 * build: a variables exchange XML, a text translation of it, a spreadsheet XML, DDT structure
 * files and FBD program sections whose function blocks are laid out on a grid.
 * WEMBuildConfiguration drives each station in a fixed order, and WEMBuildVariablesXmlExport runs
 * first for two reasons. It writes the XML that WEMBuildVariablesAsciiExport later re-reads, and
 * it refills the station's variable lists that the spreadsheet export iterates. During that pass
 * every generated variable is matched with its row in the station's system data table: the name is
 * written into the row, while comments, state texts and units are read back from it. The nested
 * classes model block pins, function blocks, typed variables and their lists, and writer results
 * are combined with a non-short-circuit AND, so one failing file does not stop the rest.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Logger;

namespace WadeEditor
{
    /// <summary>
    /// Holds no fields of its own: every build method works only on its arguments, the station
    /// objects and static helpers, so one instance can build any number of stations one after
    /// another.
    /// </summary>
    public class CBuilder
    {
        #region Variables
        /// <summary>
        /// One connection of a function block: the block's formal pin name, the program variable
        /// wired to it and an inversion flag that every builder here leaves false. Builders pass
        /// null as the variable for EN and ENO pins and for bit pins that have no point left to
        /// carry.
        /// </summary>
        public class CPin
        {
            #region Private fields

            private bool    m_invertedPin;              // Pin is inverted?
            private string  m_formalParamName;          // Name of the input variable of the block
            private string  m_effectiveParamName;       // Name of a referenced variable of the current program

            #endregion

            #region Properties

            public bool WEPPinvertedPin { get { return m_invertedPin; } set { m_invertedPin = value; } }
            public string WEPPformalParamName { get { return m_formalParamName; } set { m_formalParamName = value; } }
            public string WEPPeffectiveParamName { get { return m_effectiveParamName; } set { m_effectiveParamName = value; } }

            #endregion

            #region CPin Methods
            /// <summary>
            /// Starts with empty strings rather than null; the builders then overwrite the variable
            /// name, often with null for control pins.
            /// </summary>
            public CPin()
            {
                m_invertedPin = false;
                m_formalParamName = "";
                m_effectiveParamName = "";
            }

            #endregion
        }

        /// <summary>
        /// Ordered pin list for one side of a block. It derives from CPin and so also carries the
        /// single-pin fields, but the builders only use its list. Pins are kept in the order
        /// WEMAddPin is called, which is the order in which each builder adds EN, the data pins and
        /// ENO.
        /// </summary>
        public class CPins : CPin
        {
            #region Private fields
            /// <summary>
            /// Created by the constructor and never replaced, so it is not null for any constructed
            /// list.
            /// </summary>
            private List<CPin> m_Pins;          // List of pins
            #endregion

            #region CPins Collections
            /// <summary>
            /// Non-generic iterator so foreach works without exposing the list; items come out as
            /// object, and a foreach variable typed CPin casts each one. Pins are yielded by index
            /// in insertion order.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                if (m_Pins != null)
                {
                    for (int i = 0; i < m_Pins.Count; i++)
                        yield return m_Pins[i];
                }
            }
            #endregion

            #region CPins Methodes
            public CPins()
            {
                m_Pins = new List<CPin>();
            }

            /// <summary>
            /// Creates a pin and appends it to the pin list.
            /// </summary>
            /// <param name="invertedPin">pin invert flag</param>
            /// <param name="formalName">pin name</param>
            /// <param name="effectiveName">variable name</param>
            public void WEMAddPin(bool invertedPin, string formalName, string effectiveName)
            {
                // A fresh CPin is made on every call, so adding the same formal name twice yields
                // two separate pins; no duplicate check is made.
                var pin = new CPin();

                pin.WEPPinvertedPin = invertedPin;
                pin.WEPPformalParamName = formalName;
                pin.WEPPeffectiveParamName = effectiveName;

                // Appended at the end, so pin order follows call order, e.g. EN first and then
                // BIT0 to BIT15 in the bit-packing blocks.
                m_Pins.Add(pin);
            }

            #endregion
        }

        /// <summary>
        /// One function block instance in an FBD section: type, instance name, grid position and
        /// size, plus its input and output pin lists. The builders create the block, set its names
        /// and position, fill the pin lists, and hand it to WEMWriteXmlFFBBlock.
        /// </summary>
        public class CFFBBlock : CPins
        {
            #region Private fields
            bool        m_enENO;                    // ENO enabler = false, disabler= true
            int         m_nWidth;                   // Width of the functional bloc
            int         m_nHight;                   // Hight of the functional bloc
            int         m_nPosX;                    // Top left block's coordinate
            int         m_nPosY;                    // Top left block's coordinate
            CPins       m_InpPins;                  // Block's input pins list
            CPins       m_OutPins;                  // Block's output pins list
            string      m_typeName;                 // Data block type
            string      m_instanceName;             // Data block name
            #endregion

            #region Properties
            public bool WEPENOEnabler { get { return m_enENO; } set { m_enENO = value; } }
            public int WEPWidth { get { return m_nWidth; } set { m_nWidth = value; } }
            public int WEPHight { get { return m_nHight; } set { m_nHight = value; } }
            public int WEPPosX { get { return m_nPosX; } set { m_nPosX = value; } }
            public int WEPPosY { get { return m_nPosY; } set { m_nPosY = value; } }
            public string WEPTypeName { get { return m_typeName; } set { m_typeName = value; } }
            public string WEPInstanceName { get { return m_instanceName; } set { m_instanceName = value; } }
            public CPins WEPInputPins { get { return m_InpPins; } set { m_InpPins = value; } }
            public CPins WEPOutputPins { get { return m_OutPins; } set { m_OutPins = value; } }

            #endregion

            #region Public Methods
            /// <summary>
            /// Position and size start at fixed defaults, X 20 and Y 5 with width 9 and height 20;
            /// each builder overwrites the position from its grid loop but keeps the size.
            /// </summary>
            public CFFBBlock(CPins inpPins, CPins outPins)
            {
                m_enENO = false;
                m_nWidth = 9;
                m_nHight = 20;
                m_nPosX = 20;
                m_nPosY = 5;
                // The block keeps the two list objects it is given, so pins added to pinsInp or
                // pinsOut after construction belong to the block.
                m_InpPins = inpPins;
                m_OutPins = outPins;
                m_typeName = "";
                m_instanceName = "";
            }

            /// <summary>
            /// Accepts instance names up to 32 characters inclusive: a 32-character name passes, a
            /// 33-character name fails. On failure the message is reported and false is returned;
            /// the name must not have been set to null, since Length is read directly.
            /// </summary>
            public bool WEMCheckInstanceNameLength()
            {
                bool isOk = (m_instanceName.Length <= 32);
                if (!isOk)
                {
                    // The message text is looked up by key and formatted with the instance name as
                    // its first argument.
                    string strError = string.Format(CMain.WEMGetString("Instance_NameLength_overun"), m_instanceName);
                    CUtils.WEMOutputMessage(strError);
                }
                return isOk;
            }
            #endregion
        }

        // variable lists for excel export :
        public class CVariable
        {
            /// <summary>
            /// Plain data record for one exported variable. The subclasses add type-specific fields
            /// and all reuse the base column layout of WEMCreate at positions 0 to 5.
            /// </summary>
            private string m_Name;              // Variable name
            private string m_TypeName;          // Variable type name
            private string m_AddressString;     // Mw number path as string
            private string m_QBitsAddressString;// QBits Mw number path as string
            /// <summary>
            /// Not set by the constructor, so it stays null until a builder assigns it; the list
            /// lookups call Equals on this value, so every variable placed in a list needs it set.
            /// </summary>
            private string m_ExternalAddress;   // External address as string
            private string m_InOut;             // IN, OUT, ...
            private string m_Comment;           // Description of variable
            /// <summary>
            /// 0 means no cycle reference: WEMWriteXmlVariable only writes the cycle_time_ref
            /// attribute when this value is above 0.
            /// </summary>
            private int m_CycleTimeRef;         // Referece to cycle time list

            #region  Variable properties
            public string WEPVarName { get { return m_Name; } set { m_Name = value; } }
            public string WEPVarTypeName { get { return m_TypeName; } set { m_TypeName = value; } }
            public string WEPVarAddressString { get { return m_AddressString; } set { m_AddressString = value; } }
            public string WEPQBitsAddressString { get { return m_QBitsAddressString; } set { m_QBitsAddressString = value; } }
            public string WEPVarExternalAddress { get { return m_ExternalAddress; } set { m_ExternalAddress = value; } }
            public string WEPInOut { get { return m_InOut; } set { m_InOut = value; } }
            public string WEPVarComment { get { return m_Comment; } set { m_Comment = value; } }
            public int WEPCycleTimeRef { get { return m_CycleTimeRef; } set { m_CycleTimeRef = value; } }
            #endregion

            #region CVariable Methodes

            /// <summary>
            /// Defaults describe a BOOL input at a bare %MW address with no comment; each Put
            /// builder overwrites every one of these before the variable is written.
            /// </summary>
            public CVariable()
            {
                m_Name = "";
                m_TypeName = "BOOL";
                m_InOut = "IN";
                m_AddressString = "%MW";
                m_QBitsAddressString = "%MW";
                // Null rather than empty: the spreadsheet writers skip the comment cell when it is
                // null, while WEMWriteXmlVariable writes an empty comment attribute instead.
                m_Comment = null;
                m_CycleTimeRef = 0;
            }

            /// <summary>
            /// Fills the first six columns by position, so the table's first six columns must be,
            /// in order, name, type, in/out, address, quality-bit address and external address. The
            /// row comes from NewRow and so carries the table's schema; what happens to it
            /// afterwards is up to the caller.
            /// </summary>
            public DataRow WEMCreate( DataTable dt )
            {
                DataRow dr = dt.NewRow();
                dr[0] = m_Name;
                dr[1] = m_TypeName;
                dr[2] = m_InOut;
                dr[3] = m_AddressString;
                dr[4] = m_QBitsAddressString;
                dr[5] = m_ExternalAddress;
                return dr;
            }

            /// <summary>
            /// Tempory update of data base value until applyed the change.
            /// </summary>
            /// <param name="nDataPoint">The index(es) point.</param>
            /// <param name="dt">The database table to amended.</param>
            public void WEMRefreshVariable(int nDataPoint, DataTable dt)
            {
                // Without a table the variable simply keeps its generated values and nothing is
                // read back.
                if (dt == null || dt.Rows == null)
                    return;

                // An existing row at this index holds the edited copy: the generated name is
                // written into it and the comment is read back from it, so comments entered by the
                // user survive a rebuild while names follow the configuration.
                if (nDataPoint < dt.Rows.Count)
                {
                    DataRow drDest = dt.Rows[nDataPoint];

                    drDest["Name"] = m_Name;
                    // A DBNull cell turns into an empty string through ToString, so after this the
                    // comment is never null.
                    WEPVarComment = (drDest["Comment"].ToString());
                    return;
                }
                // No row exists at that index yet, e.g. index 5 in a table of 5 rows: a row is
                // built from the variable and its Comment column is set by name.
                DataRow newRow = WEMCreate(dt);
                newRow["Comment"] = m_Comment;
            }

            #endregion
        }

        //+ CVariables ++++++++++++++++++++++++++++++++++
        //A list form CVariable.
        // <summary>
        // A list form CVariable.
        // </summary>
        public class CVariables
        {
            #region Private fields
            /// <summary>
            /// Untyped variable list, used here for setpoints; the type tag and the list name
            /// travel with the list so that the spreadsheet export can title each worksheet with
            /// WEPListName.
            /// </summary>
            private List<CVariable> m_Variables;        // List of variables
            private string m_ListName;                  // Variable Group Name 
            private WorkerEnum m_ListType;              // Variable Group Type
            #endregion

            #region CVariables Collections

            /// <summary>
            /// Yields the variables by index in insertion order; the foreach in the spreadsheet
            /// export casts each object to CVariable.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                if (m_Variables != null)
                {
                    for (int i = 0; i < m_Variables.Count; i++)
                        yield return m_Variables[i];
                }
            }
            #endregion

            #region CVariables Methods

            public CVariables(WorkerEnum nListType, string sListName)
            {
                m_ListType = nListType;
                m_ListName = sListName;
                m_Variables = new List<CVariable>();
            }

            public WorkerEnum WEPListType { get { return m_ListType; } set { m_ListType = value; } }

            public void AddVariable(CVariable newVar)
            {
                m_Variables.Add(newVar);
            }

            /// <summary>
            /// Read-only: the name given at construction is the one used as the worksheet title.
            /// </summary>
            public string WEPListName { get { return m_ListName; } }

            /// <summary>
            /// Returns the count of variables objects.
            /// </summary>
            public int WEPCount { get { return m_Variables.Count; } }

            /// <summary>
            ///  Searches for the variable with the specified external address.
            /// </summary>
            /// <param name="sExtAddr">external address</param>
            /// <returns>CVariable</returns>
            public CVariable WEMGetVariableToExternalAddress(string sExtAddr)
            {
                // Linear scan returning the first variable whose external address matches, or null
                // when none does. string.Equals compares ordinally and case-sensitively, so "105"
                // does not match "0105"; the Put builders store plain decimal text without leading
                // zeros.
                CVariable rValue = null;
                foreach (CVariable var in m_Variables)
                {
                    if (var.WEPVarExternalAddress.Equals(sExtAddr))
                    {
                        rValue = var;
                        break;
                    }
                }
                return rValue;
            }

            #endregion
        }

        /// <summary>
        /// Digital Variable type
        /// </summary>
        public class CDigitalVariable : CVariable
        {
            /// <summary>
            /// Two state texts, index 0 and index 1; the constructor leaves the array null, so
            /// WEPState0, WEPState1 and WEMCreateDigital need WEPVarStateText assigned first.
            /// </summary>
            private string[] m_State;                   // Digital object states 0=OFF 1=ON

            /// <summary>
            /// Created a list of digital variables types
            /// </summary>
            public CDigitalVariable()
            {
                m_State = null;
            }

            /// <summary>
            /// Gets a digital variable value 
            /// </summary>
            public string WEPState0 { get { return m_State[0]; } }
            /// <summary>
            /// Gets a digital variable value 
            /// </summary>
            public string WEPState1 { get { return m_State[1]; } }

            /// <summary>
            /// Gets or sets digital variable state value(string)
            /// </summary>
            public string[] WEPVarStateText { get { return m_State; } set { m_State = value; } }

            /// <summary>
            /// Associate the digital variables with a data table (DataRRow class)
            /// </summary>
            /// <param name="dt">DataTable</param>
            /// <returns>DataRow class</returns>
            public DataRow WEMCreateDigital(DataTable dt)
            {
                // Extends the base six-column layout with state texts at columns 6 and 7 and the
                // comment at column 8, so the table needs at least nine columns in that order.
                DataRow dr = dt.NewRow();

                dr[0] = WEPVarName;
                dr[1] = WEPVarTypeName;
                dr[2] = WEPInOut;
                dr[3] = WEPVarAddressString;
                dr[4] = WEPQBitsAddressString;
                dr[5] = WEPVarExternalAddress;
                dr[6] = WEPState0;
                dr[7] = WEPState1;
                dr[8] = WEPVarComment;
                return dr;
            }

            /// <summary>
            /// Tempory update of data base value until applyed the change.
            /// </summary>
            /// <param name="nDataPoint">The index(es) point.</param>
            /// <param name="dt">The database table to amended.</param>
            public void WEMRefreshDigital(int nDataPoint, DataTable dt)
            {
                // Without a table nothing is read back and the generated state texts and comment
                // stay in place.
                if (dt == null || dt.Rows == null)
                    return;

                // An existing row at this index is the edited copy: the name goes into it, and the
                // two state texts and the comment come back from it.
                if( nDataPoint < dt.Rows.Count )
                { 
                    DataRow drDest = dt.Rows[nDataPoint];

                    drDest["Name"] = WEPVarName;

                    // A new array is built from the row instead of writing into the current one,
                    // because the Put builders give every variable the same two-element array;
                    // replacing it keeps one variable's edited texts from appearing on all the
                    // others.
                    string[] s = { drDest["State0"].ToString(), drDest["State1"].ToString() };

                     WEPVarStateText = ( s );
                     // A DBNull comment cell becomes an empty string through ToString.
                     WEPVarComment = ( drDest["Comment"].ToString());
                    return;
                }
                // No row yet: the base six columns come from WEMCreate, then the state and comment
                // columns are set by name, so the state texts must already be assigned at this
                // point.
                DataRow newRow = WEMCreate(dt);
                newRow["State0"] = WEPVarStateText[0];
                newRow["State1"] = WEPVarStateText[1];
                newRow["Comment"] = WEPVarComment;
            }
        }

        /// <summary>
        /// Digital list form CDigitalVariable.
        /// </summary>
        public class CDigitalVariables
        {
            /// <summary>
            /// Holds one digital point type of one station; WEMBuildVariablesXmlExport creates a
            /// new list per type on every build and adds it to the station's digital collection.
            /// </summary>
            private List<CDigitalVariable> m_Variables;     // Digital CDigitalVariable objeck list
            private string m_ListName;                      // Variable Group Name 
            private WorkerEnum m_ListType;                  // Variable Group Type

            #region CDigitalVariables Collections

            public IEnumerator GetEnumerator()
            {
                if (m_Variables != null)
                {
                    for (int i = 0; i < m_Variables.Count; i++)
                        yield return m_Variables[i];
                }
            }
            #endregion

            #region CDigitalVariables Methods

            /// <summary>
            /// Creates a digital variable list corresponding to the variable's type .
            /// </summary>
            /// <param name="nListType">Variable Group Type</param>
            /// <param name="sListName">Variable Group Name</param>
            public CDigitalVariables(WorkerEnum nListType, string sListName)
            {
                m_ListType = nListType;
                m_ListName = sListName;
                m_Variables = new List<CDigitalVariable>();
            }

            /// <summary>
            /// Type tag set at construction; the zero-count branches of the digital Put builders
            /// find the list to empty by comparing this tag.
            /// </summary>
            public WorkerEnum WEPListType { get { return m_ListType; } set { m_ListType = value; } }

            /// <summary>
            /// Add a digital control variable at the digital variable list.
            /// </summary>
            /// <param name="newVar">The Digital control variable to add to the digital variable list</param>
            public void AddVariable(CDigitalVariable newVar)
            {
                m_Variables.Add(newVar);
            }

            /// <summary>
            /// Digital control variable list name.(Variable Group Name)
            /// </summary>
            public string WEPListName { get { return m_ListName; } }
            /// <summary>
            /// Digital variable list count
            /// </summary>
            public int WEPCount { get { return m_Variables.Count; } }

            /// <summary>
            /// clear the digital variable list.
            /// </summary>
            public void WEMClear()
            {
                // Empties the list but leaves it in the station's collection; the digital Put
                // builders call it when a point type is configured with zero points.
                m_Variables.Clear();
            }

            /// <summary>
            ///  Searches for the variable with the specified variable name.
            /// </summary>
            /// <param name="sVarName">variable name</param>
            /// <returns>CDigitalVariable</returns>
            public CDigitalVariable WEMGetVariableToName(string sVarName)
            {
                // First variable whose name matches exactly, with an ordinal case-sensitive
                // comparison, or null when none matches; each stored variable's name must be
                // non-null.
                CDigitalVariable rValue = null;
                foreach (CDigitalVariable var in m_Variables)
                {
                    if (var.WEPVarName.Equals(sVarName))
                    {
                        rValue = var;
                        break;
                    }
                }
                return rValue;
            }

            /// <summary>
            ///  Searches for the variable with the specified external address.
            /// </summary>
            /// <param name="sExtAddr">external address</param>
            /// <returns>CDigitalVariable</returns>
            public CDigitalVariable WEMGetVariableToExternalAddress(string sExtAddr)
            {
                // First variable whose external address text matches exactly, or null; the DDT
                // writer looks up element i by the text of WEPObjectAddress + i, which is the same
                // text the Put builders store.
                CDigitalVariable rValue = null;
                foreach (CDigitalVariable var in m_Variables)
                {
                    if (var.WEPVarExternalAddress.Equals(sExtAddr))
                    {
                        rValue = var;
                        break;
                    }
                }
                return rValue;
            }

            #endregion
        }

        /// <summary>
        ///  Measured Variable representation
        /// </summary>
        public class CMEVariable : CVariable
        {
            /// <summary>
            /// All measured fields are kept as strings exactly as they go into the XML attributes
            /// and spreadsheet cells, including the numeric ones.
            /// </summary>
            private string m_MeasurementUnit;       // Variable unit of the measured object
            private string m_VariationMethod;       // Variation method of the measured object (Cyclical/Deadband/Variation to NSP)
            private string m_VariationValue;        // Variation Value
            private string m_VariationMinimum;      // Variation minimum value

            /// <summary>
            /// Property WEPMeasurementUnit for measured variable
            /// </summary>
            public string WEPMeasurementUnit
            {
                get { return m_MeasurementUnit; }
                set { m_MeasurementUnit = value; }
            }

            /// <summary>
            /// Property WEPVariationMethod for measured variable
            /// </summary>
            public string WEPVariationMethod
            {
                get { return m_VariationMethod; }
                set { m_VariationMethod = value; }
            }
            /// <summary>
            /// Property WEPVariationValue for measured variable
            /// </summary>
            public string WEPVariationValue
            {
                get { return m_VariationValue; }
                set { m_VariationValue = value; }
            }
            /// <summary>
            /// Property WEPVariationMinimum for measured variable
            /// </summary>
            public string WEPVariationReference
            {
                // Written as variation_reference by WEMWriteXmlVariable and in the spreadsheet;
                // WEMPutMeasured fills it from TimeIntegralValue.Reference.
                get { return m_VariationMinimum; }
                set { m_VariationMinimum = value; }
            }

            /// <summary>
            /// Associate the measured variable with a data table (DataRRow class)
            /// </summary>
            /// <param name="dt">DataTable</param>
            /// <returns>DataRow class</returns>
            public DataRow WEMCreateMeasured(DataTable dt)
            {
                // Extends the base layout with unit, variation method, value and reference at
                // columns 6 to 9 and the comment at 10, so the table needs at least eleven columns
                // in that order.
                DataRow dr = dt.NewRow();
                dr[0] = WEPVarName;
                dr[1] = WEPVarTypeName;
                dr[2] = WEPInOut;
                dr[3] = WEPVarAddressString;
                dr[4] = WEPQBitsAddressString;
                dr[5] = WEPVarExternalAddress;
                dr[6] = m_MeasurementUnit;
                dr[7] = m_VariationMethod;
                dr[8] = m_VariationValue;
                dr[9] = m_VariationMinimum;
                dr[10] = WEPVarComment;
                return dr;
            }

            /// <summary>
            /// Associate the measured variable with a data table (DataRRow class)
            /// </summary>
            /// <param name="nDataPoint">The index(es) point.</param>
            /// <param name="dt">The database table to amended.</param>
            public void WEMRefreshMeasured(int nDataPoint, DataTable dt)
            {
                if (dt == null || dt.Rows == null)
                    return;

                // An existing row supplies the unit and the comment back to the variable; the
                // variation fields are not read back, so they always come from the configuration.
                if( nDataPoint < dt.Rows.Count )
                {
                    DataRow drDest = dt.Rows[nDataPoint];

                    drDest["Name"] = WEPVarName;
                    // ToString turns a DBNull unit into an empty string rather than null.
                    WEPMeasurementUnit = drDest["Unit"].ToString();
                    WEPVarComment = (drDest["Comment"].ToString());

                    return;
                }
                // No row yet: base columns from WEMCreate, then Unit and Comment set by column
                // name.
                DataRow newRow = WEMCreate(dt);
                newRow["Unit"] = m_MeasurementUnit;
                newRow["Comment"] = WEPVarComment;
            }
        }

        /// <summary>
        /// Measured list form Measured Variable.
        /// </summary>
        public class CMeasuredVariables
        {
            #region Private fields
            private List<CMEVariable> m_Variables;              // Measured object list
            private string m_ListName;                          // Variable Group Name 
            private WorkerEnum m_ListType;                      // Variable Group Type
            #endregion

            #region CMeasuredVariables Collections

            public IEnumerator GetEnumerator()
            {
                if (m_Variables != null)
                {
                    for (int i = 0; i < m_Variables.Count; i++)
                        yield return m_Variables[i];
                }
            }
            #endregion

            #region CMeasuredVariables Methods
            /// <summary>
            /// Creates a measured variable list corresponding to the variable's type .
            /// </summary>
            /// <param name="nListType">Variable Group Type</param>
            /// <param name="sListName">Variable Group Name</param>
            public CMeasuredVariables(WorkerEnum nListType, string sListName)
            {
                m_ListType = nListType;
                m_ListName = sListName;
                m_Variables = new List<CMEVariable>();
            }

            public WorkerEnum WEPListType { get { return m_ListType; } set { m_ListType = value; } }

            /// <summary>
            /// Add a measured control variable at the measured variable list.
            /// </summary>
            /// <param name="newVar">The measured control variable to add to the measured variable list</param>
            public void AddVariable(CMEVariable newVar)
            {
                m_Variables.Add(newVar);
            }

            /// <summary>
            /// Measured control variable list name.(Variable Group Name)
            /// </summary>
            public string WEPListName { get { return m_ListName; } }

            /// <summary>
            /// Measured object list count.
            /// </summary>
            public int WEPCount { get { return m_Variables.Count; } }

            /// <summary>
            /// Searches for a measured object with the specified external address
            /// </summary>
            /// <param name="sExtAddr">external address</param>
            /// <returns>CMEVariable</returns>
            public CMEVariable WEMGetVariableToExternalAddress(string sExtAddr)
            {
                CMEVariable rValue = null;
                foreach (CMEVariable var in m_Variables)
                {
                    if (var.WEPVarExternalAddress.Equals(sExtAddr))
                    {
                        rValue = var;
                        break;
                    }
                }
                return rValue;
            }

            #endregion
        }

        /// <summary>
        ///  Integrated Totals Variable representation
        /// </summary>
        public class CITVariable : CVariable
        {
            /// <summary>
            /// Both values are text; WEMPutIntegratedTotals fills the maximum with the configured
            /// reset value and the period with the periodic event name or an empty string.
            /// </summary>
            private string m_MaxValue;              // Integrated total Maximum count value
            private string m_Period;                // Periodic events

            /// <summary>
            /// Property WEPITMaxValue for Integrated total
            /// </summary>
            public string WEPITMaxValue { get { return m_MaxValue; } set { m_MaxValue = value; } }
            /// <summary>
            /// Property WEPITPeriod for Integrated total
            /// </summary>
            public string WEPITPeriod { get { return m_Period; } set { m_Period = value; } }

            /// <summary>
            /// Associate the Integrated total variable with a data table (DataRRow class)
            /// </summary>
            /// <param name="dt">DataTable</param>
            /// <returns>DataRow class</returns>
            public DataRow WEMCreateIntegratedTotals(DataTable dt)
            {
                // Extends the base layout with the maximum at column 6, the period at 7 and the
                // comment at 8, so the table needs nine columns in that order.
                DataRow dr = dt.NewRow();
                dr[0] = WEPVarName;
                dr[1] = WEPVarTypeName;
                dr[2] = WEPInOut;
                dr[3] = WEPVarAddressString;
                dr[4] = WEPQBitsAddressString;
                dr[5] = WEPVarExternalAddress;
                dr[6] = m_MaxValue;
                dr[7] = m_Period;
                dr[8] = WEPVarComment;
                return dr;
            }

            /// <summary>
            /// Tempory update of datdbase value until applyed the change.
            /// </summary>
            /// <param name="nDataPoint">The index(es) point.</param>
            /// <param name="dt">The database table to amended.</param>
            public void WEMRefreshIntegratedTotals(int nDataPoint, DataTable dt)
            {
                if (dt == null || dt.Rows == null)
                    return;

                // Only the comment comes back from an existing row; the maximum and the period
                // always reflect the configuration.
                if( nDataPoint < dt.Rows.Count )
                {
                    DataRow drDest = dt.Rows[nDataPoint];

                    drDest["Name"] = WEPVarName;
                    WEPVarComment = (drDest["Comment"].ToString());

                    return;
                }
                // No row yet: base columns from WEMCreate and the comment set by column name.
                DataRow newRow = WEMCreate(dt);
                newRow["Comment"] = WEPVarComment;
            }
        }

        /// <summary>
        /// Integrated list form Integrated Variable.
        /// </summary>
        public class CIntegratedVariables
        {
            #region Private fields
            private List<CITVariable> m_Variables;          // Integrated object list
            private string m_ListName;                      // Variable Group Name 
            private WorkerEnum m_ListType;                  // Variable Group Type
            #endregion

            #region CIntegratedVariables Collections

            public IEnumerator GetEnumerator()
            {
                if (m_Variables != null)
                {
                    for (int i = 0; i < m_Variables.Count; i++)
                        yield return m_Variables[i];
                }
            }
            #endregion

            #region CIntegratedVariables Methods

            /// <summary>
            /// Creates a Integrated Variable list corresponding to the variable's type .
            /// </summary>
            /// <param name="nListType">Variable Group Type</param>
            /// <param name="sListName">Variable Group Name</param>
            public CIntegratedVariables(WorkerEnum nListType, string sListName)
            {
                m_ListType = nListType;
                m_ListName = sListName;
                m_Variables = new List<CITVariable>();
            }

            public WorkerEnum WEPListType { get { return m_ListType; } set { m_ListType = value; } }

            /// <summary>
            /// Add a Integrated variable at the Integrated variable list.
            /// </summary>
            /// <param name="newVar">The Integrated control variable to add to the Integrated variable list</param>
            public void AddVariable(CITVariable newVar)
            {
                m_Variables.Add(newVar);
            }

            /// <summary>
            /// Integrated control variable list name.(Variable Group Name)
            /// </summary>
            public string WEPListName { get { return m_ListName; } }

            /// <summary>
            /// Integrated object list count.
            /// </summary>
            public int WEPCount { get { return m_Variables.Count; } }

            /// <summary>
            /// Searches for a Integrated object with the specified external address
            /// </summary>
            /// <param name="sExtAddr">external address</param>
            /// <returns>CITVariable</returns>
            public CITVariable WEMGetVariableToExternalAddress(string sExtAddr)
            {
                CITVariable rValue = null;
                foreach (CITVariable var in m_Variables)
                {
                    if (var.WEPVarExternalAddress.Equals(sExtAddr))
                    {
                        rValue = var;
                        break;
                    }
                }
                return rValue;
            }

            #endregion
        }
        #endregion

    #region CBuilder Methods

        #region DDT file Creation(s)

        /// <summary>
        ///  Create(append) In the xml file with regard to data point types, the configuration description of entered names, addresses, inoutype of variables
        /// </summary>
        /// <param name="sXmlFileName">name of the output xml file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildStationDDT(string sXmlFileName, CStation s)
        {
            // Writes the device structure file: a data block for the device variable, then a DDT
            // whose members are one array per point type plus the time sync words. The result is
            // true unless the file cannot be opened.
            bool bRetVal = true;
            XmlWriter xmlx = null;
            // Shared translation table; this method reads column 2 of the row chosen by each point
            // type's WEPIndexOfDataTypeTranslationTable to get the array element type.
            object[,] arrVars = CUtils.WECDataTypesTranslation;

            #region open xml file
            // A failure to open returns false before anything is written; XmlWriter.Create with a
            // file name replaces any existing file at that path.
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sXmlFileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);
            xmlUtils.WEMWriteXmlHeader(s, "VariablesExchangeFile");
            // The data block places the device variable at %MW followed by WEPObjectsMW, e.g. 1000
            // gives %MW1000, and gives it the DDT type declared just below.
            xmlUtils.WEMWriteXmlDataBlock(s.WEPDeviceConfigValue.WEPVarName, s.WEPDeviceConfigValue.WEPTypeName, "%MW" + s.WEPDeviceConfigValue.WEPObjectsMW);

            // DDTName repeats the type name used for the data block, tying the structure to that
            // variable.
            xmlx.WriteStartElement("DDTSource");
            xmlx.WriteAttributeString("DDTName", s.WEPDeviceConfigValue.WEPTypeName);
            xmlx.WriteAttributeString("version", s.WEPVersion);
            // The build time is stamped through WEMToUnityDateTime with the date_and_time# prefix,
            // so this attribute changes on every build.
            xmlx.WriteAttributeString("dateTime", "date_and_time#" + CDateAndTime.WEMToUnityDateTime(System.DateTime.Now, true));

            xmlx.WriteStartElement("structure");

            #region add variables
            int nIndex;
            CStation.CSinglePoints sp;
            CStation.CSingleCommands sc;
            CStation.CDoublePoints dp;
            CStation.CDoubleCommands dc;

            // Walks every WorkerEnum value in declaration order, so the structure lists the types
            // in enum order; values without a case fall to default and add nothing. Each digital
            // type contributes an array sized by WEPArraySize, and WEMBuildAppPutVariable skips
            // types whose size is 0.
            for (WorkerEnum i = WorkerEnum.EN_None; i < WorkerEnum.EN_Last; i++)
            {
                switch (i)
                {
                    case WorkerEnum.EN_None:        continue;
                    case WorkerEnum.EN_QueryCycles: continue;
                    case WorkerEnum.EN_Station:     continue;
                    case WorkerEnum.EN_DeviceConfig: continue;
                    // Digital element types come from column 2 of the translation row selected for
                    // the type, e.g. a row whose column 2 holds WORD gives ARRAY[0..n-1] OF WORD.
                    case WorkerEnum.EN_SinglePoints: sp = s.WEPSinglePointsValue; nIndex = sp.WEPIndexOfDataTypeTranslationTable;
                        WEMBuildAppPutVariable(sp.WEPArraySize, sp.WEPStructName, (string)arrVars[nIndex, 2], xmlx ); continue;
                    case WorkerEnum.EN_SingleCommands: sc = s.WEPSingleCommandsValue; nIndex = sc.WEPIndexOfDataTypeTranslationTable;
                        WEMBuildAppPutVariable(sc.WEPArraySize, sc.WEPStructName, (string)arrVars[nIndex, 2], xmlx ); continue;
                    case WorkerEnum.EN_DoublePoints: dp = s.WEPDoublePointsValue; nIndex = dp.WEPIndexOfDataTypeTranslationTable;
                        WEMBuildAppPutVariable(dp.WEPArraySize, dp.WEPStructName, (string)arrVars[nIndex, 2], xmlx ); continue;
                    case WorkerEnum.EN_DoubleCommands: dc = s.WEPDoubleCommandsValue; nIndex = dc.WEPIndexOfDataTypeTranslationTable;
                        WEMBuildAppPutVariable(dc.WEPArraySize, dc.WEPStructName, (string)arrVars[nIndex, 2], xmlx ); continue;
                    // Measured, setpoint and integrated total arrays go through helpers that also
                    // attach a comment to each element whose variable has one.
                    case WorkerEnum.EN_Measured:    WEMBuildAppMeasuredVariable(s, xmlx); continue;
                    case WorkerEnum.EN_SetPoints:   WEMBuildAppSetPointsVariable(s, xmlx); continue;
                    case WorkerEnum.EN_IntegratedTotals: WEMBuildAppIntegratedTotals(s, xmlx); continue;
                    default: continue;
                }
            }
            #endregion
            // The time sync member is added after every point type as a fixed four-word array, the
            // same size the variables export declares in its time_sync_size attribute.
            xmlx.WriteStartElement("variables");
            xmlx.WriteAttributeString("name", s.WEPTimeSyncValue.WEPVarName);
            xmlx.WriteAttributeString("typeName", "ARRAY[1..4] OF WORD");
            xmlx.WriteEndElement();

            xmlx.WriteEndElement();
            xmlx.WriteEndElement();
            // Closes the outermost element left open before DDTSource was started; the three calls
            // close structure, DDTSource and that element.
            xmlx.WriteEndElement();
            xmlx.WriteEndDocument();
            xmlx.Close();
            xmlUtils = null;
            return bRetVal;
        }

        /// <summary>
        ///  Create(append) In the xml file with regard to data point types, the Qword configuration description of entered names, addresses, inoutype of variables
        /// </summary>
        /// <param name="sXmlFileName">name of the output xml(XQB.XSY) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildQBitsDDT(string sXmlFileName, CStation s)
        {
            // Writes the quality-bit structure file, one WORD array per point type sized by its
            // quality word count, in a separate file next to the device DDT.
            bool bRetVal = true;
            XmlWriter xmlx = null;

            #region open xmlxQb file
            // No quality words or no objects means nothing to write; this is reported as success
            // so the caller's combined result is not affected.
            if (s.WEPDeviceConfigValue.WEPQualityMW == 0 || s.WEMGetObjectsCount() == 0)
                return true;

            // Derives the file from the device DDT path, e.g. DEV.XSY becomes DEVQB.XSY; Replace
            // is case-sensitive and replaces every occurrence, so the name passed in must use the
            // upper-case .XSY built by WEMBuildConfiguration.
            sXmlFileName = sXmlFileName.Replace(".XSY", "QB.XSY");
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sXmlFileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);
            // The type name is derived the same way, e.g. DEV_T becomes DEVQB_T; every _T in the
            // name is replaced.
            string sTypeName = s.WEPDeviceConfigValue.WEPTypeName.Replace("_T", "QB_T");
            xmlUtils.WEMWriteXmlHeader(s, "VariablesExchangeFile");
            // The quality data block sits at %MW followed by WEPQualityMW, under the device
            // variable name with QB appended.
            xmlUtils.WEMWriteXmlDataBlock(s.WEPDeviceConfigValue.WEPVarName + "QB", sTypeName, "%MW" + s.WEPDeviceConfigValue.WEPQualityMW);

            xmlx.WriteStartElement("DDTSource");
            xmlx.WriteAttributeString("DDTName", sTypeName);
            xmlx.WriteAttributeString("version", s.WEPVersion);
            xmlx.WriteAttributeString("dateTime", "date_and_time#" + CDateAndTime.WEMToUnityDateTime(System.DateTime.Now, true));

            xmlx.WriteStartElement("structure");

            #region add variables
            if (s.WEPDeviceConfigValue.WEPQualityMW > 0)
            {
                CStation.CSinglePoints sp ;
                CStation.CSingleCommands sc;
                CStation.CDoublePoints dp;
                CStation.CDoubleCommands dc;

                // Every point type contributes a WORD array named after its structure member, so
                // the quality structure uses the same member names as the device structure; sizes
                // of 0 are skipped by WEMBuildAppPutVariable.
                for (WorkerEnum i = WorkerEnum.EN_None; i < WorkerEnum.EN_Last; i++)
                {
                    switch (i)
                    {
                        case WorkerEnum.EN_None:    continue;
                        case WorkerEnum.EN_QueryCycles: continue;
                        case WorkerEnum.EN_Station: continue;
                        case WorkerEnum.EN_DeviceConfig: continue;
                        case WorkerEnum.EN_SinglePoints: sp = s.WEPSinglePointsValue;
                            WEMBuildAppPutVariable(sp.WEPQWordsSize, sp.WEPStructName, "WORD", xmlx ); continue;
                        case WorkerEnum.EN_SingleCommands: sc = s.WEPSingleCommandsValue;
                            WEMBuildAppPutVariable( sc.WEPQWordsSize, sc.WEPStructName, "WORD", xmlx );continue;
                        case WorkerEnum.EN_DoublePoints: dp = s.WEPDoublePointsValue;
                            WEMBuildAppPutVariable(dp.WEPQWordsSize, dp.WEPStructName, "WORD", xmlx); continue;
                        case WorkerEnum.EN_DoubleCommands: dc = s.WEPDoubleCommandsValue;
                            WEMBuildAppPutVariable(dc.WEPQWordsSize, dc.WEPStructName, "WORD", xmlx); continue;
                        case WorkerEnum.EN_Measured:
                            WEMBuildAppPutVariable(s.WEPMeasuredValue.WEPQWordsSize, s.WEPMeasuredValue.WEPStructName, "WORD", xmlx ); continue;
                        case WorkerEnum.EN_SetPoints: 
                            WEMBuildAppPutVariable(s.WEPSetPointsValue.WEPQWordsSize, s.WEPSetPointsValue.WEPStructName, "WORD", xmlx ); continue;
                        case WorkerEnum.EN_IntegratedTotals: 
                            WEMBuildAppPutVariable(s.WEPIntegratedTotalsValue.WEPQWordsSize, s.WEPIntegratedTotalsValue.WEPStructName, "WORD", xmlx ); continue;
                        default: continue;
                    }
                }
            }
            #endregion

            xmlx.WriteEndElement();     //structure

            xmlx.WriteEndElement();     //DDTSource
            xmlx.WriteEndElement();     //VariablesExchangeFile
            xmlx.WriteEndDocument();    // document
            xmlx.Close();               // close
            xmlUtils = null;

            return bRetVal;
        }

        /// <summary>
        /// Create the application DDT file for the digital variables.
        /// </summary>
        /// <param name="sXmlFileName">name of the output xml file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildApplicationDDT(string sXmlFileName, CStation s)
        {
            // Writes the application structure file with one array member per digital type;
            // members carry per-element comments taken from the variable lists.
            bool bRetVal = true;
            XmlWriter xmlx = null;

            #region open xml file
            // When WEMGetDigitalSizeMW reports 0 no file is written and success is returned.
            if (s.WEMGetDigitalSizeMW() == 0)
                return true;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sXmlFileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);
            xmlUtils.WEMWriteXmlHeader(s, "VariablesExchangeFile");
            // The data block is written with a null address, unlike the device DDT which passes a
            // %MW address.
            xmlUtils.WEMWriteXmlDataBlock(s.WEPDeviceConfigValue.WEPApxVarName, s.WEPDeviceConfigValue.WEPApxTypeName, null);

            xmlx.WriteStartElement("DDTSource");
            xmlx.WriteAttributeString("DDTName", s.WEPDeviceConfigValue.WEPApxTypeName);
            xmlx.WriteAttributeString("version", s.WEPVersion);
            xmlx.WriteAttributeString("dateTime", "date_and_time#" + CDateAndTime.WEMToUnityDateTime(System.DateTime.Now, true));

            xmlx.WriteStartElement("structure");

            // The calls fix the member order SP, DP, SC, DC. Index 0 on a single type gives the
            // bare prefix as member name; index 1 on a double type makes the helper write prefix_1
            // and then recurse once for prefix_2. The FBD builders wire their bit pins to these
            // same member names.
            WEMBuildAppDigitalVariable(WorkerEnum.EN_SinglePoints, 0, s, xmlx);
            WEMBuildAppDigitalVariable(WorkerEnum.EN_DoublePoints, 1, s, xmlx);
            WEMBuildAppDigitalVariable(WorkerEnum.EN_SingleCommands, 0, s, xmlx);
            WEMBuildAppDigitalVariable(WorkerEnum.EN_DoubleCommands, 1, s, xmlx);

            xmlx.WriteEndElement();     //structure
            xmlx.WriteEndElement();     //DDTSource
            xmlx.WriteEndElement();     //VariablesExchangeFile
            xmlx.WriteEndDocument();    // document
            xmlx.Close();               // close
            xmlUtils = null;

            return bRetVal;
        }

        #endregion

        #region Xapx file Creation(s)

        /// <summary>
        /// Create(append) a program module for single points variables.
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildSinglePointsApx(string sProjPath, CStation s)
        {
            // Writes one or more FBD section files in which each BIT_TO_WORD block packs 16 single
            // points into one word of the device structure.
            bool bRetVal = true;
            // nPointIndex counts blocks written and nPoints counts points already wired; both live
            // outside the section loop, so a later section file continues numbering where the
            // previous one stopped.
            int nPointIndex = 0, nPoints = 0;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;

            CStation.CSinglePoints sp = s.WEPSinglePointsValue;
            // Section count from WEMNumberSections with 16 points per block and the per-section
            // block limit from CUtils.
            int nSections = utils.WEMNumberSections(sp.WEPNumber, utils.WEPMaxNumberFunctionsPerSection, 16);
            // With no single points no file is written and true is returned.
            if (sp.WEPNumber > 0)
            {
                for (int nSection = 1; nSection <= nSections; nSection++)      // multiple sections write
                {
                    string sFile;

                    // A single section keeps the plain section name; several sections get _1, _2
                    // and so on appended before WEMMakeFileName builds the path.
                    if (nSections == 1)
                        sFile = utils.WEMMakeFileName(sProjPath, s, sp.WEPApxSectionName);
                    else
                        sFile = utils.WEMMakeFileName(sProjPath, s, sp.WEPApxSectionName + "_" + nSection.ToString());

                    #region Create xml file
                    // A failed open returns false at once; files of earlier sections have already
                    // been written and closed.
                    try
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        xmlx = XmlWriter.Create(sFile, settings);
                    }
                    catch
                    {
                        return false;
                    }
                    #endregion

                    CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                    xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                    #region Create FFBInstances For SINGLE POINTS
                    xmlx.WriteStartElement("program");
                    xmlx.WriteStartElement("identProgram");

                    // The program name is the file name without .XBD, so it follows whatever
                    // WEMMakeFileName produced, including any section suffix.
                    string sApxName = System.IO.Path.GetFileName(sFile);
                    sApxName = sApxName.Replace(".XBD", "");
                    xmlx.WriteAttributeString("name", sApxName);

                    xmlx.WriteAttributeString("type", "section");
                    xmlx.WriteAttributeString("task", "MAST");
                    xmlx.WriteEndElement();	// identProgram 

                    xmlx.WriteStartElement("FBDSource");
                    xmlx.WriteAttributeString("nbRows", "24");
                    xmlx.WriteAttributeString("nbColumns", "36");

                    xmlx.WriteStartElement("networkFBD");

                    int r = 0, col = 0;
                    // Grid loop: the outer loop steps rows and the inner loop steps columns, so
                    // the grid size bounds how many blocks one section file holds.
                    for (r = 1; r <= utils.WEPNumFunctionsPreRow; r++)
                    {
                        // Row position: e.g. with WEPOffsetRowSpace 2 and WEPRowSpace 10, row 3
                        // sits at Y = 2 + 2 * 10 = 22.
                        int nY = utils.WEPOffsetRowSpace + (r - 1) * utils.WEPRowSpace;

                        for (col = 1; col <= utils.WEPNumFunctionsPerCol; col++)
                        {
                            // Column position works the same way: X = WEPOffsetColSpace + (col -
                            // 1) * WEPColSpace.
                            int nX = utils.WEPOffsetColSpace + (col - 1) * utils.WEPColSpace;
                            CPins pinsInp = new CPins();
                            CPins pinsOut = new CPins();
                            CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                            ffb.WEPTypeName = "BIT_TO_WORD";
                            // Instance names are a dot followed by the 1-based block number, e.g.
                            // .1 and .2, and the number keeps counting across section files.
                            ffb.WEPInstanceName = "." + (nPointIndex + 1).ToString();
                            ffb.WEPPosX = nX;
                            ffb.WEPPosY = nY;

                            // [GrpNum] is a placeholder that each bit replaces with the bracketed
                            // point number from WEMArrayBrackets, addressing the member that
                            // WEMBuildApplicationDDT declares under this prefix.
                            string ApxReference = s.WEPDeviceConfigValue.WEPApxVarName + "." + sp.WEPPrefix + "[GrpNum]";
                            string StrVar = "";

                            pinsInp.WEMAddPin(false, "EN", null);
                            // Sixteen bit pins per block: while points remain, each bit takes the
                            // next point and advances nPoints; the remaining bits get null. With
                            // 20 points, block 1 wires points 0 to 15, block 2 wires points 16 to
                            // 19 on BIT0 to BIT3 and leaves BIT4 to BIT15 empty.
                            for (int BitIndex = 0; BitIndex < 16; BitIndex++)
                            {
                                // WEPNumber - 1 >= nPoints is the same test as nPoints <
                                // WEPNumber.
                                if (sp.WEPNumber - 1 >= nPoints)
                                {
                                    StrVar = ApxReference.Replace("[GrpNum]", utils.WEMArrayBrackets(nPoints));
                                    nPoints++;
                                }
                                else
                                    StrVar = null;
                                pinsInp.WEMAddPin(false, "BIT" + BitIndex.ToString(), StrVar);
                            }

                            pinsOut.WEMAddPin(false, "ENO", null);
                            // OUT goes to the device structure array element with the same index
                            // as the block, so the device words line up one per block: block 0
                            // fills element 0, block 1 element 1.
                            StrVar = s.WEPDeviceConfigValue.WEPVarName + "." + sp.WEPStructName + utils.WEMArrayBrackets(nPointIndex);
                            pinsOut.WEMAddPin(false, "OUT", StrVar);

                            // &= keeps the result false once any block write fails, while the
                            // remaining blocks are still written.
                            bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                            nPointIndex++;

                            // Stops placing blocks once every point is wired; the identical check
                            // after the column loop then leaves the row loop as well.
                            if (nPoints > sp.WEPNumber - 1) break;
                        }
                        if (nPoints > sp.WEPNumber - 1) break;
                    }
                    xmlx.WriteEndElement();		// networkFBD 
                    xmlx.WriteEndElement();		// FBDSource
                    xmlx.WriteEndElement();		// program

                    // Closes the root element still open from WEMWriteXmlHeader.
                    xmlx.WriteEndElement();		// FBDExchangeFile

                    xmlx.WriteEndDocument();	// document
                    xmlx.Close();				// close
                    #endregion
                }
            }
            return bRetVal;
        }

        /// <summary>
        ///  Program modules will be created for all data points of the "single command"(FFB instantiation).
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildSingleCommandsApx(string sProjPath, CStation s)
        {
            // Writes FBD sections of IEC_RTU_COMMAND blocks, each taking one word of the device
            // structure and spreading it over 16 single command bits.
            bool bRetVal = true;
            int nPointIndex = 0, nPoints = 0;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            string sTypeName = "IEC_RTU_COMMAND";
            string sName = "";
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;

            CStation.CSingleCommands sc = s.WEPSingleCommandsValue;
            // Section count with 16 commands per block, matching the 16 bit outputs filled below.
            int nSections = utils.WEMNumberSections(sc.WEPNumber, utils.WEPMaxNumberFunctionsPerSection, 16);
            if (sc.WEPNumber > 0)
            {
                for (int nSection = 1; nSection <= nSections; nSection++)      // multiple sections write
                {
                    string sFile;

                    // One section keeps the plain section name; several get _1, _2 and so on.
                    if (nSections ==1)
                        sFile = utils.WEMMakeFileName(sProjPath, s, sc.WEPApxSectionName);
                    else
                        sFile = utils.WEMMakeFileName(sProjPath, s, sc.WEPApxSectionName + "_" + nSection.ToString());

                    #region Create xml file
                    try
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        xmlx = XmlWriter.Create(sFile, settings);
                    }
                    catch
                    {
                        return false;
                    }
                    #endregion

                    CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                    xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                    #region Create FFBInstances For IEC_RTU_COMMANDS
                    xmlx.WriteStartElement("program");
                    xmlx.WriteStartElement("identProgram");
                    string sApxName = System.IO.Path.GetFileName(sFile);
                    sApxName = sApxName.Replace(".XBD", "");
                    xmlx.WriteAttributeString("name", sApxName);
                    xmlx.WriteAttributeString("type", "section");
                    xmlx.WriteAttributeString("task", "MAST");
                    xmlx.WriteEndElement();	// identProgram 

                    xmlx.WriteStartElement("FBDSource");
                    xmlx.WriteAttributeString("nbRows", "24");
                    xmlx.WriteAttributeString("nbColumns", "36");

                    xmlx.WriteStartElement("networkFBD");
                    int r = 0, col = 0;
                    for (r = 1; r <= utils.WEPNumFunctionsPreRow; r++)
                    {
                        int nY = utils.WEPOffsetRowSpace + (r - 1) * utils.WEPRowSpace;
                        for (col = 1; col <= utils.WEPNumFunctionsPerCol; col++)
                        {
                            int nX = utils.WEPOffsetColSpace + (col - 1) * utils.WEPColSpace;
                            CPins pinsInp = new CPins();
                            CPins pinsOut = new CPins();
                            CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                            ffb.WEPTypeName = sTypeName;
                            bool isPrefixUsed = s.WEPDeviceConfigValue.WEPPrefixIsUsedValue;
                            string sPrefix = s.WEPDeviceConfigValue.WEPPrefixValue;
                            // The instance base name comes from the command configuration together
                            // with the device prefix settings; the block number is appended, e.g.
                            // name_0, name_1, and the last sName is passed on to
                            // WEMWriteXmlFFBInstances.
                            sName = sc.WEMGetFFBInstanceName(isPrefixUsed, sPrefix);
                            ffb.WEPInstanceName = sName + "_" + nPointIndex.ToString();
                            ffb.WEPPosX = nX;
                            ffb.WEPPosY = nY;

                            string ApxReference = s.WEPDeviceConfigValue.WEPApxVarName + "." + sc.WEPPrefix + "[GrpNum]";
                            string StrVar;
                            pinsInp.WEMAddPin(false, "EN", null);

                            // The same device array element is wired to the IN input and to an
                            // output pin also named IN; the 16 bit outputs then carry the
                            // individual commands, the reverse of the single points block where
                            // bits go in and a word comes out.
                            StrVar = s.WEPDeviceConfigValue.WEPVarName + "." + sc.WEPStructName + utils.WEMArrayBrackets(nPointIndex);
                            pinsInp.WEMAddPin(false, "IN", StrVar);

                            pinsOut.WEMAddPin(false, "ENO", null);
                            pinsOut.WEMAddPin(false, "IN", StrVar);

                            // Bit outputs follow the same fill rule as the single points: the next
                            // command while any remain, otherwise null, e.g. 5 commands wire BIT0
                            // to BIT4 and leave BIT5 to BIT15 empty.
                            for (int BitIndex = 0; BitIndex < 16; BitIndex++)
                            {
                                if (sc.WEPNumber - 1 >= nPoints)
                                {
                                    StrVar = ApxReference.Replace("[GrpNum]", utils.WEMArrayBrackets(nPoints));
                                    nPoints++;
                                }
                                else
                                    StrVar = null;
                                pinsOut.WEMAddPin(false, "BIT" + BitIndex.ToString(), StrVar);
                            }

                            bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                            nPointIndex++;

                            // Stops once every command is wired; the second check leaves the row
                            // loop too.
                            if (nPoints > sc.WEPNumber - 1) break;
                        }
                        if (nPoints > sc.WEPNumber - 1) break;
                    }
                    xmlx.WriteEndElement();//	networkFBD 
                    xmlx.WriteEndElement(); // FBDSource
                    xmlx.WriteEndElement(); // program
                    // After the program element closes, the block instances are declared with the
                    // count, base name and type; nPointIndex is not reset per section, so the
                    // count passed is the number of blocks written so far over all sections.
                    xmlUtils.WEMWriteXmlFFBInstances(true, nPointIndex, sName, sTypeName);
                    // Closes the root element opened by WEMWriteXmlHeader.
                    xmlx.WriteEndElement();

                    xmlx.WriteEndDocument();
                    xmlx.Close();
                    #endregion

                    xmlUtils = null;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Create(append) a program module for date and time variables.
        /// </summary>
        /// <param name="sXmlFileName">name of the output xml(DateAndTime.XDD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildDateAndTimeDDT(string sXmlFileName, CStation s)
        {
            // Writes the date and time structure type: one member per name in the time sync
            // configuration, each with its type and an optional comment.
            bool bRetVal = true;
            XmlWriter xmlx = null;

            #region Open xml file
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sXmlFileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);
            xmlUtils.WEMWriteXmlHeader(s, "DDTExchangeFile");

            xmlx.WriteStartElement("DDTSource");
            xmlx.WriteAttributeString("DDTName", s.WEPTimeSyncValue.WEPDDTTypeName);
            xmlx.WriteAttributeString("version", s.WEPVersion);
            // This file uses the dt# prefix for its time stamp, where the other structure files
            // use date_and_time#.
            xmlx.WriteAttributeString("dateTime", "dt#" + CDateAndTime.WEMToUnityDateTime(System.DateTime.Now, true));
            xmlx.WriteStartElement("structure");

            #region add variables
            int nIndex = 0;
            string sTypeName = "", sComment="";
            // Names, types and comments are parallel lists: the n-th name takes the type and
            // comment stored at index n.
            foreach (string name in s.WEPTimeSyncValue.WEPGetNames)
            {
                xmlx.WriteStartElement("variables");
                xmlx.WriteAttributeString("name", name);

                sTypeName = s.WEPTimeSyncValue.WEMGetTypeName(nIndex);
                // A missing type stops the file: the writer is closed part-way through the
                // structure and false is returned.
                if (sTypeName == null) { xmlx.Close(); return false; }
                xmlx.WriteAttributeString("typeName", sTypeName);

                sComment = s.WEPTimeSyncValue.WEMGetComment(nIndex);
                // Null and empty comments are both left out, so the member element then has no
                // comment child.
                if (sComment != null && sComment.Length > 0 )
                    xmlx.WriteElementString("comment", sComment );

                xmlx.WriteEndElement();
                nIndex++;
            }
            #endregion

            xmlx.WriteEndElement();     //structure
            xmlx.WriteEndElement();     //DDTSource
            xmlx.WriteEndElement();     //DDTExchangeFile
            xmlx.WriteEndDocument();    // document
            xmlx.Close();               // close
             xmlUtils = null;

            return bRetVal;
        }

        /// <summary>
        /// Create(append) a program module for double points variables.
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildDoublePointsApx(string sProjPath, CStation s)
        {
            // Writes FBD sections of BIT_TO_WORD blocks for double points, where each point uses
            // two adjacent bits, so one block holds 8 points.
            bool bRetVal = true;
            int nPointIndex = 0, nPoints = 0;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;

            CStation.CDoublePoints dp = s.WEPDoublePointsValue;
            // Each BIT_TO_WORD block carries 8 double points (two bits each).
            int nSections = utils.WEMNumberSections(dp.WEPNumber, utils.WEPMaxNumberFunctionsPerSection, 8 );
            // With no double points no file is written and true is returned.
            if (dp.WEPNumber > 0)
            {
                for (int nSection = 1; nSection <= nSections; nSection++)
                {
                    string sFile;

                    if (nSections == 1)
                        sFile = utils.WEMMakeFileName(sProjPath, s, dp.WEPApxSectionName);
                    else
                        sFile = utils.WEMMakeFileName(sProjPath, s, dp.WEPApxSectionName + "_" + nSection.ToString());

                    #region Create xml file
                    try
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        xmlx = XmlWriter.Create(sFile, settings);
                    }
                    catch
                    {
                        return false;
                    }
                    #endregion

                    CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                    xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                    #region Create FFBInstances For DOUBLE POINTS
                    xmlx.WriteStartElement("program");
                    xmlx.WriteStartElement("identProgram");

                    string sApxName = System.IO.Path.GetFileName(sFile);
                    sApxName = sApxName.Replace(".XBD", "");
                    xmlx.WriteAttributeString("name", sApxName);

                    xmlx.WriteAttributeString("type", "section");
                    xmlx.WriteAttributeString("task", "MAST");
                    xmlx.WriteEndElement();	// identProgram 

                    xmlx.WriteStartElement("FBDSource");
                    xmlx.WriteAttributeString("nbRows", "24");
                    xmlx.WriteAttributeString("nbColumns", "36");

                    xmlx.WriteStartElement("networkFBD");

                    int r = 0, col = 0;
                    for (r = 1; r <= utils.WEPNumFunctionsPreRow; r++)
                    {
                        int nY = utils.WEPOffsetRowSpace + (r - 1) * utils.WEPRowSpace;

                        for (col = 1; col <= utils.WEPNumFunctionsPerCol; col++)
                        {
                            int nX = utils.WEPOffsetColSpace + (col - 1) * utils.WEPColSpace;
                            CPins pinsInp = new CPins();
                            CPins pinsOut = new CPins();
                            CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                            ffb.WEPTypeName = "BIT_TO_WORD";
                            // Instance names are a dot and the 1-based block number, the same
                            // scheme as the single points sections.
                            ffb.WEPInstanceName = "." + (nPointIndex + 1).ToString();
                            ffb.WEPPosX = nX;
                            ffb.WEPPosY = nY;

                            string ApxReference = s.WEPDeviceConfigValue.WEPApxVarName + "." + s.WEPDoublePointsValue.WEPPrefix + "[GrpNum]";
                            string StrVar = "";

                            pinsInp.WEMAddPin(false, "EN", null);
                            // Two bits per point: an even bit gets the _1 member and the following
                            // odd bit the _2 member of the same point, and only the odd bit
                            // advances nPoints. With 3 points, BIT0 and BIT1 wire point 0, BIT2
                            // and BIT3 point 1, BIT4 and BIT5 point 2, and BIT6 to BIT15 stay
                            // empty.
                            for (int BitIndex = 0; BitIndex < 16; BitIndex++)
                            {
                                if (s.WEPDoublePointsValue.WEPNumber - 1 >= nPoints)
                                {
                                    StrVar = ApxReference.Replace("[GrpNum]", utils.WEMArrayBrackets(nPoints));
                                    // IndexOf finds the first '[' in the reference, which is the
                                    // bracket just added by WEMArrayBrackets as long as the
                                    // variable and prefix names contain none, so the suffix lands
                                    // between prefix and index, e.g. DP[4] becomes DP_1[4] and
                                    // DP_2[4].
                                    int bracketPos = StrVar.IndexOf('[');
                                    if ((BitIndex & 1) == 0)
                                        StrVar = StrVar.Insert(bracketPos, "_1");
                                    else
                                    {
                                        StrVar = StrVar.Insert(bracketPos, "_2");
                                        nPoints++;
                                    }
                                }
                                else
                                    StrVar = null;
                                pinsInp.WEMAddPin(false, "BIT" + BitIndex.ToString(), StrVar);
                            }

                            pinsOut.WEMAddPin(false, "ENO", null);
                            // One device structure word per block, indexed by the block number, so
                            // 8 double points share each word.
                            StrVar = s.WEPDeviceConfigValue.WEPVarName + "." + s.WEPDoublePointsValue.WEPStructName + utils.WEMArrayBrackets(nPointIndex);
                            pinsOut.WEMAddPin(false, "OUT", StrVar);

                            bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                            nPointIndex++;

                            // Stops once every point has both bits wired; the second check leaves
                            // the row loop.
                            if (nPoints > s.WEPDoublePointsValue.WEPNumber - 1) break;
                        }
                        if (nPoints > s.WEPDoublePointsValue.WEPNumber - 1) break;
                    }
                    xmlx.WriteEndElement();		// networkFBD 
                    xmlx.WriteEndElement();		// FBDSource
                    xmlx.WriteEndElement();		// program

                    xmlx.WriteEndElement();		// FBDExchangeFile

                    xmlx.WriteEndDocument();	// document
                    xmlx.Close();				// close
                                  #endregion

                }
            }
            return bRetVal;
        }

        /// <summary>
        ///  Create(append) a program module for integrated totals variable. (FFB Counter)
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildIntegratedTotalsApx(string sProjPath, CStation s)
        {
            // Writes FBD sections with one counter block per integrated total, each counting into
            // its own element of the device structure.
            bool bRetVal = true;
            int nPointIndex = 0;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            string sTypeName = "";
            string sName = "";
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;

            CStation.CIntegratedTotals it = s.WEPIntegratedTotalsValue;
            // Section count with one counter per block.
            int nSections = utils.WEMNumberSections(it.WEPNumber, utils.WEPMaxNumberFunctionsPerSection, 1);
            if (s.WEPIntegratedTotalsValue.WEPNumber > 0)
            {
                for (int nSection = 1; nSection <= nSections; nSection++)      // multiple sections write
                {
                    string sFile;

                    if (nSections ==1)
                        sFile = utils.WEMMakeFileName(sProjPath, s, it.WEPApxSectionName);
                    else
                        sFile = utils.WEMMakeFileName(sProjPath, s, it.WEPApxSectionName + "_" + nSection.ToString());

                    #region Create xml file
                    try
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        xmlx = XmlWriter.Create(sFile, settings);
                    }
                    catch
                    {
                        return false;
                    }
                    #endregion

                    CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                    xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                    #region Create FFBInstances For integrated totals counters
                    xmlx.WriteStartElement("program");
                    xmlx.WriteStartElement("identProgram");
                    string sApxName = System.IO.Path.GetFileName(sFile);
                    sApxName = sApxName.Replace(".XBD", "");
                    xmlx.WriteAttributeString("name", sApxName);
                    xmlx.WriteAttributeString("type", "section");
                    xmlx.WriteAttributeString("task", "MAST");
                    xmlx.WriteEndElement();	// identProgram 

                    xmlx.WriteStartElement("FBDSource");
                    xmlx.WriteAttributeString("nbRows", "24");
                    xmlx.WriteAttributeString("nbColumns", "36");

                    xmlx.WriteStartElement("networkFBD");

                    sTypeName = "";
                    int r = 0, col = 0;
                    for (r = 1; r <= utils.WEPNumFunctionsPreRow; r++)
                    {
                        // Row and column pitch are fixed here at 10 and 30, where the other
                        // sections use the spacing values from CUtils.
                        int nY = utils.WEPOffsetRowSpace + (r - 1) * 10;

                        for (col = 1; col <= utils.WEPNumFunctionsPerCol; col++)
                        {
                            int nX = utils.WEPOffsetColSpace + (col - 1) * 30;
                            CPins pinsInp = new CPins();
                            CPins pinsOut = new CPins();
                            CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                            object[,] arrTypes = s.WEPIntegratedTotalsValue.WEPDataDefsReference;
                            // Block type is CTU_ followed by column 3 of the first row of the data
                            // definitions, so every counter has the same type; sTypeName keeps it
                            // for the instance declarations.
                            ffb.WEPTypeName = "CTU_" + arrTypes[0,3];
                            sTypeName = ffb.WEPTypeName;
                            bool isPrefixUsed = s.WEPDeviceConfigValue.WEPPrefixIsUsedValue;
                            string sPrefix = s.WEPDeviceConfigValue.WEPPrefixValue;
                            sName = it.WEMGetFFBInstanceName(isPrefixUsed, sPrefix);
                            // Instance names are the base name plus the block number, e.g. name_0,
                            // name_1, counting on across sections.
                            ffb.WEPInstanceName = sName + "_" + nPointIndex.ToString();
                            ffb.WEPPosX = nX;
                            ffb.WEPPosY = nY;

                            string StrVar;
                            string StrVar2;
                            pinsInp.WEMAddPin(false, "EN", null);
                            StrVar = s.WEPDeviceConfigValue.WEPVarName + "." + s.WEPIntegratedTotalsValue.WEPStructName + utils.WEMArrayBrackets(nPointIndex);
                            var WEPVarName = s.WEPDeviceConfigValue.WEPVarName + ".";
                            // Reset bit address: counter n uses word n / 16 and bit n % 16 of
                            // IT_Reset, e.g. counter 18 gives word 1, bit 2.
                            // WEMBuildAppIntegratedTotals declares IT_Reset with WEPNumber / 16 as
                            // upper bound, e.g. 18 counters give ARRAY[0..1] OF WORD, which covers
                            // counters 0 to 31.
                            StrVar2 = WEPVarName + "IT_Reset" + utils.WEMArrayBrackets(nPointIndex / 16) + "." + nPointIndex % 16;

                            // CU gets an empty string, whereas the EN and ENO pins get null.
                            pinsInp.WEMAddPin(false, "CU", "");
                            // The same reset bit is wired to the R input here and to the Q output
                            // below.
                            pinsInp.WEMAddPin(false, "R", StrVar2);

                            var strResetValue = s.WEPIntegratedTotalsValue.WEPResetValue.ToString();
                            // PV is the configured reset value as text; WEMPutIntegratedTotals
                            // exports the same value as each counter's maximum.
                            pinsInp.WEMAddPin(false, "PV", strResetValue);
                            
                            pinsOut.WEMAddPin(false, "ENO", null);
                            pinsOut.WEMAddPin(false, "Q", StrVar2);
                            // CV writes the count into the device structure element with the same
                            // index as the block.
                            pinsOut.WEMAddPin(false, "CV", StrVar);

                            bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                            nPointIndex++;

                            // Each block consumes exactly one counter, so the block count itself
                            // is the stop test.
                            if (nPointIndex > s.WEPIntegratedTotalsValue.WEPNumber - 1) break;
                        }
                        if (nPointIndex > s.WEPIntegratedTotalsValue.WEPNumber - 1) break;
                    }

                    xmlx.WriteEndElement();//	networkFBD 
                    xmlx.WriteEndElement(); // FBDSource
                    xmlx.WriteEndElement(); // program

                    // Declares the counter instances with the block count so far, the base name
                    // and the CTU type chosen above.
                    xmlUtils.WEMWriteXmlFFBInstances(true, nPointIndex, sName, sTypeName);
                    xmlx.WriteEndElement();
                    xmlx.WriteEndDocument();
                    xmlx.Close();
                    #endregion

                    xmlUtils = null;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Create program module time sync.
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildTimeSyncApx(string sProjPath, CStation s)
        {
            // Writes one section holding a single IEC_RTU_TimeSync block, plus the declaration of
            // its output variable and instance.
            bool bRetVal = true;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;
            #region Create xml file

            // With no time sync configured no file is written and true is returned.
            if( s.WEPTimeSyncValue.WEPNumber > 0 )
            { 
                string sFile = utils.WEMMakeFileName(sProjPath, s, s.WEPTimeSyncValue.WEPApxSectionName);

                try
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.IndentChars = "\t";
                    xmlx = XmlWriter.Create(sFile, settings);
                }
                catch
                {
                    return false;
                }
                #endregion

                CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                #region Create FFBInstances For TIME SYNC
                xmlx.WriteStartElement("program");
                xmlx.WriteStartElement("identProgram");
                string sApxName = System.IO.Path.GetFileName(sFile);
                sApxName = sApxName.Replace(".XBD", "");
                xmlx.WriteAttributeString("name", sApxName);
                xmlx.WriteAttributeString("type", "section");
                xmlx.WriteAttributeString("task", "MAST");
                xmlx.WriteEndElement();	// identProgram 

                xmlx.WriteStartElement("FBDSource");
                xmlx.WriteAttributeString("nbRows", "24");
                // This section is declared 72 columns wide, where the other sections use 36.
                xmlx.WriteAttributeString("nbColumns", "72");

                xmlx.WriteStartElement("networkFBD");

                int nY = utils.WEPOffsetRowSpace;
                int nX = utils.WEPOffsetColSpace;
                CPins pinsInp = new CPins();
                CPins pinsOut = new CPins();
                CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                ffb.WEPTypeName = "IEC_RTU_TimeSync";
                // Only one instance exists, so its name is always IEC_RTU_TimeSync_0.
                ffb.WEPInstanceName = ffb.WEPTypeName + "_" + "0";
                ffb.WEPPosX = nX;
                ffb.WEPPosY = nY;

                string ApxReference;
                // The input is the time sync member of the device structure, the four-word array
                // declared by WEMBuildStationDDT.
                ApxReference = s.WEPDeviceConfigValue.WEPVarName + "." + s.WEPTimeSyncValue.WEPVarName;
                pinsInp.WEMAddPin(false, "EN", null);
                pinsInp.WEMAddPin(false, "IEC_Time", ApxReference);
                pinsOut.WEMAddPin(false, "ENO", null);

                // ApxReference is reused: from here on it holds the bare time sync variable name,
                // which is both the Out pin target and the variable declared in the data block
                // after the program.
                ApxReference = s.WEPTimeSyncValue.WEPVarName;
                pinsOut.WEMAddPin(false, "Out", ApxReference);

                bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                xmlx.WriteEndElement();		// networkFBD 
                xmlx.WriteEndElement();		// FBDSource
                xmlx.WriteEndElement();		// program

                // Declares the Out variable with the time sync DDT type and then the block
                // instance with its own type.
                xmlUtils.WEMWriteXmlDataBlockStart(ApxReference, s.WEPTimeSyncValue.WEPDDTTypeName, null);
                xmlUtils.WEMWriteXmlOneVariable(ffb.WEPInstanceName, ffb.WEPTypeName, null );
                xmlUtils.WEMWriteXmlDataBlockEnd();

                // Closes the root element opened by WEMWriteXmlHeader.
                xmlx.WriteEndElement();		// FBDExchangeFile

                xmlx.WriteEndDocument();	// document
                xmlx.Close();				// close
                #endregion

            }
            return bRetVal;
        }

        /// <summary>
        /// Create(append) a program module for double command variables.
        /// </summary>
        /// <param name="sProjPath">path for the new xml(XBD) file</param>
        /// <param name="s">CStation object containing project's information</param>
        /// <returns></returns>
        public bool WEMBuildDoubleCommandsApx(string sProjPath, CStation s)
        {
            // Writes FBD sections of IEC_RTU_COMMAND blocks for double commands, each word spread
            // over 16 bits, two per command.
            bool bRetVal = true;
            int nPointIndex = 0, nPoints = 0;
            string sDateAndTime = CDateAndTime.WEMToIsoDateTime(System.DateTime.Now, true);
            string sTypeName = "IEC_RTU_COMMAND";
            string sName = "";
            CUtils utils = new CUtils();
            XmlWriter xmlx = null;

             CStation.CDoubleCommands dc = s.WEPDoubleCommandsValue;
            // Each command block carries 8 double commands (two bits each).
            int nSections = utils.WEMNumberSections(dc.WEPNumber, utils.WEPMaxNumberFunctionsPerSection, 8);
            // With no double commands no file is written and true is returned.
            if (dc.WEPNumber > 0)
            {
                for (int nSection = 1; nSection <= nSections; nSection++)      // multiple sections write
                {
                    string sFile;
  
                    if (nSections ==1)
                        sFile = utils.WEMMakeFileName(sProjPath, s, dc.WEPApxSectionName);
                    else
                        sFile = utils.WEMMakeFileName(sProjPath, s, dc.WEPApxSectionName + "_" + nSection.ToString());

                    #region Create xml file
                    try
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        xmlx = XmlWriter.Create(sFile, settings);
                    }
                    catch
                    {
                        return false;
                    }
                    #endregion

                    CXmlUtils xmlUtils = new CXmlUtils(xmlx);
                    xmlUtils.WEMWriteXmlHeader(s, "FBDExchangeFile");

                    #region Create FFBInstances for double point commands
                    xmlx.WriteStartElement("program");
                    xmlx.WriteStartElement("identProgram");
                    string sApxName = System.IO.Path.GetFileName(sFile);
                    sApxName = sApxName.Replace(".XBD", "");
                    xmlx.WriteAttributeString("name", sApxName);
                    xmlx.WriteAttributeString("type", "section");
                    xmlx.WriteAttributeString("task", "MAST");
                    xmlx.WriteEndElement();	// identProgram 

                    xmlx.WriteStartElement("FBDSource");
                    xmlx.WriteAttributeString("nbRows", "24");
                    xmlx.WriteAttributeString("nbColumns", "36");

                    xmlx.WriteStartElement("networkFBD");

                    int r = 0, col = 0;
                    for (r = 1; r <= utils.WEPNumFunctionsPreRow; r++)
                    {
                        int nY = utils.WEPOffsetRowSpace + (r - 1) * utils.WEPRowSpace;
                        for (col = 1; col <= utils.WEPNumFunctionsPerCol; col++)
                        {
                            int nX = utils.WEPOffsetColSpace + (col - 1) * utils.WEPColSpace;
                            CPins pinsInp = new CPins();
                            CPins pinsOut = new CPins();
                            CFFBBlock ffb = new CFFBBlock(pinsInp, pinsOut);
                            ffb.WEPTypeName = sTypeName;
                            bool isPrefixUsed = s.WEPDeviceConfigValue.WEPPrefixIsUsedValue;
                            string sPrefix = s.WEPDeviceConfigValue.WEPPrefixValue;
                            sName = dc.WEMGetFFBInstanceName(isPrefixUsed, sPrefix);
                            // The instance base name comes from the double command configuration
                            // and the device prefix settings, with the block number appended.
                            ffb.WEPInstanceName = sName + "_" + nPointIndex.ToString();
                            ffb.WEPPosX = nX;
                            ffb.WEPPosY = nY;

                            string ApxReference = s.WEPDeviceConfigValue.WEPApxVarName + "." + s.WEPDoubleCommandsValue.WEPPrefix + "[GrpNum]";
                            string StrVar = "";

                            pinsInp.WEMAddPin(false, "EN", null);

                            // As in the single command sections, the device array element feeds
                            // the IN input and the IN output pin, and the bits fan out on the
                            // outputs.
                            StrVar = s.WEPDeviceConfigValue.WEPVarName + "." + s.WEPDoubleCommandsValue.WEPStructName + utils.WEMArrayBrackets(nPointIndex);
                            pinsInp.WEMAddPin(false, "IN", StrVar);

                            pinsOut.WEMAddPin(false, "ENO", null);
                            pinsOut.WEMAddPin(false, "IN", StrVar);

                            int bracketPos = 0;
                            // Two output bits per command: even bits take the _1 member and odd
                            // bits the _2 member of the same command, and only the odd bit
                            // advances nPoints, e.g. 3 commands fill BIT0 to BIT5.
                            for (int BitIndex = 0; BitIndex < 16; BitIndex++)
                            {
                                if (s.WEPDoubleCommandsValue.WEPNumber - 1 >= nPoints)
                                {
                                    StrVar = ApxReference.Replace("[GrpNum]", utils.WEMArrayBrackets(nPoints));
                                    // The suffix goes in front of the first '[' in the reference,
                                    // e.g. DC[2] becomes DC_1[2] and DC_2[2], matching the two
                                    // arrays declared for double commands.
                                    bracketPos = StrVar.IndexOf('[');
                                    if ((BitIndex & 1) == 0)
                                        StrVar = StrVar.Insert(bracketPos, "_1");
                                    else
                                    {
                                        StrVar = StrVar.Insert(bracketPos, "_2");
                                        nPoints++;
                                    }
                                }
                                else
                                    StrVar = null;

                                pinsOut.WEMAddPin(false, "BIT" + BitIndex.ToString(), StrVar);
                            }

                            bRetVal &= xmlUtils.WEMWriteXmlFFBBlock(ffb);

                            nPointIndex++;

                            // Stops once every command has both bits wired; the second check
                            // leaves the row loop.
                            if (nPoints > s.WEPDoubleCommandsValue.WEPNumber - 1) break;
                        }
                        if (nPoints > s.WEPDoubleCommandsValue.WEPNumber - 1) break;
                    }
                    xmlx.WriteEndElement();	//	networkFBD 
                    xmlx.WriteEndElement(); // FBDSource
                    xmlx.WriteEndElement(); // program

                    // Instance declarations use the cumulative block count, the last base name and
                    // the command type.
                    xmlUtils.WEMWriteXmlFFBInstances(true, nPointIndex, sName, sTypeName);
                    xmlx.WriteEndElement();

                    xmlx.WriteEndDocument();
                    xmlx.Close();
                    #endregion

                    xmlUtils = null;
                }
            }
            return bRetVal;
        }

        #endregion

        #region Excel file variables list Creation(s)

        /// <summary>
        /// Header cell with style s21. The ss prefix is passed with a null namespace, so XmlWriter
        /// resolves it from declarations already in scope and throws if the workbook header has not
        /// declared it.
        /// </summary>
        private static void WEMWriteHeaderCell(string sCellType, string sValue, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Cell");
            xmlWriter.WriteAttributeString("ss", "StyleID", null, "s21");
            xmlWriter.WriteStartElement("Data");
            xmlWriter.WriteAttributeString("ss", "Type", null, sCellType);
            xmlWriter.WriteValue(sValue);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// An index above 0 places the cell in that 1-based column through ss:Index; 0 lets the
        /// cell follow the previous one.
        /// </summary>
        private static void WEMWriteCell(int nCellIndex, string sCellType, string sValue, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Cell");
            if ( nCellIndex > 0)
                xmlWriter.WriteAttributeString("ss", "Index", null, nCellIndex.ToString());
            xmlWriter.WriteStartElement("Data");
            xmlWriter.WriteAttributeString("ss", "Type", null, sCellType);

            xmlWriter.WriteValue(sValue);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one worksheet for one digital list: column setup, a header row and one row per
        /// variable; it always returns true, and write errors surface as exceptions.
        /// </summary>
        private bool WEMWriteDigitalVariablesToExcel(float[] cWidth, CDigitalVariables vList, XmlWriter xmlWriter)
        {
            bool bRetVal = true;

            xmlWriter.WriteStartElement("Worksheet");

             xmlWriter.WriteAttributeString("ss", "Name", null, vList.WEPListName);

            xmlWriter.WriteStartElement("Table");

            // Sixteen columns are declared, more than the ten this sheet fills; widths come from
            // cWidth and columns past its end get 60.
            int col = 16;
            xmlWriter.WriteAttributeString("ss", "ExpandedColumnCount", null, col.ToString());
            // The row count includes the header row, e.g. 20 variables give 21.
            xmlWriter.WriteAttributeString("ss", "ExpandedRowCount", null, ( vList.WEPCount + 1).ToString());
            xmlWriter.WriteAttributeString("x", "FullColumns", null, "1");
            xmlWriter.WriteAttributeString("x", "FullRows", null, "1");
            xmlWriter.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");

            for (int i = 0; i < col; i++)
            {
                xmlWriter.WriteStartElement("Column");
                xmlWriter.WriteAttributeString("ss", "AutoFitWidth", null, "0");
                // The cast truncates each width, e.g. 36.75 becomes 36.
                if (i < cWidth.Length)
                    xmlWriter.WriteAttributeString("ss", "Width", null, ((int)cWidth[i]).ToString());
                else
                    xmlWriter.WriteAttributeString("ss", "Width", null, "60");
                xmlWriter.WriteEndElement();
            }
            // The header titles must stay in the same order as the cells written for each variable
            // below.
            xmlWriter.WriteStartElement("Row");
            xmlWriter.WriteAttributeString("ss", "Height", null, "85.5");
            xmlWriter.WriteAttributeString("ss", "StyleID", null, "s21");
            WEMWriteHeaderCell("String", "Name", xmlWriter);
            WEMWriteHeaderCell("String", "data type", xmlWriter);
            WEMWriteHeaderCell("String", "in_out_type", xmlWriter);
            WEMWriteHeaderCell("String", "cycle_time_ref", xmlWriter);
            WEMWriteHeaderCell("String", "address_string", xmlWriter);
            WEMWriteHeaderCell("String", "qb_address_string", xmlWriter);
            WEMWriteHeaderCell("String", "external_address", xmlWriter);
            WEMWriteHeaderCell("String", "state0_text", xmlWriter);
            WEMWriteHeaderCell("String", "state1_text", xmlWriter);
            WEMWriteHeaderCell("String", "comment", xmlWriter);
            xmlWriter.WriteEndElement();

            int nIndex;
            foreach (CDigitalVariable var in vList)
            {
                // nIndex restarts per row and advances only when a cell is written, so each cell
                // names its own column through ss:Index.
                nIndex = 0;
                xmlWriter.WriteStartElement("Row");
                WEMWriteCell(++nIndex, "String", var.WEPVarName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarTypeName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPInOut, xmlWriter);
                // The cycle reference and the external address go out as Number cells, the
                // external address straight from its stored text.
                WEMWriteCell(++nIndex, "Number", var.WEPCycleTimeRef.ToString(), xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPQBitsAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPVarExternalAddress, xmlWriter);
                // Both state texts must be set, since the array is indexed directly.
                WEMWriteCell(++nIndex, "String", var.WEPVarStateText[0], xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarStateText[1], xmlWriter);
                // A null comment leaves the row without its last cell, while an empty comment
                // still writes an empty cell.
                if (var.WEPVarComment != null)
                    WEMWriteCell(++nIndex, "String", var.WEPVarComment, xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            return bRetVal;
        }

        /// <summary>
        /// Worksheet for one measured list, built the same way as the digital sheet with
        /// measurement columns in place of the state texts.
        /// </summary>
        private bool WEMWriteMeasuredVariablesToExcel(float[] cWidth, CMeasuredVariables vList, XmlWriter xmlWriter)
        {
            bool bRetVal = true;

            xmlWriter.WriteStartElement("Worksheet");

            xmlWriter.WriteAttributeString("ss", "Name", null, vList.WEPListName);

            xmlWriter.WriteStartElement("Table");

            int col = 16;
            xmlWriter.WriteAttributeString("ss", "ExpandedColumnCount", null, col.ToString());
            xmlWriter.WriteAttributeString("ss", "ExpandedRowCount", null, (vList.WEPCount + 1).ToString());
            xmlWriter.WriteAttributeString("x", "FullColumns", null, "1");
            xmlWriter.WriteAttributeString("x", "FullRows", null, "1");
            xmlWriter.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");

            for (int i = 0; i < col; i++)
            {
                xmlWriter.WriteStartElement("Column");
                xmlWriter.WriteAttributeString("ss", "AutoFitWidth", null, "0");
                if (i < cWidth.Length)
                    xmlWriter.WriteAttributeString("ss", "Width", null, ((int)cWidth[i]).ToString());
                else
                    xmlWriter.WriteAttributeString("ss", "Width", null, "60");
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteStartElement("Row");
            xmlWriter.WriteAttributeString("ss", "Height", null, "85.5");
            xmlWriter.WriteAttributeString("ss", "StyleID", null, "s21");
            WEMWriteHeaderCell("String", "Name", xmlWriter);
            WEMWriteHeaderCell("String", "data type", xmlWriter);
            WEMWriteHeaderCell("String", "in_out_type", xmlWriter);
            WEMWriteHeaderCell("String", "cycle_time_ref", xmlWriter);
            WEMWriteHeaderCell("String", "address_string", xmlWriter);
            WEMWriteHeaderCell("String", "qb_address_string", xmlWriter);
            WEMWriteHeaderCell("String", "external_address", xmlWriter);
            WEMWriteHeaderCell("String", "measurement_unit", xmlWriter);
            WEMWriteHeaderCell("String", "variation_method", xmlWriter);
            WEMWriteHeaderCell("String", "variation_value", xmlWriter);
            WEMWriteHeaderCell("String", "variation_reference", xmlWriter);
            WEMWriteHeaderCell("String", "comment", xmlWriter);
            xmlWriter.WriteEndElement();

            int nIndex;
            foreach (CMEVariable var in vList)
            {
                nIndex = 0;
                xmlWriter.WriteStartElement("Row");
                WEMWriteCell(++nIndex, "String", var.WEPVarName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarTypeName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPInOut, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPCycleTimeRef.ToString(), xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPQBitsAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPVarExternalAddress, xmlWriter);
                // Each optional field is written and advances the index only when it is not null,
                // so the column a later field lands in depends on which earlier optional fields
                // were present.
                if (var.WEPMeasurementUnit != null)
                    WEMWriteCell(++nIndex, "String", var.WEPMeasurementUnit, xmlWriter);
                if (var.WEPVariationMethod != null)
                    WEMWriteCell(++nIndex, "String", var.WEPVariationMethod, xmlWriter);
                if (var.WEPVariationValue != null)
                    WEMWriteCell(++nIndex, "Number", var.WEPVariationValue, xmlWriter);
                if (var.WEPVariationReference != null)
                    WEMWriteCell(++nIndex, "Number", var.WEPVariationReference, xmlWriter);
                if (var.WEPVarComment != null)
                    WEMWriteCell(++nIndex, "String", var.WEPVarComment, xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            return bRetVal;
        }

        /// <summary>
        /// Worksheet for one untyped list, used for setpoints, with only the base columns and the
        /// comment.
        /// </summary>
        private bool WEMWriteSetpointVariablesToExcel(float[] cWidth, CVariables vList, XmlWriter xmlWriter)
        {
            bool bRetVal = true;

            xmlWriter.WriteStartElement("Worksheet");

            xmlWriter.WriteAttributeString("ss", "Name", null, vList.WEPListName);

            xmlWriter.WriteStartElement("Table");

            int col = 16;
            xmlWriter.WriteAttributeString("ss", "ExpandedColumnCount", null, col.ToString());
            xmlWriter.WriteAttributeString("ss", "ExpandedRowCount", null, (vList.WEPCount + 1).ToString());
            xmlWriter.WriteAttributeString("x", "FullColumns", null, "1");
            xmlWriter.WriteAttributeString("x", "FullRows", null, "1");
            xmlWriter.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");

            for (int i = 0; i < col; i++)
            {
                xmlWriter.WriteStartElement("Column");
                xmlWriter.WriteAttributeString("ss", "AutoFitWidth", null, "0");
                if (i < cWidth.Length)
                    xmlWriter.WriteAttributeString("ss", "Width", null, ((int)cWidth[i]).ToString());
                else
                    xmlWriter.WriteAttributeString("ss", "Width", null, "60");
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteStartElement("Row");
            xmlWriter.WriteAttributeString("ss", "Height", null, "85.5");
            xmlWriter.WriteAttributeString("ss", "StyleID", null, "s21");
            WEMWriteHeaderCell("String", "Name", xmlWriter);
            WEMWriteHeaderCell("String", "data type", xmlWriter);
            WEMWriteHeaderCell("String", "in_out_type", xmlWriter);
            WEMWriteHeaderCell("String", "cycle_time_ref", xmlWriter);
            WEMWriteHeaderCell("String", "address_string", xmlWriter);
            WEMWriteHeaderCell("String", "qb_address_string", xmlWriter);
            WEMWriteHeaderCell("String", "external_address", xmlWriter);
            WEMWriteHeaderCell("String", "comment", xmlWriter);
            xmlWriter.WriteEndElement();

            int nIndex;
            foreach (CVariable var in vList)
            {
                nIndex = 0;
                xmlWriter.WriteStartElement("Row");
                WEMWriteCell(++nIndex, "String", var.WEPVarName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarTypeName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPInOut, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPCycleTimeRef.ToString(), xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPQBitsAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPVarExternalAddress, xmlWriter);
                if (var.WEPVarComment != null)
                    WEMWriteCell(++nIndex, "String", var.WEPVarComment, xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            return bRetVal;
        }

        /// <summary>
        /// Worksheet for one integrated totals list, with the maximum and period columns after the
        /// base columns.
        /// </summary>
        private bool WEMWriteIntegratedVariablesToExcel(float[] cWidth, CIntegratedVariables vList, XmlWriter xmlWriter)
        {
            bool bRetVal = true;

            xmlWriter.WriteStartElement("Worksheet");

            xmlWriter.WriteAttributeString("ss", "Name", null, vList.WEPListName);

            xmlWriter.WriteStartElement("Table");

            int col = 16;
            xmlWriter.WriteAttributeString("ss", "ExpandedColumnCount", null, col.ToString());
            xmlWriter.WriteAttributeString("ss", "ExpandedRowCount", null, (vList.WEPCount + 1).ToString());
            xmlWriter.WriteAttributeString("x", "FullColumns", null, "1");
            xmlWriter.WriteAttributeString("x", "FullRows", null, "1");
            xmlWriter.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");

            for (int i = 0; i < col; i++)
            {
                xmlWriter.WriteStartElement("Column");
                xmlWriter.WriteAttributeString("ss", "AutoFitWidth", null, "0");
                if (i < cWidth.Length)
                    xmlWriter.WriteAttributeString("ss", "Width", null, ((int)cWidth[i]).ToString());
                else
                    xmlWriter.WriteAttributeString("ss", "Width", null, "60");
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteStartElement("Row");
            xmlWriter.WriteAttributeString("ss", "Height", null, "85.5");
            xmlWriter.WriteAttributeString("ss", "StyleID", null, "s21");
            WEMWriteHeaderCell("String", "Name", xmlWriter);
            WEMWriteHeaderCell("String", "data type", xmlWriter);
            WEMWriteHeaderCell("String", "in_out_type", xmlWriter);
            WEMWriteHeaderCell("String", "cycle_time_ref", xmlWriter);
            WEMWriteHeaderCell("String", "address_string", xmlWriter);
            WEMWriteHeaderCell("String", "qb_address_string", xmlWriter);
            WEMWriteHeaderCell("String", "external_address", xmlWriter);
            WEMWriteHeaderCell("String", "max_countervalue", xmlWriter);
            WEMWriteHeaderCell("String", "periodic_event", xmlWriter);
            WEMWriteHeaderCell("String", "comment", xmlWriter);
            xmlWriter.WriteEndElement();

            int nIndex;
            foreach (CITVariable var in vList)
            {
                nIndex = 0;
                xmlWriter.WriteStartElement("Row");
                WEMWriteCell(++nIndex, "String", var.WEPVarName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarTypeName, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPInOut, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPCycleTimeRef.ToString(), xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPVarAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "String", var.WEPQBitsAddressString, xmlWriter);
                WEMWriteCell(++nIndex, "Number", var.WEPVarExternalAddress, xmlWriter);
                // The maximum goes out as a Number cell and the period as a String cell, each only
                // when set.
                if (var.WEPITMaxValue != null)
                    WEMWriteCell(++nIndex, "Number", var.WEPITMaxValue, xmlWriter);
                if (var.WEPITPeriod != null)
                    WEMWriteCell(++nIndex, "String", var.WEPITPeriod, xmlWriter);
                if (var.WEPVarComment != null)
                    WEMWriteCell(++nIndex, "String", var.WEPVarComment, xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            return bRetVal;
        }

        /// <summary>
        /// Writes the spreadsheet XML for one station from the lists that
        /// WEMBuildVariablesXmlExport just filled, one worksheet per list.
        /// </summary>
        public bool WEMBuildVariablesExcelXmlExport(string projPath, CProject projData, CStation station)
        {
            bool bRetVal = true;

            #region create variables file
 
            // A missing station folder is a failure; the folder is created by
            // WEMBuildConfiguration before this runs.
            if (!Directory.Exists(projPath)) 
                return false;
 
            // Without any digital list nothing is written and success is returned, even when other
            // variable types exist.
            if (station.WEPDigitalVarList.Count == 0)
                return true;

            // The file is named after the device prefix, e.g. ST1 gives ST1_VariablesExcel.XML in
            // the station folder.
            string sfileName = projPath + "\\" + station.WEPDeviceConfigValue.WEPPrefixValue;
            sfileName += "_VariablesExcel.XML";
            XmlWriter xmlx = null;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sfileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);

            // Ten widths in header column order; the sheet writers fall back to 60 for later
            // columns.
            float[] aWidth = { 132f, 42f, 36.75f, 25.75f, 80.25f, 80.25f, 60.50f, 60.0f, 60.0f, 99.9f }; 
            xmlUtils.WEMWriteExcelXmlHeader(station);

            // Worksheet order is digital lists, measured lists, the untyped lists, then integrated
            // totals lists, each in the order they were added.
            foreach( CDigitalVariables vList in station.WEPDigitalVarList )
            {
                bRetVal &= WEMWriteDigitalVariablesToExcel(aWidth, vList, xmlx);
            }

            foreach (CMeasuredVariables vList in station.WEPMeasuredVarList)
            {
                bRetVal &= WEMWriteMeasuredVariablesToExcel(aWidth, vList, xmlx);
            }

            foreach (CVariables vList in station.WEPOtherVarList)
            {
                bRetVal &= WEMWriteSetpointVariablesToExcel(aWidth, vList, xmlx);
            }

            foreach (CIntegratedVariables vList in station.WEPIntegratedVarList)
            {
                bRetVal &= WEMWriteIntegratedVariablesToExcel(aWidth, vList, xmlx);
            }

            // WriteEndDocument closes every element still open, including the workbook root from
            // the header, so no explicit end calls are needed.
            xmlx.WriteEndDocument();

            xmlx.Close();
            xmlUtils = null;

            return bRetVal;
        }

        #endregion

        #region Ascii file variables list Creation(s)

        /// <summary>
        ///  Build ascii cycles exchange file.
        /// </summary>
        /// <param name="sIndent">indentation</param>
        /// <param name="sLine">current line</param>
        /// <param name="textReader"> Represents a reader that can read element of xml fil</param>
        /// <param name="textWriter"> Represents a writer that can write element to text file</param>
        /// <returns></returns>
        private static bool WEMBuilderAsciiPutCycles(string sIndent, string sLine, System.IO.StreamReader textReader, System.IO.StreamWriter textWriter)
        {
            // Writes the attributes of one cycle_time element as lines one tab deeper than the
            // element, reading further input lines until the element is closed.
            bool bRetVal = true;
            try
            {
                string sItem = sLine;
                string sSwapped;
                // syntax (indentation + cycles (param=value)) attributes('=' separated)

                string[] lines = sItem.Split(' ');
                // Each space-separated token of the line is handled on its own, so an attribute
                // value containing a space is split over two output lines.
                foreach (var line in lines)
                {
                    // Tabs become spaces and are then trimmed off the token.
                    sSwapped = line.Replace('\t', ' ').Trim();
                    // The element name token is skipped because the caller has already written the
                    // element line; empty tokens from repeated spaces are skipped too.
                    if (!sSwapped.StartsWith("<cycle_time") &&
                        !sSwapped.StartsWith("</cycle_time") &&
                    sSwapped.Length > 0)
                    {
                        sSwapped = sSwapped.Replace(">", "");
                        sSwapped = sSwapped.Replace("<", "");
                        // A lone slash is what /> leaves after the angle brackets are stripped,
                        // marking the element's end: e.g. tokens cycle_time_1="100" and /> write
                        // one line and then stop.
                        if (sSwapped == "/") break;
                        textWriter.WriteLine(sIndent + "\t" + sSwapped);
                    }
                }

                // When the line neither self-closes nor holds the closing tag, the next input line
                // is taken and the method calls itself, so attributes spread over several lines
                // end up in one block; end of file ends the recursion.
                if (!sLine.Contains("/>") && !sLine.Contains("/cycle_time"))
                {
                    if ((sLine = textReader.ReadLine()) != null)
                        bRetVal = WEMBuilderAsciiPutCycles(sIndent, sLine, textReader, textWriter);
                }

            }
            catch (Exception e)
            {
                // Errors are reported through the handler and turned into false for the caller.
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        ///  Build ascii variable exchange file.
        /// </summary>
        /// <param name="sIndent">indentation</param>
        /// <param name="sLine">current line</param>
        /// <param name="textReader"> Represents a reader that can read element of xml fil</param>
        /// <param name="textWriter"> Represents a writer that can write element to text file</param>
        /// <returns></returns>
        private static bool WEMBuilderAsciiPutVariable(string sIndent, string sLine, System.IO.StreamReader textReader, System.IO.StreamWriter textWriter)
        {
            // Same line handling as WEMBuilderAsciiPutCycles, for one variable element and its
            // attributes.
            bool bRetVal = true;
            try
            {
                string sItem = sLine;
                string sSwapped;
                // syntax (indentation + cycles ( param=value ) ) attributes ('=' separated) 

                string[] lines = sItem.Split(' ');
                foreach (var line in lines)
                {
                    sSwapped = line.Replace('\t', ' ').Trim();
                    if (!sSwapped.StartsWith("<variable") &&
                        !sSwapped.StartsWith("</variable") &&
                    sSwapped.Length > 0)
                    {
                        sSwapped = sSwapped.Replace(">", "");
                        sSwapped = sSwapped.Replace("<", "");
                        if (sSwapped == "/") break;
                        textWriter.WriteLine(sIndent + "\t" + sSwapped);
                    }
                }

                // Reads on through later lines until the element self-closes or its closing tag
                // appears.
                if (!sLine.Contains("/>") && !sLine.Contains("/variable"))
                {
                    if ((sLine = textReader.ReadLine()) != null)
                        bRetVal = WEMBuilderAsciiPutVariable(sIndent, sLine, textReader, textWriter);
                }

            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Create Ascii variables exchange file.
        /// </summary>
        /// <param name="projPath">path for the new (*.TXT) file</param>
        /// <param name="station">CStation object containing project's information</param>
        /// <param name="sFilesList">list receiving the created file name</param>
        /// <returns></returns>
        public bool WEMBuildVariablesAsciiExport(string projPath, CStation station, List<string> sFilesList)
        {
            // Converts the variables exchange XML of one station into the indented text form:
            // element names become bare lines, attributes become lines one level deeper, and the
            // whole output is wrapped in import_wade and /import_wade.
            bool bRetVal = true;

            #region Check params

            if (!Directory.Exists(projPath)) 
                return false;

            // A null list is treated as a failure before any file is touched, since the created
            // file name is added to it.
            if (sFilesList == null)
                return false;

            #endregion

            #region create variables file
            // Reads the file WEMBuildVariablesXmlExport wrote under the same name, so that export
            // must run first; the text file takes the same name with .TXT, e.g. ST1_Variables.XML
            // becomes ST1_Variables.TXT.
            string sfileName = projPath + "\\" + station.WEPDeviceConfigValue.WEPPrefixValue;
            sfileName += "_Variables.XML";

            StreamReader textReader = null;
            StreamWriter textWriter = null;
    
            try
            {
                // FileMode.Open throws when the XML is missing; the catch reports it and returns
                // false without adding to the list.
                var inStream = new FileStream(sfileName, FileMode.Open);
                textReader = new StreamReader(inStream);

                string sAscii = sfileName.Replace(".XML", ".TXT" );
                var outStream = new FileStream(sAscii, FileMode.Create);
                textWriter = new StreamWriter(outStream);

                string sReadLine = null;
                string sItem = "";
                string sSwapped;
                string sIndent;
                string sWord;
                Regex regEx = null;
                Match matchEx = null;
                string[] lines;
                bool isCylesStarted = false;

                textWriter.WriteLine("import_wade");

                while ((sReadLine = textReader.ReadLine()) != null)
                {
                    // Nothing before the first line holding <cycle_time is copied, which drops the
                    // XML declaration and the header; once set, the flag stays set.
                    if( !isCylesStarted ) isCylesStarted = sReadLine.Contains("<cycle_time");
                    if (isCylesStarted)
                    {
                        // Copying stops at the root closing tag, so the wrapper written below is
                        // the last content.
                        if (sReadLine.Contains("</WadeVariablesExchangeFile>")) break;

                        // The indent is the run of non-word characters at the start of the first
                        // token with < and / removed: a first token of two tabs and <plc gives an
                        // indent of two tabs, and a line starting with a letter gives none.
                        string sIndentExpr = @"^\W*";    // special caracteres at start of word [non word character]*
                        regEx = new Regex(sIndentExpr);
                        lines = sReadLine.Split(' ');       // spaces separated list
                        matchEx = regEx.Match(lines[0]);

                        if (matchEx.Value != null && matchEx.Value.Length > 0)
                        {
                            sWord = matchEx.Value;          // find indent
                            sWord = sWord.Replace("<", ""); // xml only
                            sWord = sWord.Replace("/", ""); // xml only
                            sIndent = sWord;
                        }
                        else
                            sIndent = "";

                        foreach (var line in lines)
                        {
                            // Once a helper has failed, the tokens of every later line are
                            // skipped, though reading still goes on to the end of the file.
                            if (bRetVal)    // skip asunked done cased 
                            {
                                sSwapped = line.Replace('\t', ' ').Trim();
                                // A cycle_time element is written as its own block: name line,
                                // attribute lines from the helper, a closing line; the break then
                                // ends this line's tokens, which the helper has already handled.
                                if (sSwapped.Contains("<cycle_time"))
                                {
                                    textWriter.WriteLine(sIndent + "cycle_time");
                                    bRetVal &= WEMBuilderAsciiPutCycles(sIndent, sReadLine, textReader, textWriter);
                                    textWriter.WriteLine(sIndent + "/cycle_time");
                                    break;
                                }
                                // Tested before the Contains check below because <variables> also
                                // contains <variable; the closing </variables> does not match
                                // either test and reaches the final branch.
                                if (sSwapped.Equals("<variables>"))
                                    textWriter.WriteLine(sIndent + "variables");
                                else if (sSwapped.Contains("<variable"))
                                {
                                    textWriter.WriteLine(sIndent + "variable");
                                    bRetVal &= WEMBuilderAsciiPutVariable(sIndent, sReadLine, textReader, textWriter);
                                    textWriter.WriteLine(sIndent + "/variable");
                                    break;
                                }
                                else
                                {
                                    // Use only good ascii identifier( first must be a word character otherwise indentation( param=value ) ) attributes ('=' separated) 

                                    if (sSwapped.StartsWith("<"))
                                        sItem = sSwapped.Substring(1);
                                    sSwapped = sSwapped.Replace(">", "");
                                    sSwapped = sSwapped.Replace("<", "");
                                    // The attribute clear_variables="yes" is written as the bare
                                    // keyword clear_variables.
                                    if (sSwapped.StartsWith("clear_variables=\"yes\""))
                                        sSwapped = "clear_variables";
                                    if (sSwapped == "/") sSwapped += sItem;
                                    textWriter.WriteLine(sIndent + sSwapped);
                                }
                            }
                        }
                    }
                }
                textWriter.WriteLine("/import_wade");

                // The text file is only recorded for the global merge when no exception occurred.
                sFilesList.Add(sAscii);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            finally
            {
                // The streams are closed even after an error, which also flushes whatever was
                // written.
                if (textReader != null) textReader.Close();
                if (textWriter != null) textWriter.Close();
            }
            #endregion

           return bRetVal;
        }

        /// <summary>
        /// Merges the ascii variables files of all stations into one global variables file.
        /// </summary>
        /// <param name="projPath">path for the new (Variables.TXT) file</param>
        /// <param name="sFilesList">list of the station ascii files</param>
        /// <returns></returns>
        public bool WEMBuildVariablesGlobalAsciiExport(string projPath, List<string> sFilesList)
        {
            // Merges the station text files into one Variables.TXT in the build folder, with a
            // single import_wade wrapper around everything.
            bool bRetVal = true;

            #region Check params

            if (!Directory.Exists(projPath))
                return false;

            // An empty list is a failure, so a build in which no station produced a text file
            // reports false.
            if (sFilesList == null || sFilesList.Count == 0)
                return false;

            #endregion

            #region create variables file

            string sfileName = projPath + "\\Variables.TXT";

            StreamReader textReader = null;
            StreamWriter textWriter = null;

            try
            {
                // FileMode.Create replaces a Variables.TXT left by an earlier build.
                var outStream = new FileStream(sfileName, FileMode.Create);
                textWriter = new StreamWriter(outStream);

                textWriter.WriteLine("import_wade");

                string sReadLine;

                foreach(var sFile in sFilesList)
                { 
                    // Files are read in list order, which is the order the stations were built.
                    var inStream = new FileStream(sFile, FileMode.Open);
                    textReader = new StreamReader(inStream);

                    while ((sReadLine = textReader.ReadLine()) != null)
                    {
                        // Both the opening and the closing wrapper line of each station file
                        // contain import_wade and are dropped, so the merged body is wrapped only
                        // once.
                        if (!sReadLine.Contains("import_wade"))
                            textWriter.WriteLine(sReadLine);
                    }
                    // Each reader is closed right after its file and set to null so the finally
                    // block does not close it a second time.
                    if (textReader != null) textReader.Close();
                    textReader = null;
                }

                textWriter.WriteLine("/import_wade");

                textWriter.Close();
                textWriter = null;
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            finally
            {
                if (textReader != null) textReader.Close();
                if (textWriter != null) textWriter.Close();
            }
            #endregion


            return bRetVal;
        }

        #endregion

        #region Xml file generations

        #region Xml file variables list generation

        /// <summary>
        /// Declares one array member ARRAY[0..n-1] OF type, e.g. n 4 with WORD gives ARRAY[0..3] OF
        /// WORD; n of 0 or less writes nothing. Only XmlException is caught and reported, and other
        /// exceptions reach the caller.
        /// </summary>
        private static void WEMBuildAppPutVariable(int nCount, string sVarName, string sVarType, XmlWriter xmlWriter)
        {
            try
            {
                if (nCount > 0)
                {
                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", sVarName);
                    xmlWriter.WriteAttributeString("typeName", "ARRAY[0.." + (nCount - 1).ToString( )+ "] OF " + sVarType);
                    xmlWriter.WriteEndElement();
                }
            }
            catch (XmlException e)
            {
            	CExceptionHandler.WEMProcessError(e);
            }
        }

        /// <summary>
        /// Declares the array member for one digital type and adds a comment element for every
        /// array element whose variable has a comment.
        /// </summary>
        private static void WEMBuildAppDigitalVariable(WorkerEnum eType, int nIndex, CStation s, XmlWriter xmlWriter)
        {
            try
            {
                int nSize = 0;
                int nObjectAddress = 0;
                int nShift = 0;
                string sPrefix = "";
                string sVarDataType = "";
                object[,] arrVars = CUtils.WECDataTypesTranslation;
                object o = null;

                CDigitalVariables vList;
                // Types without a case here leave o null, and the check below then writes nothing.
                switch( eType )
                {
                    case  WorkerEnum.EN_SinglePoints: o = s.WEPSinglePointsValue;
                        nSize = ((CStation.CSinglePoints)o).WEPNumber;
                        nObjectAddress = ((CStation.CSinglePoints)o).WEPObjectAddress;
                        sPrefix = ((CStation.CSinglePoints)o).WEPPrefix;
                        nShift = ((CStation.CSinglePoints)o).WEPIndexOfDataTypeTranslationTable; break;
                    case  WorkerEnum.EN_SingleCommands: o = s.WEPSingleCommandsValue;
                        nSize = ((CStation.CSingleCommands)o).WEPNumber;
                        nObjectAddress = ((CStation.CSingleCommands)o).WEPObjectAddress;
                        sPrefix = ((CStation.CSingleCommands)o).WEPPrefix;
                        nShift = ((CStation.CSingleCommands)o).WEPIndexOfDataTypeTranslationTable; break;
                    case  WorkerEnum.EN_DoublePoints: o = s.WEPDoublePointsValue;
                        nSize = ((CStation.CDoublePoints)o).WEPNumber;
                        nObjectAddress = ((CStation.CDoublePoints)o).WEPObjectAddress;
                        // Double types take the index as suffix, e.g. prefix DP with index 1 gives
                        // DP_1, the name the FBD double point sections wire their even bits to.
                        sPrefix =((CStation.CDoublePoints)o).WEPPrefix + "_" + nIndex.ToString();
                        nShift = ((CStation.CDoublePoints)o).WEPIndexOfDataTypeTranslationTable; break;
                    case  WorkerEnum.EN_DoubleCommands: o = s.WEPDoubleCommandsValue;
                        nSize = ((CStation.CDoubleCommands)o).WEPNumber;
                        nObjectAddress = ((CStation.CDoubleCommands)o).WEPObjectAddress;
                        sPrefix = ((CStation.CDoubleCommands)o).WEPPrefix + "_" + nIndex.ToString();
                        nShift = ((CStation.CDoubleCommands)o).WEPIndexOfDataTypeTranslationTable; break;
                }

                if( nSize > 0 && o != null)
                {
                    // This structure takes the element type from column 3 of the translation row,
                    // while the device structure uses column 2 of the same row.
                    sVarDataType = (string)arrVars[nShift, 3];

                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", sPrefix);
                    xmlWriter.WriteAttributeString("typeName", "ARRAY[0.." + (nSize - 1).ToString() + "] OF " + sVarDataType);

                    vList = s.WEMGetDigitalVariablesListToType( eType );

                    // Element i is matched with the variable whose external address is the text of
                    // WEPObjectAddress + i, the same text the Put builders store, so the lists
                    // must already hold one variable for each address.
                    for (int i = 0; i < nSize; i++)
                    {
                        CDigitalVariable objDesc = vList.WEMGetVariableToExternalAddress((nObjectAddress + i).ToString());

                        if ( objDesc.WEPVarComment != null &&  objDesc.WEPVarComment.Length > 0)
                        {
                            xmlWriter.WriteStartElement("instanceElementDesc");
                            // Element names are the index in brackets, e.g. [3].
                            xmlWriter.WriteAttributeString("name", string.Format("[{0:D}]", i));
                            xmlWriter.WriteElementString("comment", objDesc.WEPVarComment);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement(); 
                }
                // Index 1 on a double type recurses once with index 2, producing the _2 array with
                // the same element comments; the recursive call has index 2 and goes no further.
                if (nIndex == 1)
                {
                    if (eType == WorkerEnum.EN_DoublePoints || eType == WorkerEnum.EN_DoubleCommands)
                        WEMBuildAppDigitalVariable(eType, ++nIndex, s, xmlWriter);
                }
            }
            catch (XmlException e)
            {
                CExceptionHandler.WEMProcessError(e);
            }
        }

        /// <summary>
        /// Declares the measured array with the type from column 2 of its translation row and a
        /// comment for each element whose variable has one.
        /// </summary>
        private static void WEMBuildAppMeasuredVariable(CStation s, XmlWriter xmlWriter)
        {
            try
            {
                int nSize;
                string sVarName;

                CStation.CMeasured measured = s.WEPMeasuredValue;
                nSize = measured.WEPNumber;
                sVarName = measured.WEPStructName;

                int nShift = measured.WEPIndexOfDataTypeTranslationTable;
                object[,] arrVars = CUtils.WECDataTypesTranslation;
                string sVarDataType = (string)arrVars[nShift, 2];

                if (nSize > 0)
                {
                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", sVarName);
                    xmlWriter.WriteAttributeString("typeName", "ARRAY[0.." + (nSize - 1).ToString() + "] OF " +sVarDataType);

                    CMeasuredVariables vList = s.WEMGetMeasuredVariablesListToType(WorkerEnum.EN_Measured);

                    for( int i = 0; i < nSize; i ++)
                    {
                        // Element i is matched by the text of WEPObjectAddress + i, which the
                        // measured Put builder stores for the same point.
                        CMEVariable objDesc = vList.WEMGetVariableToExternalAddress((measured.WEPObjectAddress + i).ToString());

                        if (objDesc.WEPVarComment != null && objDesc.WEPVarComment.Length > 0)
                        {   
                            xmlWriter.WriteStartElement("instanceElementDesc");
                            xmlWriter.WriteAttributeString("name", string.Format("[{0:D}]", i));
                            xmlWriter.WriteElementString("comment", objDesc.WEPVarComment);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            catch (XmlException e)
            {
            	CExceptionHandler.WEMProcessError(e);
            }
        }

        /// <summary>
        /// Declares the integrated totals array with per-element comments, followed by the IT_Reset
        /// word array used for the counter reset bits.
        /// </summary>
        private static void WEMBuildAppIntegratedTotals(CStation s, XmlWriter xmlWriter)
        {
            try
            {
                int nSize;
                string sVarName;

                CStation.CIntegratedTotals it = s.WEPIntegratedTotalsValue;
                nSize = it.WEPNumber;
                sVarName = it.WEPStructName;

                int nShift = it.WEPIndexOfDataTypeTranslationTable;
                object[,] arrVars = CUtils.WECDataTypesTranslation;
                // Element type from column 2 of the translation row, the same column the other
                // device structure members use.
                string sVarDataType = (string)arrVars[nShift, 2];

                if (nSize > 0)
                {
                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", sVarName);
                    xmlWriter.WriteAttributeString("typeName", "ARRAY[0.." + (nSize - 1).ToString() + "] OF " + sVarDataType);

                    CIntegratedVariables vlist = s.WEMGetIntegratedVariablesListToType(WorkerEnum.EN_IntegratedTotals);

                    for (int i = 0; i < nSize; i++)
                    {
                        CITVariable objDesc = vlist.WEMGetVariableToExternalAddress((it.WEPObjectAddress + i).ToString());

                        if (objDesc.WEPVarComment != null && objDesc.WEPVarComment.Length > 0)
                        {   
                            xmlWriter.WriteStartElement("instanceElementDesc");
                            xmlWriter.WriteAttributeString("name", string.Format("[{0:D}]", i));
                            xmlWriter.WriteElementString("comment", objDesc.WEPVarComment);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
                // IT_Reset gets WEPNumber / 16 as upper bound, e.g. 5 counters give ARRAY[0..0] OF
                // WORD and 32 give ARRAY[0..2] OF WORD; the FBD counters address it as word n /
                // 16, bit n % 16.
                if (it.WEPNumber > 0)
                {
                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", "IT_Reset");
                    var strDataType = string.Format("ARRAY[0..{0}] OF WORD", it.WEPNumber / 16);
                    xmlWriter.WriteAttributeString("typeName", strDataType );
                    xmlWriter.WriteEndElement();
                }
            }
            catch (XmlException e)
            {
                CExceptionHandler.WEMProcessError(e);
            }
        }

        /// <summary>
        /// Declares the setpoint array with per-element comments looked up in the untyped list for
        /// setpoints.
        /// </summary>
        private static void WEMBuildAppSetPointsVariable(CStation s, XmlWriter xmlWriter)
        {
            try
            {
                int nSize;
                string sVarName;

                CStation.CSetPoints setPoints = s.WEPSetPointsValue;
                nSize = setPoints.WEPNumber;
                sVarName = setPoints.WEPStructName;

                int nShift = setPoints.WEPIndexOfDataTypeTranslationTable;
                object[,] arrVars = CUtils.WECDataTypesTranslation;
                string sVarDataType = (string)arrVars[nShift, 2];

                if (nSize > 0)
                {
                    xmlWriter.WriteStartElement("variables");
                    xmlWriter.WriteAttributeString("name", sVarName);
                    xmlWriter.WriteAttributeString("typeName", "ARRAY[0.." + (nSize - 1).ToString() + "] OF " + sVarDataType);

                    CVariables vlist = s.WEMGetVariablesListToType(WorkerEnum.EN_SetPoints);

                    for (int i = 0; i < nSize; i++)
                    {
                        CVariable objDesc = vlist.WEMGetVariableToExternalAddress((setPoints.WEPObjectAddress + i).ToString());

                        if (objDesc.WEPVarComment != null && objDesc.WEPVarComment.Length > 0)
                        {   
                            xmlWriter.WriteStartElement("instanceElementDesc");
                            xmlWriter.WriteAttributeString("name", string.Format("[{0:D}]", i));
                            xmlWriter.WriteElementString("comment", objDesc.WEPVarComment);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            catch (XmlException e)
            {
                CExceptionHandler.WEMProcessError(e);
            }
        }

        #endregion

        #endregion

        #region Other file(s) Creation

        /// <summary>
        /// Add a line to status display
        /// </summary>
        /// <param name="bReport">message type</param>
        /// <param name="bStateOK">successfully boolean</param>
        /// <param name="s">CStation object containing project's information</param>
        public void WEMBuilderState(bool bReport, bool bStateOK, CStation s)
        {
            // Message text is the station name and a colon, then the localized build text and the
            // localized success or failure word.
            string sMessage = (s!=null)?s.WEPStationName + ": " : "";
            sMessage += CMain.WEMGetString("Station_build") + " ";
            sMessage += bStateOK ? CMain.WEMGetString("Successfully") : CMain.WEMGetString("Faulty");

            // Success messages only appear when reporting is on; failures always appear.
            if (bReport || !bStateOK)
                CUtils.WEMOutputMessage(sMessage);
        }

        /// <summary>
        /// This method is a launcher that build contents of files for every station of the project.
        /// </summary>
        /// <param name="bReport">true: message view</param>
        /// <param name="confFile">configuration file path</param>
        /// <param name="prjData"></param>
        /// <returns>true: command is successfully executed</returns>
        public bool WEMBuildConfiguration(bool bReport, string confFile, CProject prjData)
        {
            // bResult accumulates over all stations and all files, so it stays false once any step
            // anywhere has failed.
            bool bResult = true;
            var sAsciiFileList = new List<string>();

            // Without a configuration file nothing is built and true is returned.
            if (confFile != null)
            {
                string sPath, sDDTFile, sApxDDTFile;
  
                try
                {
                    // The build folder is a folder beside the configuration file named after it,
                    // e.g. X\Plant.cfg gives X\Plant\.
                    sPath = Path.GetDirectoryName(confFile) + "\\";
                    sPath = sPath + Path.GetFileNameWithoutExtension(confFile) + "\\";
                    if (!Directory.Exists(sPath))
                        Directory.CreateDirectory(sPath);

                    foreach (CStation s in prjData.WEPStationsList)
                    {
                        // Each station folder is deleted with all its contents and recreated, so
                        // files from an earlier build never mix with new ones; a file held open
                        // elsewhere makes the delete throw an IOException, handled below.
                        string sStationPath = sPath + s.WEPStationName;
                        if (Directory.Exists(sStationPath))
                            Directory.Delete(sStationPath, true);
                        Directory.CreateDirectory(sStationPath);

                        // The folder is stored on the station so other code can find this build's
                        // output.
                        s.WEPStationPath = sStationPath;

                        #region Build and save variables export files (XML Wade export File (.TXT/.XML) and Excel export (.XML) )

                        /// (1) the file(s) dialog ascii import/export ...
                        /// to [WEPStationPath]\Station_Variables.TXT
                        /// (2) the file(s) dialog xml import/export ...
                        /// to [WEPStationPath]\Station_Variables.XML
                        /// (3) the file(s) dialog xml import/export device DDT list(or Excel )...
                        /// to [WEPStationPath]\Station_VariablesExcel.XML

                        sDDTFile = sStationPath + "\\" + s.WEPDeviceConfigValue.WEPVarName + ".XSY";
               
                        GC.Collect();

                        // This export must come first: it writes the XML that the text export
                        // reads, and it refills the station lists that the spreadsheet export and
                        // the structure comments use.
                        bResult &= WEMBuildVariablesXmlExport(sStationPath, prjData, s);
                        // Also adds the station's text file to the list merged after the station
                        // loop.
                        bResult &= WEMBuildVariablesAsciiExport(sStationPath, s, sAsciiFileList );
                        bResult &= WEMBuildVariablesExcelXmlExport(sStationPath, prjData, s);

                        #endregion

                        #region Build and save xml(*.XDT) file device, qbits and date and time data structure(*.XDD) configurations files

                        /// (1) the file(s) XDT configuration structure...
                        /// to [WEPStationPath]\Station_<prefix>.XSY
                        /// to [WEPStationPath]\Station_XQB_<prefix>.XSY
                        /// (4) the file(s) xml DDT configuration structure...
                        /// to [WEPStationPath]\Station_DateAndTime.XDD
                        bResult &= WEMBuildStationDDT(sDDTFile, s);
                        // Reuses the device DDT path, from which the quality file name is derived.
                        bResult &= WEMBuildQBitsDDT(sDDTFile, s);
                        bResult &= WEMBuildDateAndTimeDDT(sStationPath + "\\" + "DateAndTime" + ".XDD", s);

                        #endregion

                        #region Build and Save xapx(XBD) file device in configurations files
                        /// the file(s) xapx script resources...
                        /// to [WEPStationPath]\Station_ApxVariablesDDT.XSY
                        /// to [WEPStationPath]\Station_SP.XBD
                        /// to [WEPStationPath]\Station_SC.XBD
                        /// to [WEPStationPath]\Station_DP.XBD
                        /// to [WEPStationPath]\Station_DC.XBD
                        /// to [WEPStationPath]\Station_IT.XBD
                        /// to [WEPStationPath]\Station_TS.XBD

                        sApxDDTFile = sStationPath + "\\" + s.WEPDeviceConfigValue.WEPApxVarName + ".XSY";

                        // The application structure declares the members that the FBD sections
                        // built next wire their bit pins to.
                        bResult &= WEMBuildApplicationDDT(sApxDDTFile, s);

                        bResult &= WEMBuildSinglePointsApx(sStationPath, s);
                        bResult &= WEMBuildSingleCommandsApx(sStationPath, s);
                        bResult &= WEMBuildDoublePointsApx(sStationPath, s);
                        bResult &= WEMBuildDoubleCommandsApx(sStationPath, s);
                        bResult &= WEMBuildIntegratedTotalsApx(sStationPath, s);
                        bResult &= WEMBuildTimeSyncApx(sStationPath, s);

                        #endregion

                        // Since bResult is cumulative, once one station has failed every later
                        // station is reported as faulty as well.
                        WEMBuilderState(bReport, bResult, s);
                    }

                    // The merged text file goes into the build folder itself, above the station
                    // folders.
                    bResult &= WEMBuildVariablesGlobalAsciiExport(sPath, sAsciiFileList);

                    sAsciiFileList = null;
                }
                catch (IOException ioExcep) // exception generated when directory's deleted otherwise File in use
                 { 
                    // The message is shown and the exception rethrown, so the caller sees the
                    // exception rather than a false result.
                    bResult = false;
                    String exceptionMsg = CExceptionHandler.WEMGetExceptionMessages(ioExcep);
                    CUtils.WEMOutputMessage(exceptionMsg);

                    throw ioExcep;
                }
                catch (Exception exc)
                {
                    bResult = false;
                    throw exc;
                }
            }
            return bResult;
        }

        #endregion

        #region xml content variables list generation

        /// <summary>
        /// Write one variable element in the variables configuration list.
        /// </summary>
        /// <param name="oVarToWrite">CVariable object</param>
        /// <param name="xmlWriter">Represents a writer that can write element</param>
        /// <returns></returns>
        private bool WEMWriteXmlVariable(object oVarToWrite, XmlWriter xmlWriter)
        {
            bool bResult = true;
            try
            {
                // The cast needs a CVariable or a subclass; anything else throws
                // InvalidCastException, which the catch reports and turns into false.
                CVariable var = (CVariable)oVarToWrite;

                xmlWriter.WriteStartElement("variable");

                xmlWriter.WriteAttributeString("name", var.WEPVarName);
                xmlWriter.WriteAttributeString("data_type", var.WEPVarTypeName);
                xmlWriter.WriteAttributeString("in_out_type", var.WEPInOut);
                // The cycle reference is written only when positive; the command and setpoint
                // builders set 0, so their variables have no such attribute.
                if( var.WEPCycleTimeRef > 0 )
                    xmlWriter.WriteAttributeString("cycle_time_ref", var.WEPCycleTimeRef.ToString());
                xmlWriter.WriteAttributeString("address_string", var.WEPVarAddressString);
                xmlWriter.WriteAttributeString("qb_address_string", var.WEPQBitsAddressString);
                xmlWriter.WriteAttributeString("external_address", var.WEPVarExternalAddress);

                int nIndex = 0;
                // The three subclasses are siblings, so at most one branch applies; a plain
                // CVariable gets no extra attributes.
                if (oVarToWrite is CDigitalVariable)
                {
                    if (((CDigitalVariable)oVarToWrite).WEPVarStateText != null)
                    {
                        // State texts become state0_text and state1_text in array order.
                        foreach( string strState in ((CDigitalVariable)oVarToWrite).WEPVarStateText )
                        {
                            xmlWriter.WriteAttributeString("state" + nIndex.ToString( ) + "_text", strState );
                            nIndex++;
                        }
                    }
                }
                else if( oVarToWrite is CITVariable)
                {
                    if(((CITVariable)oVarToWrite).WEPITPeriod != null )
                        xmlWriter.WriteAttributeString("periodic_event", ((CITVariable)oVarToWrite).WEPITPeriod);
                }
                else if (oVarToWrite is CMEVariable)
                {
                    if (((CMEVariable)oVarToWrite).WEPMeasurementUnit != null)
                        xmlWriter.WriteAttributeString("measurement_unit", ((CMEVariable)oVarToWrite).WEPMeasurementUnit);
                    if (((CMEVariable)oVarToWrite).WEPVariationMethod != null)
                        xmlWriter.WriteAttributeString("variation_method", ((CMEVariable)oVarToWrite).WEPVariationMethod);
                    if (((CMEVariable)oVarToWrite).WEPVariationValue != null)
                        xmlWriter.WriteAttributeString("variation_value", ((CMEVariable)oVarToWrite).WEPVariationValue);
                    if (((CMEVariable)oVarToWrite).WEPVariationReference != null)
                        xmlWriter.WriteAttributeString("variation_reference", ((CMEVariable)oVarToWrite).WEPVariationReference);
                }
                // The comment attribute is always present, empty when the comment is null.
                if (var.WEPVarComment != null)
                    xmlWriter.WriteAttributeString("comment", var.WEPVarComment);
                else
                    xmlWriter.WriteAttributeString("comment", "");

                xmlWriter.WriteEndElement();
            }
            catch (Exception e)
            {
                bResult = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bResult;
        }

        /// <summary>
        /// Build digital single points variables list.
        /// </summary>
        /// <param name="station">CStation object</param>
        /// <param name="xmlWriter">xmlWriter instance used to write the variable list</param>
        /// <param name="objMW">array of MW</param>
        /// <param name="QBitsMW">array of quality bits </param>
        /// <returns>success</returns>
        private bool WEMPutSinglePoints(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            // Creates and writes one BOOL variable per single point, 16 per memory word, refreshes
            // each from the system data table and collects them into a new digital list added to
            // the station.
            bool bRetVal = true;

            CStation.CSinglePoints sp = station.WEPSinglePointsValue;
            CDigitalVariables vlist = new CDigitalVariables( WorkerEnum.EN_SinglePoints, sp.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With zero points the system data rows of this type and any existing list of this
                // type are emptied and no variable is written.
                if (sp.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_SinglePoints );
                    foreach( var l in station.WEPDigitalVarList )
                        if (l.WEPListType == WorkerEnum.EN_SinglePoints )
                        {
                            l.WEMClear(); break;
                        }
                    return bRetVal;
                }

                int nObjectAddress = sp.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_SinglePoints];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_SinglePoints];
                // Number of 16-bit words needed: e.g. 20 points give 20 / 16 = 1 plus 1 for the
                // remainder, so 2 words.
                int nSectionCount = (sp.WEPNumber / 16) + (sp.WEPNumber % 16 == 0 ? 0 : 1);
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                // One array shared by every variable of this call; WEMRefreshDigital replaces it
                // per variable when a table row exists.
                string[] sStateTxt = { "Inactive", "Active" };
                // With the prefix in use the name root is device prefix, underscore and point
                // prefix, e.g. ST1_SP; otherwise it is the point prefix alone.
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += sp.WEPPrefix;
                else
                    sTmpVarName = sp.WEPPrefix;

                int nIndex = 0, i;
                for (i = 0; i < nSectionCount; i++)
                {
                    // The inner loop fills bits 0 to 15 of the current word and stops early when
                    // the last point is reached, e.g. 20 points fill all 16 bits of the first word
                    // and bits 0 to 3 of the second.
                    for (int j = 0; j < 16 && nIndex < sp.WEPNumber; j++, nIndex++)
                    {
                        CDigitalVariable objNew = new CDigitalVariable();
                        // Names join the root, the point number padded to 4 digits, the object
                        // address padded to 5 and the word, e.g. root ST1_SP, point 3, address
                        // 103, word 200 give ST1_SP0003_00103_200.
                        objNew.WEPVarName = sTmpVarName + nIndex.ToString( "D4" ) + "_";
                        objNew.WEPVarName += (nObjectAddress + nIndex).ToString( "D5" ) + "_";
                        objNew.WEPVarName += nBaseMw.ToString();

                        // Address is word and bit, e.g. word 200 and bit 3 give %MW200.3.
                        objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString() + "." + j.ToString();
                        objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                        objNew.WEPVarStateText = sStateTxt;
                        objNew.WEPVarTypeName = "BOOL";
                        objNew.WEPInOut = "OUT";
                        objNew.WEPCycleTimeRef = sp.WEPCycleIndex;
                        // nBaseQBit is passed by ref, so the helper's updates carry over from one
                        // point to the next.
                        objNew.WEPQBitsAddressString = sp.WEMGetQBitsAddressString(nIndex, ref nBaseQBit);
                        objNew.WEPVarComment = "";

                        // The refresh runs before the write so the XML carries the comment and
                        // state texts kept in the table.
                        objNew.WEMRefreshDigital(nIndex, dt.WEPSinglePoints);

                        bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                        // Once any write has failed no further variables are added to the list,
                        // though the loop keeps writing.
                        if (bRetVal)
                            vlist.AddVariable(objNew);
                    } // inner-loop
                    // Each completed group of 16 points moves on to the next memory word.
                    nBaseMw++;
                } // outer-loop

                station.WEPDigitalVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one DBOOL variable per double point, two bits each, so 8 points share
        /// a memory word.
        /// </summary>
        private bool WEMPutDoublePoints(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CDoublePoints dp = station.WEPDoublePointsValue;
            CDigitalVariables vlist = new CDigitalVariables( WorkerEnum.EN_DoublePoints, dp.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With zero points the system data rows of this type and any existing list of this
                // type are emptied.
                if (dp.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_DoublePoints );
                    foreach (var l in station.WEPDigitalVarList)
                        if (l.WEPListType == WorkerEnum.EN_DoublePoints)
                        {
                            l.WEMClear();
                            break;
                        }
                    return bRetVal;
                }

                int nObjectAddress = dp.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_DoublePoints];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_DoublePoints];
                // Number of words needed at 8 points per word: e.g. 10 points give 1 plus 1 for
                // the remainder, so 2 words.
                int nSectionCount = (dp.WEPNumber / 8) + (dp.WEPNumber % 8 == 0 ? 0 : 1);
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                string[] sStateTxt = { "Inactive", "Active" };
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += dp.WEPPrefix;
                else
                    sTmpVarName = dp.WEPPrefix;

                int nIndex = 0, i;
                for (i = 0; i < nSectionCount; i++)
                {
                    // j walks all 16 bits but only even bits create a variable, each point
                    // occupying bits j and j + 1, e.g. 10 points from word 300 take %MW300.0, .2
                    // up to .14, then %MW301.0 and %MW301.2.
                    for (int j = 0; j < 16 && nIndex < dp.WEPNumber; j++)
                    {
                        if (j % 2 == 0)
                        {
                            CDigitalVariable objNew = new CDigitalVariable();
                            objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                            objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                            objNew.WEPVarName += nBaseMw.ToString();

                            // The address names the even bit, the first of the point's two bits.
                            objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString() + "." + j.ToString();
                            objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                            objNew.WEPVarStateText = sStateTxt;
                            objNew.WEPVarTypeName = "DBOOL";
                            objNew.WEPInOut = "OUT";
                            objNew.WEPCycleTimeRef = dp.WEPCycleIndex;
                            objNew.WEPQBitsAddressString = dp.WEMGetQBitsAddressString(nIndex, ref nBaseQBit);
                            objNew.WEPVarComment = "";

                            objNew.WEMRefreshDigital( nIndex, dt.WEPDoublePoints );

                            bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                            // A failed write leaves the inner loop before the variable is added or
                            // the point counter advances.
                            if (bRetVal == false) break;

                            vlist.AddVariable(objNew);
                            nIndex++;
                        }
                    } // inner-loop
                    nBaseMw++;
                } // outer-loop

                station.WEPDigitalVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one BOOL input variable per single command, 16 per memory word, with
        /// no cycle reference.
        /// </summary>
        private bool WEMPutSingleCommands(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CSingleCommands sc = station.WEPSingleCommandsValue;
            CDigitalVariables vlist = new CDigitalVariables( WorkerEnum.EN_SingleCommands, sc.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With zero commands the system data rows of this type and any existing list of
                // this type are emptied.
                if (sc.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_SingleCommands );
                    foreach (var l in station.WEPDigitalVarList)
                        if (l.WEPListType == WorkerEnum.EN_SingleCommands)
                        {
                            l.WEMClear();
                            break;
                        }
                    return bRetVal;
                }

                int nObjectAddress = sc.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_SingleCommands];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_SingleCommands];
                // Words needed at 16 commands per word, rounded up, e.g. 17 commands give 2.
                int nSectionCount = (sc.WEPNumber / 16) + (sc.WEPNumber % 16 == 0 ? 0 : 1);
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                string[] sStateTxt = { "Inactive", "Active" };
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += sc.WEPPrefix;
                else
                    sTmpVarName = sc.WEPPrefix;

                int nIndex = 0, i, j;

                for (i = 0; i < nSectionCount; i++)
                {
                    for (j = 0; j < 16 && nIndex < sc.WEPNumber; j++, nIndex++)
                    {
                        CDigitalVariable objNew = new CDigitalVariable();
                        objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                        objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                        objNew.WEPVarName += nBaseMw.ToString();

                        objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString() + "." + j.ToString();
                        objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                        objNew.WEPVarStateText = sStateTxt;
                        objNew.WEPVarTypeName = "BOOL";
                        // Commands are inputs with cycle reference 0, so WEMWriteXmlVariable
                        // writes no cycle_time_ref for them.
                        objNew.WEPInOut = "IN";
                        objNew.WEPCycleTimeRef = 0;
                        objNew.WEPQBitsAddressString = sc.WEMGetQBitsAddressString(nIndex, ref nBaseQBit);
                        objNew.WEPVarComment = "";

                        objNew.WEMRefreshDigital( nIndex, dt.WEPSingleCommands );

                        bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                        if (bRetVal)
                            vlist.AddVariable(objNew);
                    } // inner-loop
                    nBaseMw++;
                } // outer-loop

                station.WEPDigitalVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one DBOOL input variable per double command, two bits each, 8 per
        /// memory word.
        /// </summary>
        private bool WEMPutDoubleCommands(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CDoubleCommands dc = station.WEPDoubleCommandsValue;
            CDigitalVariables vlist = new CDigitalVariables( WorkerEnum.EN_DoubleCommands, dc.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With zero commands the system data rows of this type and any existing list of
                // this type are emptied.
                if (dc.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_DoubleCommands );
                    foreach (var l in station.WEPDigitalVarList)
                        if (l.WEPListType == WorkerEnum.EN_DoubleCommands)
                        {
                            l.WEMClear();
                            break;
                        }
                    return bRetVal;
                }

                int nObjectAddress = dc.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_DoubleCommands];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_DoubleCommands];
                // Words needed at 8 commands per word, rounded up, e.g. 9 commands give 2.
                int nSectionCount = (dc.WEPNumber / 8) + (dc.WEPNumber % 8 == 0 ? 0 : 1);
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                string[] sStateTxt = { "Inactive", "Active" };
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += dc.WEPPrefix;
                else
                    sTmpVarName = dc.WEPPrefix;

                int nIndex = 0, i;
                for (i = 0; i < nSectionCount; i++)
                {
                    for (int j = 0; j < 16 && nIndex < dc.WEPNumber; j++)
                    {
                        // Only even bits create a variable; the odd bit after it belongs to the
                        // same command.
                        if (j % 2 == 0)
                        {
                            CDigitalVariable objNew = new CDigitalVariable();
                            objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                            objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                            objNew.WEPVarName += nBaseMw.ToString();

                            objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString() + "." + j.ToString();
                            objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                            objNew.WEPVarStateText = sStateTxt;
                            objNew.WEPVarTypeName = "DBOOL";
                            objNew.WEPInOut = "IN";
                            objNew.WEPCycleTimeRef = 0;
                            objNew.WEPQBitsAddressString = dc.WEMGetQBitsAddressString(nIndex, ref nBaseQBit);
                            objNew.WEPVarComment = "";

                            objNew.WEMRefreshDigital( nIndex, dt.WEPDoubleCommands );

                            bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                            // A failed write leaves the inner loop before the variable is added or
                            // the command counter advances.
                            if (bRetVal == false) break;

                            vlist.AddVariable(objNew);
                            nIndex++;
                        }
                    } // inner-loop
                    nBaseMw++;
                } // outer-loop

                station.WEPDigitalVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one variable per measured value, each at its own word address, with
        /// the variation settings from the measured configuration.
        /// </summary>
        private bool WEMPutMeasured(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CMeasured measured = station.WEPMeasuredValue;
            CMeasuredVariables vlist = new CMeasuredVariables( WorkerEnum.EN_Measured, measured.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With no measured values the table rows of this type are emptied and the whole
                // measured list collection of the station is cleared.
                if (measured.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_Measured );
                    station.WEPMeasuredVarList.Clear();
                    return bRetVal;
                }

                int nObjectAddress = measured.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_Measured];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_Measured];
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += measured.WEPPrefix;
                else
                    sTmpVarName = measured.WEPPrefix;

                int nIndex = 0;
                // Only the first row of the data definitions is used, for the type name in column
                // 3 and for the address step in column 1.
                object[,] arrTypes = measured.WEPDataDefsReference;
                for (int i = 0; i < measured.WEPNumber; i++)
                {
                        CMEVariable objNew = new CMEVariable();

                        objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                        objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                        // The name ends in the variable's own word, because nBaseMw only advances
                        // after the address is set.
                        objNew.WEPVarName += nBaseMw.ToString();

                        // Measured values take a whole word address with no bit part, e.g. %MW400.
                        objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString();
                        objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                        objNew.WEPVarTypeName = (string)arrTypes[0,3];
                        // Advances by the column 1 value divided by 16 with integer division, e.g.
                        // 32 moves each following variable two words on: %MW400, %MW402, %MW404.
                        nBaseMw += (int)arrTypes[0,1] /16;
                        objNew.WEPInOut = "OUT";
                        objNew.WEPCycleTimeRef = measured.WEPCycleIndex;
                        objNew.WEPQBitsAddressString = measured.WEMGetQBitsAddressString( nIndex, ref nBaseQBit );
                        objNew.WEPVarComment = "";
                        // The variation type text loses its EN_ part and is upper-cased, e.g.
                        // EN_Deadband gives DEADBAND.
                        objNew.WEPVariationMethod = ((measured.VariationTypeToString()).Replace("EN_", "")).ToUpper();
                        objNew.WEPVariationValue = measured.TimeIntegralValue.Value.ToString();
                        objNew.WEPVariationReference = measured.TimeIntegralValue.Reference.ToString();
                        objNew.WEPMeasurementUnit = "";

                        // Unit and comment come back from the table row before the variable is
                        // written.
                        objNew.WEMRefreshMeasured( nIndex, dt.WEPMeasured );

                        bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                        if (bRetVal)
                            vlist.AddVariable(objNew);

                    nIndex++;
                } // outer-loop

                station.WEPMeasuredVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one input variable per setpoint at its own word address and collects
        /// them into the station's untyped list collection.
        /// </summary>
        private bool WEMPutSetPoints(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CSetPoints setPoints = station.WEPSetPointsValue;
            CVariables vlist = new CVariables( WorkerEnum.EN_SetPoints, setPoints.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                if (setPoints.WEPNumber == 0)
                {
                    // With no setpoints the table rows of this type are emptied and the whole
                    // untyped list collection is cleared.
                    dt.WEMClear( WorkerEnum.EN_SetPoints );
                    station.WEPOtherVarList.Clear();
                    return bRetVal;
                }

                int nObjectAddress = setPoints.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_SetPoints];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_SetPoints];
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += setPoints.WEPPrefix;
                else
                    sTmpVarName = setPoints.WEPPrefix;

                int nIndex = 0;
                object[,] arrTypes = setPoints.WEPDataDefsReference;
                for (int i = 0; i < setPoints.WEPNumber; i++)
                {
                        CVariable objNew = new CVariable();

                        objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                        objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                        objNew.WEPVarName += nBaseMw.ToString();

                        objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString();
                        objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                        objNew.WEPVarTypeName = (string)arrTypes[0,3];
                        // Word step per setpoint is the column 1 value divided by 16, as for the
                        // measured values.
                        nBaseMw += (int)arrTypes[0,1] /16;
                        objNew.WEPInOut = "IN";
                        objNew.WEPCycleTimeRef = 0;
                        objNew.WEPQBitsAddressString = setPoints.WEMGetQBitsAddressString( nIndex, ref nBaseQBit );
                        objNew.WEPVarComment = "";

                        objNew.WEMRefreshVariable( nIndex, dt.WEPSetPoints );

                        bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                        if (bRetVal)
                            vlist.AddVariable(objNew);

                        nIndex++;
                } // outer-loop

                station.WEPOtherVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates and writes one counter variable per integrated total with its maximum and
        /// period, each at its own word address.
        /// </summary>
        private bool WEMPutIntegratedTotals(CStation station, XmlWriter xmlWriter, int[] objMW, int[] QBitsMW)
        {
            bool bRetVal = true;

            CStation.CIntegratedTotals it = station.WEPIntegratedTotalsValue;
            CIntegratedVariables vlist = new CIntegratedVariables( WorkerEnum.EN_IntegratedTotals, it.WEPApxSectionName );
            CMain.CSystemData dt = CMain.WEPGetSystemDataTable( station.WEPStationName );

            try
            {
                // With no integrated totals the table rows of this type are emptied and the
                // station's integrated list collection is cleared.
                if (it.WEPNumber == 0)
                {
                    dt.WEMClear( WorkerEnum.EN_IntegratedTotals );
                    station.WEPIntegratedVarList.Clear();
                    return bRetVal;
                }

                int nObjectAddress = it.WEPObjectAddress;
                int nBaseMw = objMW[(int)WorkerEnum.EN_IntegratedTotals];
                int nBaseQBit = QBitsMW[(int)WorkerEnum.EN_IntegratedTotals];
                string sTmpVarName = station.WEPDeviceConfigValue.WEPPrefixValue + "_";
                if (station.WEPDeviceConfigValue.WEPPrefixIsUsedValue)
                    sTmpVarName += it.WEPPrefix;
                else
                    sTmpVarName = it.WEPPrefix;

                int nIndex = 0;
                object[,] arrTypes = it.WEPDataDefsReference;
                for (int i = 0; i < it.WEPNumber; i++)
                {
                        CITVariable objNew = new CITVariable();

                        objNew.WEPVarName = sTmpVarName + nIndex.ToString("D4") + "_";
                        objNew.WEPVarName += (nObjectAddress + nIndex).ToString("D5") + "_";
                        objNew.WEPVarName += nBaseMw.ToString();

                        objNew.WEPVarAddressString = "%MW" + nBaseMw.ToString();
                        objNew.WEPVarExternalAddress = (nObjectAddress + nIndex).ToString();
                        objNew.WEPVarTypeName = (string)arrTypes[0,3]; 
                        // Word step per counter is the column 1 value divided by 16, e.g. 32 gives
                        // two words per counter.
                        nBaseMw += (int)arrTypes[0,1] /16;
                        objNew.WEPInOut = "counter";
                        objNew.WEPCycleTimeRef = it.WEPCycleIndex;
                        objNew.WEPQBitsAddressString = it.WEMGetQBitsAddressString(nIndex, ref nBaseQBit);
                        objNew.WEPVarComment = "";
                        // Both branches store the reset value as the maximum; only the period
                        // differs, the periodic event name without EN_ when used and an empty
                        // string otherwise.
                        if(it.WEPPeriodicEventIsUsed )
                        { 
                            objNew.WEPITMaxValue = it.WEPResetValue.ToString();
                            objNew.WEPITPeriod = it.WEMPeriodicEventToString().Replace("EN_", "");
                        }
                        else
                        {
                            objNew.WEPITMaxValue = it.WEPResetValue.ToString();
                            objNew.WEPITPeriod = "";
                        }

                        // Only the comment comes back from the table row.
                        objNew.WEMRefreshIntegratedTotals( nIndex, dt.WEPIntegratedTotals );

                        bRetVal &= WEMWriteXmlVariable(objNew, xmlWriter);

                        if (bRetVal)
                            vlist.AddVariable(objNew);

                    nIndex++;
                } // outer-loop

                station.WEPIntegratedVarList.Add(vlist);
            }
            catch (Exception e)
            {
                bRetVal = false;
                CExceptionHandler.WEMProcessError(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Writes the station's variables exchange XML and, as a side effect, rebuilds the
        /// station's four variable list collections and refreshes every variable from the system
        /// data table.
        /// </summary>
        public bool WEMBuildVariablesXmlExport(string projPath, CProject projData, CStation station)
        {
            bool bRetVal = true;

            #region create variables file
 
            if (!Directory.Exists(projPath)) 
                return false;

            // The file name depends only on the device prefix, e.g. ST1 gives ST1_Variables.XML;
            // the text export rebuilds the same name to find it.
            string sfileName = projPath + "\\" + station.WEPDeviceConfigValue.WEPPrefixValue;
            sfileName += "_Variables.XML";
            XmlWriter xmlx = null;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                xmlx = XmlWriter.Create(sfileName, settings);
            }
            catch
            {
                return false;
            }
            #endregion

            CXmlUtils xmlUtils = new CXmlUtils(xmlx);
            xmlUtils.WEMWriteXmlHeader(station, "WadeVariablesExchangeFile");

            // Both arrays are indexed by casting a WorkerEnum value to int and give each type's
            // first memory word and first quality word.
            int[] nObjMW = station.WEMGetMWObjectsReference();      // get MW generated by object
            int[] nQBitMw = station.WEMGetQualitybitsReference();   // get MW generated by Qbits

            // IMPORTANT flush the variables base list before refilling
            station.WEPDigitalVarList.Clear();
            // The Put builders append new lists to these collections, so building without clearing
            // them would leave each list in them twice.
            station.WEPMeasuredVarList.Clear();
            station.WEPIntegratedVarList.Clear();
            station.WEPOtherVarList.Clear();

            // The time sync word is stored on the device configuration before the plc element, so
            // the time_sync_address below reads it, e.g. 1200 gives %MW1200.
            station.WEPDeviceConfigValue.WEPTimeSyncMW = nObjMW[(int)WorkerEnum.EN_TimeSync];

            xmlx.WriteStartElement("cycle_time");
            int[] listCycles = projData.WEPCyclesValue.WEPData;
            // Attributes are numbered from 1, e.g. a four-entry cycle array gives cycle_time_1 to
            // cycle_time_3.
            for (int i = 1; i < listCycles.Length; i++)
                xmlx.WriteAttributeString("cycle_time_" + i.ToString(), listCycles[i].ToString()); //skip cycle 0
            xmlx.WriteEndElement();

            xmlx.WriteStartElement("plc");
            xmlx.WriteAttributeString("name", station.WEPStationName);
            xmlx.WriteAttributeString("modbus_slave_address", station.WEPDeviceConfigValue.WEPSlaveAddressValue.ToString());
            xmlx.WriteAttributeString("network_address", station.WEPDeviceConfigValue.WEPNetworkAddress);
            // Fixed size of 4, matching the four-word time sync array declared in the device
            // structure.
            xmlx.WriteAttributeString("time_sync_size", "4");
            xmlx.WriteAttributeString("time_sync_address", "%MW" + station.WEPDeviceConfigValue.WEPTimeSyncMW.ToString());
            // The text export writes this attribute as the bare keyword clear_variables.
            xmlx.WriteAttributeString("clear_variables", "yes");

            xmlx.WriteStartElement("variables");
            #region add variables

            #region generate DM variable list

            // Types are handled in enum order, so the variable elements and the added lists follow
            // that order; each Put builder takes its base words from the arrays above, so the
            // order does not affect addresses.
            for (WorkerEnum i = WorkerEnum.EN_None; i < WorkerEnum.EN_Last; i++)
            {
                switch (i)
                {
                    case WorkerEnum.EN_None:        continue;
                    case WorkerEnum.EN_QueryCycles: continue;
                    case WorkerEnum.EN_Station:     continue;
                    case WorkerEnum.EN_DeviceConfig: continue;
                    case WorkerEnum.EN_SinglePoints: bRetVal &= WEMPutSinglePoints(station,  xmlx, nObjMW, nQBitMw); continue;
                    case WorkerEnum.EN_SingleCommands: bRetVal &= WEMPutSingleCommands( station,  xmlx, nObjMW, nQBitMw); continue;
                    case WorkerEnum.EN_DoublePoints: bRetVal &= WEMPutDoublePoints( station,  xmlx, nObjMW, nQBitMw); continue;
                    case WorkerEnum.EN_DoubleCommands: bRetVal &= WEMPutDoubleCommands( station,  xmlx, nObjMW, nQBitMw); continue;
                    case WorkerEnum.EN_Measured: bRetVal &= WEMPutMeasured( station,  xmlx, nObjMW, nQBitMw); continue;
                    case WorkerEnum.EN_SetPoints: bRetVal &= WEMPutSetPoints( station,  xmlx, nObjMW, nQBitMw ); continue;
                    case WorkerEnum.EN_IntegratedTotals: bRetVal &= WEMPutIntegratedTotals( station,  xmlx, nObjMW, nQBitMw); continue;
                                                                default: continue;
                }
            }  
            #endregion

            #endregion

            // The three calls close variables, plc and the root element opened by
            // WEMWriteXmlHeader.
            xmlx.WriteEndElement();     //variables
            xmlx.WriteEndElement();     //plc
            xmlx.WriteEndElement();     //WadeVariablesExchangeFile
            xmlx.WriteEndDocument();    // document
            xmlx.Close();               // close

            xmlUtils = null;

            return bRetVal;
        }

        #endregion
    #endregion
    }
}
