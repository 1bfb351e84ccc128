/*
 * Models one station's data-point configuration and derives word-register layouts from it.
 * CStation holds a device configuration and one object per element group: seven point, command and
 * value groups plus time sync. Each group constructor takes its prefix and structure name from
 * CMain.WEMGetString and its data-definition row from CUtils.WEMFindDatatypeTranslationRow. The
 * layout methods walk indices 0 to 11 as WorkerEnum values. They either sum per-group word sizes
 * or hand out consecutive start addresses from the device configuration's base registers, and
 * WEMNormalize aligns the typed groups. Group sizes depend on WEPNumber and on column 1 of the
 * data-definition row, so changing either one shifts every address placed after that group.
 */
using System;
using System.Linq;
using System.Xml;
using WadeEditor;

namespace WadeEditor
{
    /**CStation-class:****************************************************/

    public class CStation : CEditVariablesData
    {
        /**VARIABLE-DEFINITIONS-OF-CLASS-CStation:*************************/

        private bool m_Dirty;

        private string m_StationName;

        /// <summary>
        /// Null until assigned through WEPStationPath; nothing in this class sets it otherwise.
        /// </summary>
        private string m_StationPath;

        private string m_Version;

        /// <summary>
        /// The constructor does not set it, so it stays null until a caller assigns
        /// WEPXmlStationRoot.
        /// </summary>
        private XmlNode m_XmlStationRoot;


        /// <summary>
        /// The constructor creates each of these group objects. The WEP...Value setters can swap
        /// any of them, and every size and address method reads through them, so assigning null
        /// makes those methods throw NullReferenceException.
        /// </summary>
        private WadeEditor.CStation.CDeviceConfig m_DeviceConfig;
        private WadeEditor.CStation.CSinglePoints m_SinglePoints;
        private WadeEditor.CStation.CDoublePoints m_DoublePoints;
        private WadeEditor.CStation.CMeasured m_Measured;
        private WadeEditor.CStation.CIntegratedTotals m_IntegratedTotals;
        private WadeEditor.CStation.CSingleCommands m_SingleCommands;
        private WadeEditor.CStation.CDoubleCommands m_DoubleCommands;
        private WadeEditor.CStation.CSetPoints m_SetPoints;
        private WadeEditor.CStation.CTimeSync m_TimeSync;

        /// <summary>
        /// Stored and returned only through WEPNextObjAddress. WEMRetieveNextObjAddress computes
        /// its own value and neither reads nor writes this field.
        /// </summary>
        private UInt32 m_NextObjAddress;

        /// <summary>
        /// Gates WEMRetieveNextObjAddress: while this is false, that method returns 0 without
        /// looking at any group.
        /// </summary>
        private bool m_bReleasedOAC;

        /**CStation-constructor:									*/

        public CStation()
        {
            /**Instantiate properties of the station.*/
            m_StationName = "Station";
            m_Version = "0.0.001";
            // Each group constructor calls CMain.WEMGetString and the CUtils translation-table
            // lookup, so both must work before a station can be built.
            m_DeviceConfig = new CDeviceConfig();
            m_SinglePoints = new CSinglePoints();
            m_DoublePoints = new CDoublePoints();
            m_Measured = new CMeasured();
            m_IntegratedTotals = new CIntegratedTotals();
            m_SingleCommands = new CSingleCommands();
            m_DoubleCommands = new CDoubleCommands();
            m_SetPoints = new CSetPoints();
            m_TimeSync = new CTimeSync();
            m_Dirty = false;                  /**No changes yet.*/
            m_NextObjAddress = 0;
            m_bReleasedOAC = false;
            m_StationPath = null;
        }

        public bool WEPIsDirty
        {
            get { return m_Dirty; }
            // Every assignment, even of an unchanged value, calls CMain.UpdateSaveMenu, so setting
            // this repeatedly repeats the menu update each time.
            set { m_Dirty = value; CMain.UpdateSaveMenu(m_Dirty); }
        }

        public string WEPStationName
        {
            get { return m_StationName; }

            set { m_StationName = value; }
        }

        public UInt32 WEPNextObjAddress
        {
            get { return m_NextObjAddress; }
            set { m_NextObjAddress = value; }
        }

        public XmlNode WEPXmlStationRoot
        {
            get { return m_XmlStationRoot; }
            set { m_XmlStationRoot = value; }
        }

        public bool WEPReleasedOAC
        {
            get { return m_bReleasedOAC; }
            set { m_bReleasedOAC = value; }
        }


        /// <summary>
        /// These setters replace a whole group object. The layout methods use the new object on
        /// their next call, and nothing here marks the station dirty.
        /// </summary>
        public CDeviceConfig WEPDeviceConfigValue
        {
            get { return m_DeviceConfig; }
            set { m_DeviceConfig = value; }
        }

        public CSinglePoints WEPSinglePointsValue
        {
            get { return m_SinglePoints; }
            set { m_SinglePoints = value; }
        }

        public CDoublePoints WEPDoublePointsValue
        {
            get { return m_DoublePoints; }
            set { m_DoublePoints = value; }
        }

        public CMeasured WEPMeasuredValue
        {
            get { return m_Measured; }
            set { m_Measured = value; }
        }

        public CIntegratedTotals WEPIntegratedTotalsValue
        {
            get { return m_IntegratedTotals; }
            set { m_IntegratedTotals = value; }
        }

        public CSingleCommands WEPSingleCommandsValue
        {
            get { return m_SingleCommands; }
            set { m_SingleCommands = value; }
        }

        public CDoubleCommands WEPDoubleCommandsValue
        {
            get { return m_DoubleCommands; }
            set { m_DoubleCommands = value; }
        }

        public CSetPoints WEPSetPointsValue
        {
            get { return m_SetPoints; }
            set { m_SetPoints = value; }
        }

        public CTimeSync WEPTimeSyncValue
        {
            get { return m_TimeSync; }
            set { m_TimeSync = value; }
        }

        public string WEPVersion
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Returns the first object address above all groups: the largest WEPObjectAddress +
        /// WEPNumber among the seven point, command and value groups. Example: single points at 1
        /// with 10 entries end at 11, and measured values at 100 with 5 entries end at 105, so the
        /// result is 105. Time sync takes no part in the maximum. The result is 0 while
        /// WEPReleasedOAC is false, and also when every group ends at or below 0.
        /// </summary>
        public int WEMRetieveNextObjAddress()
        {
            int nNextObjAddress = 0;
            int WEVariableCount = 0;

            if (false == WEPReleasedOAC)
                nNextObjAddress = 0;
            else
            {
                // Casting 0 to 11 to WorkerEnum visits each of those values once. A value without
                // a case falls to default and leaves the maximum unchanged.
                for (int i = 0; i < 12; i++)
                {
                    switch ((WorkerEnum)i)
                    {
                        case WorkerEnum.EN_SinglePoints:
                            WEVariableCount = m_SinglePoints.WEPNumber;

                            // Math.Max keeps the highest end address seen so far, so the order of
                            // groups in the enum does not affect the result.
                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_SinglePoints.WEPObjectAddress + WEVariableCount);
                            break;

                        case WorkerEnum.EN_DoublePoints:
                            WEVariableCount = m_DoublePoints.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_DoublePoints.WEPObjectAddress + WEVariableCount);
                            break;

                        case WorkerEnum.EN_Measured:
                            WEVariableCount = m_Measured.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_Measured.WEPObjectAddress + WEVariableCount);
                            break;

                        case WorkerEnum.EN_IntegratedTotals:
                            WEVariableCount = m_IntegratedTotals.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_IntegratedTotals.WEPObjectAddress + WEVariableCount);
                            break;

                        case WorkerEnum.EN_SingleCommands:
                            WEVariableCount = m_SingleCommands.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_SingleCommands.WEPObjectAddress + WEVariableCount);
                            break;

                        case WorkerEnum.EN_DoubleCommands:
                            WEVariableCount = m_DoubleCommands.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_DoubleCommands.WEPObjectAddress + WEVariableCount);
                            break;
                        case WorkerEnum.EN_SetPoints:
                            WEVariableCount = m_SetPoints.WEPNumber;

                            nNextObjAddress = Math.Max(nNextObjAddress,
                                m_SetPoints.WEPObjectAddress + WEVariableCount);
                            break;
                        default:
                            break;

                    }
                }
            }
            return nNextObjAddress;
        }

        public string WEPStationPath
        {
            get
            {
                return m_StationPath;
            }
            set
            {
                m_StationPath = value;
            }
        }


        /// <summary>
        /// Maps a WorkerEnum index to that group's section name. The loop only finds i == index and
        /// then breaks, so it behaves like a direct switch on index. Time sync, an index outside 0
        /// to 11, or any other value without a case yields the empty string.
        /// </summary>
        public string WEMGetStructureNameToIndex(int index)
        {
            string r_szStructureName = "";
            for (int i = 0; i < 12; i++)
            {
                if (i == index)
                {
                    switch ((WorkerEnum)i)
                    {
                        case WorkerEnum.EN_SinglePoints:
                            r_szStructureName = WEPSinglePointsValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_DoublePoints:
                            r_szStructureName = WEPDoublePointsValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_Measured:
                            r_szStructureName = WEPMeasuredValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_IntegratedTotals:
                            r_szStructureName = WEPIntegratedTotalsValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_SingleCommands:
                            r_szStructureName = WEPSingleCommandsValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_DoubleCommands:
                            r_szStructureName = WEPDoubleCommandsValue.WEPApxSectionName;
                            break;

                        case WorkerEnum.EN_SetPoints:
                            r_szStructureName = WEPSetPointsValue.WEPApxSectionName;
                            break;

                        default:
                            r_szStructureName = "";
                            break;

                    }
                    break;
                }
            }
            return r_szStructureName;
        }

        /// <summary>
        /// Totals the words of all seven groups' WEPArraySize plus a fixed 4 words for time sync,
        /// the same 4 words WEMGetMWObjectsReference reserves for it. Alignment gaps inserted by
        /// WEMNormalize are not part of this sum, so the span laid out by WEMGetMWObjectsReference
        /// can be larger.
        /// </summary>
        public int WEMGetObjectsSizeMW()
        {
            int nAmount = 0;
            for (int i = 0; i < 12; i++)
            {
                switch ((WorkerEnum)i)
                {
                    case WorkerEnum.EN_SinglePoints:
                        nAmount += WEPSinglePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        nAmount += WEPDoublePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_Measured:
                        nAmount += WEPMeasuredValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_IntegratedTotals:
                        nAmount += WEPIntegratedTotalsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        nAmount += WEPSingleCommandsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        nAmount += WEPDoubleCommandsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_SetPoints:
                        nAmount += WEPSetPointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_TimeSync:
                        // Time sync counts a fixed 4 words whatever its WEPNumber is.
                        nAmount += 4;
                        break;
                    default:
                        nAmount = 0;
                        break;
                }
            }
            return nAmount;
        }

        /// <summary>
        /// Sums the word sizes of the four binary groups only: single and double points, and single
        /// and double commands. Measured values, set points, totals and time sync are left out.
        /// Starting the loop at EN_SinglePoints skips any enum values below it.
        /// </summary>
        public int WEMGetDigitalSizeMW()
        {
            int nAmount = 0;
            for (int i = (int)WorkerEnum.EN_SinglePoints; i < 12; i++)
            {
                switch ((WorkerEnum)i)
                {
                    case WorkerEnum.EN_SinglePoints:
                        nAmount += WEPSinglePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        nAmount += WEPDoublePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        nAmount += WEPSingleCommandsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        nAmount += WEPDoubleCommandsValue.WEPArraySize;
                        break;
                    default:
                        break;
                }
            }
            return nAmount;
        }

        /// <summary>
        /// Sums the quality words of the seven groups, each being WEPQWordsSize, that is WEPNumber
        /// / 2 rounded up. Example: 5 single points and 4 measured values give 3 + 2 = 5 words.
        /// Time sync has no case and adds nothing.
        /// </summary>
        public int WEMGetQBitsSizeMW()
        {
            int nAmount = 0;
            for (int i = 0; i < 12; i++)
            {
                switch ((WorkerEnum)i)
                {
                    case WorkerEnum.EN_SinglePoints:
                        nAmount += WEPSinglePointsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        nAmount += WEPDoublePointsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_Measured:
                        nAmount += WEPMeasuredValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_IntegratedTotals:
                        nAmount += WEPIntegratedTotalsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        nAmount += WEPSingleCommandsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        nAmount += WEPDoubleCommandsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_SetPoints:
                        nAmount += WEPSetPointsValue.WEPQWordsSize;
                        break;

                    default:
                        break;
                }
            }
            return nAmount;
        }

        /// <summary>
        /// Adds WEPNumber over the seven groups without a loop. Time sync's fixed WEPNumber of 1 is
        /// not included.
        /// </summary>
        public int WEMGetObjectsCount()
        {
            int nAmount = 0;
            nAmount += WEPSinglePointsValue.WEPNumber;
            nAmount += WEPDoublePointsValue.WEPNumber;
            nAmount += WEPMeasuredValue.WEPNumber;
            nAmount += WEPIntegratedTotalsValue.WEPNumber;
            nAmount += WEPSingleCommandsValue.WEPNumber;
            nAmount += WEPDoubleCommandsValue.WEPNumber;
            nAmount += WEPSetPointsValue.WEPNumber;
            return nAmount;
        }

        /// <summary>
        /// Returns WEPNumber of the group at the given WorkerEnum index, with the same
        /// find-then-break loop as WEMGetStructureNameToIndex. Time sync and indices without a case
        /// yield 0.
        /// </summary>
        public int WEMGetObjectsCountToIndex(int index)
        {
            int nCount = 0;
            for (int i = 0; i < 12; i++)
            {
                if (i == index)
                {
                    switch ((WorkerEnum)i)
                    {
                        case WorkerEnum.EN_SinglePoints:
                            nCount = WEPSinglePointsValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_DoublePoints:
                            nCount = WEPDoublePointsValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_Measured:
                            nCount = WEPMeasuredValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_IntegratedTotals:
                            nCount = WEPIntegratedTotalsValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_SingleCommands:
                            nCount = WEPSingleCommandsValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_DoubleCommands:
                            nCount = WEPDoubleCommandsValue.WEPNumber;
                            break;

                        case WorkerEnum.EN_SetPoints:
                            nCount = WEPSetPointsValue.WEPNumber;
                            break;

                        default:
                            nCount = 0;
                            break;
                    }
                    break;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Returns the stored WEPObjectAddress of the group at the given index. For time sync or an
        /// index without a case it returns 0, which cannot be told apart from a group actually
        /// placed at 0.
        /// </summary>
        public int WEMGetObjectAddressToIndex(int index)
        {
            int nAddress = 0;
            for (int i = 0; i < 12; i++)
            {
                if (i == index)
                {
                    switch ((WorkerEnum)i)
                    {
                        case WorkerEnum.EN_SinglePoints:
                            nAddress = WEPSinglePointsValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_DoublePoints:
                            nAddress = WEPDoublePointsValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_Measured:
                            nAddress = WEPMeasuredValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_IntegratedTotals:
                            nAddress = WEPIntegratedTotalsValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_SingleCommands:
                            nAddress = WEPSingleCommandsValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_DoubleCommands:
                            nAddress = WEPDoubleCommandsValue.WEPObjectAddress;
                            break;

                        case WorkerEnum.EN_SetPoints:
                            nAddress = WEPSetPointsValue.WEPObjectAddress;
                            break;

                        default:
                            nAddress = 0;
                            break;
                    }
                    break;
                }
            }
            return nAddress;
        }

        /// <summary>
        /// Lays the groups out one after another in word registers, starting at the device
        /// configuration's WEPObjectsModbusRegister, and returns each group's start indexed by its
        /// WorkerEnum value. Groups are placed in enum order, not in the order the cases are
        /// written. Empty groups are skipped and keep 0 in the array. Measured values, set points
        /// and totals are first aligned through WEMNormalize. Time sync is always placed and takes
        /// 4 words. Indices without a case stay 0.
        /// </summary>
        public int[] WEMGetMWObjectsReference()
        {
            int[] nMWObjectsReference = new int[12];
            for (int i = 0; i < nMWObjectsReference.Length; i++)
            {
                nMWObjectsReference[i] = 0;
            }
            object[,] datatypes;
            int index;
            // Running cursor. Each placed group advances it by its WEPArraySize, so changing any
            // group's count moves every group placed after it. The base is CPU-adjusted: with CPU
            // index 2 it is one below the entered value.
            int nAddress = WEPDeviceConfigValue.WEPObjectsModbusRegister;
            for (int i = 0; i < 12; i++)
            {
                switch ((WorkerEnum)i)
                {
                    case WorkerEnum.EN_SinglePoints:
                        // Here continue only ends this loop iteration, so an empty group neither
                        // gets a start address nor advances the cursor.
                        if (0 >= WEPSinglePointsValue.WEPArraySize)
                            continue;
                        nMWObjectsReference[i] = nAddress;
                        nAddress += WEPSinglePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        if (0 >= WEPSingleCommandsValue.WEPArraySize)
                            continue;
                        nMWObjectsReference[i] = nAddress;
                        nAddress += WEPSingleCommandsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        if (0 >= WEPDoublePointsValue.WEPArraySize)
                            continue;
                        nMWObjectsReference[i] = nAddress;
                        nAddress += WEPDoublePointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        if (0 >= WEPDoubleCommandsValue.WEPArraySize)
                            continue;
                        nMWObjectsReference[i] = nAddress;
                        nAddress += WEPDoubleCommandsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_Measured:
                        if (0 >= WEPMeasuredValue.WEPArraySize)
                            continue;
                        // Column 0 of the group's translation-table row is used as the alignment
                        // step for WEMNormalize. Alignment may move the cursor forward before the
                        // start is recorded. Example with WEPCpuIndex 0, a cursor at word 103 and
                        // a step of 4: byte 206 rounds up to 208, so the group starts at word 104.
                        // The cast requires that column to hold a boxed int.
                        datatypes = CUtils.WECDataTypesTranslation;
                        index = WEPMeasuredValue.WEPIndexOfDataTypeTranslationTable;
                        // WEMNormalize updates nAddress by ref and returns the same aligned value,
                        // so the recorded start and the cursor agree before the group's size is
                        // added.
                        nMWObjectsReference[i] = WEMNormalize((int)datatypes[index, 0], ref nAddress);
                        nAddress += WEPMeasuredValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_SetPoints:
                        if (0 >= WEPSetPointsValue.WEPArraySize)
                            continue;
                        datatypes = CUtils.WECDataTypesTranslation;
                        index = WEPSetPointsValue.WEPIndexOfDataTypeTranslationTable;
                        nMWObjectsReference[i] = WEMNormalize((int)datatypes[index, 0], ref nAddress);
                        nAddress += WEPSetPointsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_IntegratedTotals:
                        if (0 >= WEPIntegratedTotalsValue.WEPArraySize)
                            continue;
                        datatypes = CUtils.WECDataTypesTranslation;
                        index = WEPIntegratedTotalsValue.WEPIndexOfDataTypeTranslationTable;
                        nMWObjectsReference[i] = WEMNormalize((int)datatypes[index, 0], ref nAddress);
                        nAddress += WEPIntegratedTotalsValue.WEPArraySize;
                        break;

                    case WorkerEnum.EN_TimeSync:
                        // Time sync is aligned with a fixed step of 2 and, unlike the other
                        // groups, is placed without any size check.
                        nMWObjectsReference[i] = WEMNormalize(2, ref nAddress);
                        // Reserves 4 words, the same amount WEMGetObjectsSizeMW counts for time
                        // sync.
                        nAddress += 4;
                        break;
                    default:
                        continue;
                }
            }
            return nMWObjectsReference;
        }

        /// <summary>
        /// Assigns quality-bit word addresses from WEPQBitsModbusRegister in WorkerEnum order,
        /// advancing by each group's WEPQWordsSize. Unlike the object layout, no alignment is
        /// applied, and an empty group still receives the current address. Time sync gets no
        /// quality words. Example: with a base of 500 and 5 single points placed first, single
        /// points get 500 and the next group gets 503.
        /// </summary>
        public int[] WEMGetQualitybitsReference()
        {
            int[] nQualitybitsReference = new int[12];
            for (int i = 0; i < nQualitybitsReference.Length; i++)
            {
                nQualitybitsReference[i] = 0;
            }
            // Uses the CPU-adjusted base, so with CPU index 2 the first quality word is one below
            // the entered value.
            int nAddress = WEPDeviceConfigValue.WEPQBitsModbusRegister;
            // With a base of 0 or less, the method returns all zeros without walking the groups,
            // so a zero entry can mean either an unassigned group or a zero base.
            if (nAddress <= 0)
                return nQualitybitsReference;

            for (int i = 0; i < 12; i++)
            {
                switch ((WorkerEnum)i)
                {
                    case WorkerEnum.EN_SinglePoints:
                        // The start is recorded before the cursor advances, so a group with 0
                        // quality words shares its address with the group placed after it.
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPSinglePointsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_SingleCommands:
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPSingleCommandsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_DoublePoints:
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPDoublePointsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_DoubleCommands:
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPDoubleCommandsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_Measured:
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPMeasuredValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_SetPoints: 
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPSetPointsValue.WEPQWordsSize;
                        break;

                    case WorkerEnum.EN_IntegratedTotals:  
                        nQualitybitsReference[i] = nAddress;
                        nAddress += WEPIntegratedTotalsValue.WEPQWordsSize;
                        break;
                    default:
                        continue;
                }
            }
            return nQualitybitsReference;
        }

        /// <summary>
        /// Rounds a word address up so that its byte address, twice the word address, is a multiple
        /// of nGradient. It writes the result back through the ref parameter and also returns it.
        /// This happens only when WEPCpuIndex is 0. For other CPU indices, or a gradient of 0 or
        /// less, the address comes back unchanged. Example: word 5 with gradient 4 gives byte 10,
        /// remainder 2, rounded up to 12, which is word 6.
        /// </summary>
        public int WEMNormalize(
            int nGradient,
            ref int nObjectAddressInAreaMW
            )
        {
            if (0 == WEPDeviceConfigValue.WEPCpuIndex)
            {
                int nAddress = 2 * nObjectAddressInAreaMW;

                if (0 < nGradient)
                {
                    // Skipping already aligned addresses keeps them in place. Without this check,
                    // an address such as byte 12 with gradient 4 would be pushed forward by a full
                    // gradient to 16.
                    if (0 != (nAddress % nGradient))
                    {
                        nAddress += nGradient - (nAddress % nGradient);
                        nObjectAddressInAreaMW = nAddress / 2;
                    }
                }
            }
            return nObjectAddressInAreaMW;
        }

        /// <summary>
        /// Counts case-insensitive matches of sName against the seven groups' structure names and
        /// returns true only for exactly one match. So a name already stored in one group returns
        /// true as long as no other group shares it. A name found in no group returns false, and so
        /// does one shared by two groups. Time sync and the device configuration are not compared,
        /// and a null sName throws NullReferenceException.
        /// </summary>
        public bool WEMIsUniqueStructName(string sName)
        {
            int i = 0;
            i += sName.Equals(m_SinglePoints.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_DoublePoints.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_SingleCommands.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_DoubleCommands.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_Measured.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_IntegratedTotals.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_SetPoints.WEPStructName, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            return 1 == i;
        }

        /// <summary>
        /// Applies the same exactly-one rule as WEMIsUniqueStructName to the groups' prefixes. Time
        /// sync's fixed prefix is not compared.
        /// </summary>
        public bool WEMIsUniquePrefixName(string sName)
        {
            int i = 0;
            i += sName.Equals(m_SinglePoints.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_DoublePoints.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_SingleCommands.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_DoubleCommands.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_Measured.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_IntegratedTotals.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            i += sName.Equals(m_SetPoints.WEPPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            return 1 == i;
        }

        /**CRtuElem-class: base of the substance of rtu-elements******/
        public class CRtuElem : ICloneable
        {

            /**CRtuElem-Variables:*/
            private string m_Prefix;
            /// <summary>
            /// Entry count of the group. It drives WEPArraySize, WEPQWordsSize and the end address
            /// used by WEMRetieveNextObjAddress.
            /// </summary>
            private int m_Number;
            /// <summary>
            /// First object address of the group, set by callers. The layout methods in CStation
            /// read it but never change it.
            /// </summary>
            private int m_ObjectAddress;
            private string m_StructName;
            /// <summary>
            /// Every group constructor sets this to the structure name. WEMGetStructureNameToIndex
            /// and WEMGetFFBInstanceName return this value.
            /// </summary>
            private string m_ApxSectionName;


            /// <summary>
            /// Created per element in the constructor. Clone copies only the reference, so a clone
            /// shares this object with its source.
            /// </summary>
            private CWadeDataType m_WadeDataType;
            private int m_IndexOfDataTypeSelected;
            /// <summary>
            /// Row position in the CUtils data-type translation table. WEMGetMWObjectsReference
            /// reads column 0 of that row as its alignment step.
            /// </summary>
            private int m_IndexOfDataTypeTranslationTable;
            /// <summary>
            /// Translation-table row for the element's data type, set by the subclass constructors
            /// or by WEMSetIndexToDatatypeName. While it is null, every WEPArraySize returns 0
            /// (totals keep only their extra words) and WEMDataType throws.
            /// </summary>
            private object[,] m_DataDefsReference;
            private int m_CycleIndex;

            /**CRtuElem-default-Constructor:*/
            public CRtuElem()
            {
                m_WadeDataType = new CWadeDataType();
                m_IndexOfDataTypeTranslationTable = 0;
                m_IndexOfDataTypeSelected = 0;
                m_DataDefsReference = null;
                m_CycleIndex = 0;
            }


            /**Methods:*************************************************************/
            public string WEPPrefix
            {
                get { return m_Prefix; }
                set { m_Prefix = value; }
            }

            public int WEPNumber
            {
                get { return m_Number; }
                set { m_Number = value; }
            }

            public int WEPObjectAddress
            {
                get { return m_ObjectAddress; }
                set { m_ObjectAddress = value; }
            }

            public string WEPStructName
            {
                get { return m_StructName; }
                set { m_StructName = value; }
            }

            /// <summary>
            /// MemberwiseClone makes a shallow copy. Number and string fields behave as independent
            /// values, but m_WadeDataType and m_DataDefsReference stay shared, so changing either
            /// through the copy also changes the source.
            /// </summary>
            public object Clone()
            {
                CRtuElem CRtuQueryResCopy = (CRtuElem)this.MemberwiseClone();
                return CRtuQueryResCopy;
            }

            /// <summary>
            /// Derived from the structure name, so renaming the structure renames this too. With a
            /// null structure name, the result is just "Size".
            /// </summary>
            public string WEPArraySizeName
            {
                get
                {
                    return m_StructName + "Size";
                }
            }

            public string WEPApxSectionName
            {
                get { return m_ApxSectionName; }
                set { m_ApxSectionName = value; }
            }

            public CWadeDataType WEPWadeDataType
            {
                get { return m_WadeDataType; }
                set { m_WadeDataType = value; }
            }

            /// <summary>
            /// Without the prefix flag, returns the section name unchanged. Otherwise it joins
            /// prefix and section name with an underscore: prefix "ST1" and section "SP" give
            /// "ST1_SP". A null sPrefix yields "_SP".
            /// </summary>
            public string WEMGetFFBInstanceName(bool bWithPrefix,string sPrefix)
            {
                if (!bWithPrefix) return WEPApxSectionName;
                return sPrefix + "_" + WEPApxSectionName;
            }

            /// <summary>
            /// Two data points share one quality word, so this is WEPNumber / 2 rounded up: 5
            /// entries give 2 + 1 = 3 words, 4 give 2, and 0 give 0.
            /// </summary>
            public int WEPQWordsSize
            {
                get
                {
                    int nQBitsMW = WEPNumber / 2;
                    nQBitsMW += WEPNumber % 2 > 0 ? 1 : 0;
                    return nQBitsMW;
                }
            }

            /// <summary>
            /// Builds one data point's quality-bit address and advances the word counter after
            /// every odd point. Successive calls therefore use bit 0 and then bit 7 of each word.
            /// Example starting at nQBitsMW = 200 for points 0, 1 and 2: "%MW200.0", "%MW200.7",
            /// then "%MW201.0". This two-points-per-word pairing matches WEPQWordsSize.
            /// </summary>
            public string WEMGetQBitsAddressString(
                int nDatapoint,     /**fortlaufende Nummer des Datenpunktes.*/
                ref int nQBitsMW)
            {
                string r_sQBitsAddress;
                // A counter of 0 returns an empty string and is never advanced, so with a zero
                // base no point gets a quality address.
                if (0 == nQBitsMW)
                    r_sQBitsAddress = "";
                else if (0 == nDatapoint % 2)
                    r_sQBitsAddress = "%MW" + nQBitsMW.ToString() + ".0";
                else
                {
                    r_sQBitsAddress = "%MW" + nQBitsMW.ToString() + ".7";
                    nQBitsMW++;
                }
                return r_sQBitsAddress;
            }

            public int WEPIndexOfDataTypeTranslationTable
            {
                get { return m_IndexOfDataTypeTranslationTable; }
                set { m_IndexOfDataTypeTranslationTable = value; }
            }

            /// <summary>
            /// Looks up the row for sTypename and stores both the row and its position. A negative
            /// position from the lookup is clamped to 0; the row itself is stored as returned.
            /// </summary>
            public void WEMSetIndexToDatatypeName(string sTypename, CStation station)
            {
                int n = 0;
                m_DataDefsReference = CUtils.WEMFindDatatypeTranslationRow(sTypename, ref n);
                m_IndexOfDataTypeTranslationTable = n >= 0 ? n : 0;
            }

            public int WEPIndexOfDataTypeSelected
            {
                get { return m_IndexOfDataTypeSelected; }
                set { m_IndexOfDataTypeSelected = value; }
            }

            public object[,] WEPDataDefsReference
            {
                get { return m_DataDefsReference; }
                set { m_DataDefsReference = value; }
            }

            public int WEPCycleIndex
            {
                get { return m_CycleIndex; }
                set { m_CycleIndex = value; }
            }
        }


        /// <summary>
        /// Station-wide settings: naming prefix, slave and network addresses, the CPU index, and
        /// the base word registers from which CStation lays out objects and quality bits.
        /// </summary>
        public class CDeviceConfig : ICloneable
        {
            private string m_Prefix;
            private bool m_PrefixIsUsed;
            private int m_SlaveAddress;
            /// <summary>
            /// Base word of the object area as entered. WEPObjectsModbusRegister derives the
            /// register actually used from it.
            /// </summary>
            private int m_FirstMW;
            /// <summary>
            /// The constructor does not set this, so it starts at 0. Until a base is assigned,
            /// WEMGetQualitybitsReference returns all zeros.
            /// </summary>
            private int m_QualityMW;
            private int m_TimeSyncMW;
            /// <summary>
            /// Index into m_CpuKindList. Index 0 enables byte alignment in CStation.WEMNormalize,
            /// and index 2 makes both register bases one lower.
            /// </summary>
            private int m_CpuIndex;
            /*default:0*/
            private string m_NetworkAddress;
            private string m_StationDescription;
            private string m_StructName;
            private string[] m_CpuKindList;


            /**Constructor-CDeviceConfig:*/

            public CDeviceConfig()
            {
                m_Prefix = "";
                m_CpuIndex = 0;
                m_PrefixIsUsed = false;
                m_SlaveAddress = 0;
                m_FirstMW = 0;
                m_TimeSyncMW = 0;
                // The description and structure name come from CMain's string lookup, so their
                // defaults are whatever that lookup returns.
                m_StationDescription = CMain.WEMGetString("Station_description");
                m_StructName = CMain.WEMGetString("Station_StructName");
                m_NetworkAddress = "";
                // Fixed list of three CPU kinds. WEPCpuIndex is not checked against its length
                // here.
                m_CpuKindList = new string[] { "M340", "PREMIUM", "QUANTUM" };
            }

            /// <summary>
            /// Shallow copy. The copy shares m_CpuKindList with the source; the other fields are
            /// values or strings.
            /// </summary>
            public object Clone()
            {
                CDeviceConfig ReferenceCopy = (CDeviceConfig)this.MemberwiseClone();
                return ReferenceCopy;
            }

            public string WEPPrefixValue
            {
                get { return m_Prefix; }
                set { m_Prefix = value; }
            }

            public bool WEPPrefixIsUsedValue
            {
                get { return m_PrefixIsUsed; }
                set { m_PrefixIsUsed = value; }
            }
            /*Rtu-address:*/

            public int WEPSlaveAddressValue
            {
                get { return m_SlaveAddress; }
                set { m_SlaveAddress = value; }
            }

            /**Startaddress of Object's to be edited.*/
            public int WEPObjectsMW
            {
                get { return m_FirstMW; }
                set { m_FirstMW = value; }
            }

            /**Startaddress of Qualitybit's to be edited.*/
            public int WEPQualityMW
            {
                get { return m_QualityMW; }
                set { m_QualityMW = value; }
            }

            public string WEPStationDescription
            {
                get { return m_StationDescription; }
                set { m_StationDescription = value; }
            }

            public string WEPStructName
            {
                get { return m_StructName; }
                set { m_StructName = value; }
            }

            /// <summary>
            /// Joins prefix and structure name with an underscore only when WEPPrefixIsUsedValue is
            /// true; otherwise a set prefix is ignored. Example: prefix "ST1" and structure
            /// "Station" give "ST1_Station". From that, WEPTypeName gives "ST1_Station_T",
            /// WEPApxVarName gives "ST1_Station_DATA" and WEPApxTypeName gives
            /// "ST1_Station_DATA_T".
            /// </summary>
            public string WEPVarName
            {
                get
                {
                    if (false == this.m_PrefixIsUsed)
                        return this.m_StructName;
                    else
                        return this.m_Prefix + "_" + this.m_StructName;
                }
            }

            public string WEPTypeName
            {
                get
                {
                    return this.WEPVarName + "_T";
                }
            }

            public int WEPObjectsModbusRegister
            {
                /**Startaddress of Object's to be edited.*/
                //if the first address is zero, a protocol error occures.
                //if the address counting should begin with 0, the data to the plc have to call with addresscounting -1.
                get
                {
                    // One is subtracted only for CPU index 2 and a positive base, so 100 becomes
                    // 99. A base of 0 stays 0 instead of becoming -1, and other CPU indices use
                    // the entered value as it is.
                    return (0 < m_FirstMW) && (2 == m_CpuIndex) ? m_FirstMW - 1 : m_FirstMW;
                }
            }

            public int WEPQBitsModbusRegister
            {
                /**Startaddress of Qualitybit's to be edited.*/
                //if the first address is zero, a protocol error occures.
                //if the address counting should begin with 0, the data to the plc have to call with addresscounting -1.
                get
                {
                    // Same rule as the object base: 40 with CPU index 2 gives 39, and every other
                    // case returns the stored value unchanged.
                    return 0 < m_QualityMW && 2 == m_CpuIndex ? m_QualityMW - 1 : m_QualityMW;
                }
            }

            public string WEPApxVarName
            {
                get
                {
                    return this.WEPVarName + "_DATA";
                }
            }

            public string WEPApxTypeName
            {
                get
                {
                    return this.WEPApxVarName + "_T";
                }
            }

            public string WEPNetworkAddress
            {
                get { return m_NetworkAddress; }
                set { m_NetworkAddress = value; }
            }

            public int WEPTimeSyncMW
            {
                get { return m_TimeSyncMW; }
                set { m_TimeSyncMW = value; }
            }

            public int WEPCpuIndex
            {
                get { return m_CpuIndex; }
                set { m_CpuIndex = value; }
            }

            /// <summary>
            /// Returns the internal array itself, so element changes made by a caller alter the
            /// list for this configuration and for any shallow clone sharing it.
            /// </summary>
            public string[] WEPCpuKind
            {
                get { return m_CpuKindList; }
            }
        }

        /**The substance of the station.**************************************/
        public class CSinglePoints : CRtuElem
        {
            /// <summary>
            /// BOOL is the only type choice offered, matching the BOOL row looked up in the
            /// constructor.
            /// </summary>
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] { WadeEDTEnum.EN_BOOL };

            public CSinglePoints()
            {
                WEPPrefix = CMain.WEMGetString("Single_points_Prefix");
                WEPStructName = CMain.WEMGetString("Single_points_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                // The shown type name, the translation row and the row index are set separately
                // here. WEPArraySize and the register layout follow only the row and the index.
                this.WEPWadeDataType.WEPDataTypeNameW = "BOOL";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "BOOL",
                                        ref iTableIndex);
                // The index arrives through the ref argument and is stored as returned. Unlike
                // WEMSetIndexToDatatypeName, a negative value is not clamped here.
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            /// <summary>
            /// Words needed for WEPNumber values of the row's column-1 size, rounded up to whole
            /// 16-unit words. Example with a size of 1: 20 points give 20 / 16 = 1, plus 1 for the
            /// remainder of 4, so 2 words; 16 points give exactly 1. No row or a size of 0 gives 0.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        // The cast needs column 1 to hold a boxed int; any other boxed type throws
                        // InvalidCastException.
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = WEPNumber * nSize / 16;
                            nAmount += WEPNumber * nSize % 16 > 0 ? 1 : 0;
                        }
                    }
                    return nAmount;
                }
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }
        }

        /// <summary>
        /// Same sizing as single points, but built on the DBOOL row, so its word count follows the
        /// size that row holds.
        /// </summary>
        public class CDoublePoints : CRtuElem
        {
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] { WadeEDTEnum.EN_DBOOL };

            public CDoublePoints()
            {
                WEPPrefix = CMain.WEMGetString("Double_points_Prefix");
                WEPStructName = CMain.WEMGetString("Double_points_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                this.WEPWadeDataType.WEPDataTypeNameW = "DBOOL";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "DBOOL",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            /// <summary>
            /// Rounded up like single points. Example with a size of 2: 9 points need 18 units,
            /// which gives 1 word plus 1 for the remainder, so 2 words.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        // Like the other groups this reads the bit size from column 1 of the data
                        // definition row.
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = WEPNumber * nSize / 16;
                            nAmount += WEPNumber * nSize % 16 > 0 ? 1 : 0;
                        }
                    }
                    return nAmount;
                }
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }
        }

        /// <summary>
        /// Measured values: a numeric group with six type choices, a maximum value per type, and a
        /// variation setting that defaults to a time integral with value 100 and reference 32767.
        /// </summary>
        public class CMeasured : CRtuElem
        {
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] {
                    WadeEDTEnum.EN_INT,
                    WadeEDTEnum.EN_UINT,
                    WadeEDTEnum.EN_WORD,
                    WadeEDTEnum.EN_DINT,
                    WadeEDTEnum.EN_UDINT,
                    WadeEDTEnum.EN_REAL };


            /// <summary>
            /// Paired by position with m_WadeDataTypesSelector, so WEMGetMaxValue returns the entry
            /// at WEPIndexOfDataTypeSelected. The boxed element types differ, so callers must
            /// convert rather than cast to one type. Reordering either array breaks the pairing.
            /// </summary>
            private object[] m_MaxValues =
                new object[] {
                    (UInt32)32767,
                    (UInt16)65535,
                    (UInt16)65535,
                    (Int32)2147483647,
                    (UInt32)4294967295,
                    (float)3.40282346638529E+38 };


            /// <summary>
            /// Plain holder of two ints used for the time-integral variation; it has no logic of
            /// its own.
            /// </summary>
            public class CTimeIntegral
            {
                private int m_Value;
                private int m_Reference;

                public int Value
                {
                    get { return m_Value; }
                    set { m_Value = value; }
                }

                public int Reference
                {
                    get { return m_Reference; }
                    set { m_Reference = value; }
                }
            }

            private CTimeIntegral m_TimeIntegral;

            private MeasuredVariationEnum m_VariationType;

            public CMeasured()
            {
                WEPPrefix = CMain.WEMGetString("Measured_values_Prefix");
                m_TimeIntegral = new CTimeIntegral();
                // These defaults exist only on objects built by this constructor.
                // CloneMeasuredValue gives its copy a new CTimeIntegral with both values at 0.
                m_TimeIntegral.Reference = 32767;
                m_TimeIntegral.Value = 100;
                m_VariationType = MeasuredVariationEnum.EN_TimeIntegral;
                WEPStructName = CMain.WEMGetString("Measured_values_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                this.WEPWadeDataType.WEPDataTypeNameW = "INT";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "INT",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            /// <summary>
            /// Divides without rounding up. Example with a size of 16: 3 values give 3 words, and
            /// with a size of 32 they give 6.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = (WEPNumber * nSize) / 16;
                        }
                    }
                    return nAmount;
                }
            }

            /// <summary>
            /// Shallow copy as in CRtuElem.Clone, except that the time integral is a new object, so
            /// edits to it do not reach the source. That new object starts with Value and Reference
            /// at 0. The selector and max-value arrays, the data-type object and the translation
            /// row stay shared.
            /// </summary>
            public object CloneMeasuredValue()
            {
                CMeasured measuredCopy = (CMeasured)this.MemberwiseClone();
                measuredCopy.m_TimeIntegral = new CTimeIntegral();
                return measuredCopy;
            }

            public MeasuredVariationEnum VariationType
            {
                get { return m_VariationType; }
                set { m_VariationType = value; }
            }

            public CTimeIntegral TimeIntegralValue
            {
                get { return m_TimeIntegral; }
                set { m_TimeIntegral = value; }
            }

            /// <summary>
            /// Returns the enum member name of the current variation, or null if the stored value
            /// matches no named member.
            /// </summary>
            public string VariationTypeToString()
            {
                return Enum.GetName(typeof(MeasuredVariationEnum), m_VariationType);
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }

            public string WEPTypenameToIndex(int nIndex)
            {
                return Enum.GetName(typeof(MeasuredVariationEnum), m_VariationType);
            }

            /// <summary>
            /// The index comes from WEPIndexOfDataTypeSelected and is not checked. A value outside
            /// 0 to 5 throws IndexOutOfRangeException.
            /// </summary>
            public object WEMGetMaxValue()
            {
                return m_MaxValues[WEPIndexOfDataTypeSelected];
            }

            /// <summary>
            /// Reads column 6 of the translation row as an int. It throws when no row is set or
            /// when that cell is not a boxed int.
            /// </summary>
            public int WEMDataType()
            {
                return (int)WEPDataDefsReference[0, 6];
            }
        }

        /// <summary>
        /// Set points share the six type choices and the truncating size rule of measured values,
        /// but have no maximum values and no variation setting.
        /// </summary>
        public class CSetPoints : CRtuElem
        {
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] {
                    WadeEDTEnum.EN_INT,
                    WadeEDTEnum.EN_UINT,
                    WadeEDTEnum.EN_WORD,
                    WadeEDTEnum.EN_DINT,
                    WadeEDTEnum.EN_UDINT,
                    WadeEDTEnum.EN_REAL };

            public CSetPoints()
            {
                WEPPrefix = CMain.WEMGetString("Set_points_Prefix");
                WEPStructName = CMain.WEMGetString("Set_points_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                this.WEPWadeDataType.WEPDataTypeNameW = "INT";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "INT",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            /// <summary>
            /// Truncating division as for measured values: 5 values of size 16 give 5 words, and 1
            /// value of size 8 gives 0.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = WEPNumber * nSize / 16;
                        }
                    }
                    return nAmount;
                }
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }
        }

        /// <summary>
        /// Integrated totals: a numeric group limited to four types, with a periodic-event setting
        /// and a reset value.
        /// </summary>
        public class CIntegratedTotals : CRtuElem
        {
            private ItegratedTotalsPeriodicEventEnum m_PeriodicEvent;
            private UInt32 m_ResetValue;
            private bool m_PeriodicEventIsUsed;

            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] {
                    WadeEDTEnum.EN_INT,
                    WadeEDTEnum.EN_UINT,
                    WadeEDTEnum.EN_DINT,
                    WadeEDTEnum.EN_UDINT };

            /// <summary>
            /// Paired by position with the four selector entries. Index 3 is the UDINT maximum,
            /// which becomes the default reset value.
            /// </summary>
            private object[] m_MaxValues =
                new object[] {
                    (UInt32)32767,
                    (UInt16)65535,
                    (Int32)2147483647,
                    (UInt32)4294967295 };

            public CIntegratedTotals()
            {
                WEPPrefix = CMain.WEMGetString("Integrated_totals_Prefix");
                WEPPeriodicEventIsUsed = false;
                WEPPeriodicEvent = ItegratedTotalsPeriodicEventEnum.EN_15min;
                WEPStructName = CMain.WEMGetString("Integrated_totals_StructureName")
                    .Replace("ä", "ae");
                WEPApxSectionName = WEPStructName;
                // Index 3 selects the fourth selector entry, UDINT, matching the type name and row
                // set below. The reset value is read from m_MaxValues with this same index, so the
                // index must be set first.
                WEPIndexOfDataTypeSelected = 3;
                this.WEPWadeDataType.WEPDataTypeNameW = "UDINT";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "UDINT",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
                // Converting through ToString and Convert.ToUInt32 accepts any of the boxed
                // element types, and all four maxima fit a UInt32. With index 3 this yields
                // 4294967295.
                WEPResetValue =
                        Convert.ToUInt32(
                        (m_MaxValues[WEPIndexOfDataTypeSelected]).ToString());
            }

            /// <summary>
            /// Data words truncate as for measured values, and then one extra word is added for
            /// each started group of 16 totals. Example with a size of 32: 10 totals give 20 words
            /// plus 0 + 1, so 21; 16 totals give 32 + 1 = 33. The extra words are counted even when
            /// no row is set.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                            nAmount = (WEPNumber * nSize) / 16;
                    }
                    nAmount += WEPNumber / 16;
                    nAmount += WEPNumber % 16 > 0 ? 1 : 0;
                    return nAmount;
                }
            }

            
            public ItegratedTotalsPeriodicEventEnum WEPPeriodicEvent
            {
                get { return m_PeriodicEvent; }
                set { m_PeriodicEvent = value; }
            }

            public UInt32 WEPResetValue
            {
                get { return m_ResetValue; }
                set { m_ResetValue = value; }
            }

            public bool WEPPeriodicEventIsUsed
            {
                get { return m_PeriodicEventIsUsed; }
                set { m_PeriodicEventIsUsed = value; }
            }

            /// <summary>
            /// Returns the member name of the stored period, or null if the value matches no named
            /// member.
            /// </summary>
            public string WEMPeriodicEventToString()
            {
                return Enum.GetName(typeof(ItegratedTotalsPeriodicEventEnum), m_PeriodicEvent);
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }

            /// <summary>
            /// The index is not checked; a value outside 0 to 3 throws IndexOutOfRangeException.
            /// </summary>
            public object WEMGetMaxValue()
            {
                return m_MaxValues[WEPIndexOfDataTypeSelected];
            }

            public int WEMDataType()
            {
                return (int)WEPDataDefsReference[0, 6];
            }
        }

        /// <summary>
        /// Single commands mirror single points: BOOL only, with the same rounded-up word count.
        /// </summary>
        public class CSingleCommands : CRtuElem
        {
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] { WadeEDTEnum.EN_BOOL };

            public CSingleCommands()
            {
                WEPPrefix = CMain.WEMGetString("Single_commands_Prefix");
                WEPStructName = CMain.WEMGetString("Single_commands_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                this.WEPWadeDataType.WEPDataTypeNameW = "BOOL";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "BOOL",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = WEPNumber * nSize / 16;
                            nAmount += WEPNumber * nSize % 16 > 0 ? 1 : 0;
                        }
                    }
                    return nAmount;
                }
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }
        }

        /// <summary>
        /// Double commands mirror double points and are built on the DBOOL row.
        /// </summary>
        public class CDoubleCommands : CRtuElem
        {
            private WadeEDTEnum[] m_WadeDataTypesSelector =
                new WadeEDTEnum[] { WadeEDTEnum.EN_DBOOL };

            public CDoubleCommands()
            {
                WEPPrefix = CMain.WEMGetString("Double_commands_Prefix");
                WEPStructName = CMain.WEMGetString("Double_commands_StructureName");
                WEPApxSectionName = WEPStructName;
                WEPIndexOfDataTypeSelected = 0;
                this.WEPWadeDataType.WEPDataTypeNameW = "DBOOL";
                int iTableIndex = 0;
                this.WEPDataDefsReference =
                    CUtils.WEMFindDatatypeTranslationRow(
                                        "DBOOL",
                                        ref iTableIndex);
                this.WEPIndexOfDataTypeTranslationTable = iTableIndex;
            }

            /// <summary>
            /// Rounds up to whole words like the other binary groups; 0 commands or no row give 0.
            /// </summary>
            public int WEPArraySize
            {
                get
                {
                    int nAmount = 0;
                    if (WEPDataDefsReference != null)
                    {
                        int nSize = (int)WEPDataDefsReference[0, 1];
                        if (0 < nSize)
                        {
                            nAmount = WEPNumber * nSize / 16;
                            nAmount += WEPNumber * nSize % 16 > 0 ? 1 : 0;
                        }
                    }
                    return nAmount;
                }
            }

            public WadeEDTEnum[] WEPWadeDataTypesSelector
            {
                get { return m_WadeDataTypesSelector; }
            }
        }

        /// <summary>
        /// Time-sync element: one fixed structure described by three parallel arrays of names,
        /// types and comments. It has no translation row, so its WEPDataDefsReference stays null.
        /// </summary>
        public class CTimeSync : CRtuElem
        {
            /// <summary>
            /// Field order matches m_Members entry for entry, 17 in total: six UInt16 date and time
            /// parts followed by eleven flags.
            /// </summary>
            public class CDateAndTime
            {
                public UInt16 Hour;
                public UInt16 Minute;
                public UInt16 Second;
                public UInt16 Day;
                public UInt16 Month;
                public UInt16 Year;
                public bool Monday;
                public bool Tuesday;
                public bool Wednesday;
                public bool Thursday;
                public bool Friday;
                public bool Saturday;
                public bool Sunday;
                public bool Weekday;
                public bool Weekend;
                public bool DaylightSavingTime;
                public bool DateAndTimeASDU;
            };

            /// <summary>
            /// The constructor does not create this, so WEPDateAndTime returns null until a caller
            /// assigns one.
            /// </summary>
            private CDateAndTime m_DateTime;

            /// <summary>
            /// m_Members, m_Types and m_Comments are read with the same index, and each has 17
            /// entries. Adding a member means extending all three at the same position. The last
            /// two names are short forms that pair with the last two CDateAndTime fields.
            /// </summary>
            private string[] m_Members =
                new string[]{"Hour",
                        "Minute",
                        "Second",
                        "Day",
                        "Month",
                        "Year",
                        "Monday",
                        "Tuesday",
                        "Wednesday",
                        "Thursday",
                        "Friday",
                        "Saturday",
                        "Sunday",
                        "Weekday",
                        "Weekend",
                        "DST",
                        "IV"};

            private string[] m_Types =
                new string[]{"INT",
                        "INT",
                        "INT",
                        "INT",
                        "INT",
                        "INT",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL",
                        "BOOL"};

            private string[] m_Comments =
                new string[]{"",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "Daylight-saving time",
                        "Date and time ASDU invalid"};

            /// <summary>
            /// Starts with the same text as the structure name but can be changed on its own
            /// through WEPVarName.
            /// </summary>
            private string m_VarName = "IEC_RTU_TimeSync";

            public CTimeSync()
            {
                WEPPrefix = "TS";
                WEPStructName = "IEC_RTU_TimeSync";
                WEPApxSectionName = WEPStructName;
                // Fixed at 1. WEMGetObjectsCount leaves it out, and the layouts reserve a fixed 4
                // words for time sync instead.
                WEPNumber = 1;
            }

            public CDateAndTime WEPDateAndTime
            {
                get { return m_DateTime; }
                set { m_DateTime = value; }
            }

            public string[] WEPGetNames
            {
                get { return m_Members; }
            }

            /// <summary>
            /// Returns null for an index at or past the end. A negative index is not caught and
            /// throws IndexOutOfRangeException.
            /// </summary>
            public string WEMGetTypeName(int index)
            {
                if (index < m_Types.Length)
                    return m_Types[index];
                return null;
            }

            /// <summary>
            /// Same bounds rule as WEMGetTypeName. For 15 of the 17 members the comment is the
            /// empty string, not null.
            /// </summary>
            public string WEMGetComment(int index)
            {
                if (index < m_Comments.Length)
                    return m_Comments[index];
                return null;
            }

            /// <summary>
            /// Constant type name, independent of the prefix, the structure name and the variable
            /// name.
            /// </summary>
            public string WEPDDTTypeName
            {
                get { return "DateAndTime"; }
            }

            public string WEPVarName
            {
                get
                {
                    return m_VarName;
                }
                set { m_VarName = value; }
            }
        }
    }
}
