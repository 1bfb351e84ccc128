#pragma warning disable 1591

namespace UnityProServer
{
    


    /// <summary>
    /// The default value is 0, psrConnectionStateOffline, so an unset field of this type reads as
    /// offline.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ED3B3B83-4685-11D4-8215-00104B448E0B")]
    public enum epsrConnectionState
    {

        
        psrConnectionStateOffline = 0,

        
        psrConnectionStateDifferent = 1,

        
        psrConnectionStateEqual = 2,
    }

    
    /// <summary>
    /// Same names and values as epsrConnectionState but without a GUID; the two are distinct types,
    /// so mixing them needs an explicit cast, which leaves the number unchanged.
    /// </summary>
    public enum __MIDL___MIDL_itf_PServer_0209_0001
    {

        psrConnectionStateOffline = 0,

        psrConnectionStateDifferent = 1,

        psrConnectionStateEqual = 2,
    }

    
    /// <summary>
    /// psrPlcStateUnknown is 0 and therefore the default; 1 to 5 are separate states, not bits to
    /// combine.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ED3B3B85-4685-11D4-8215-00104B448E0B")]
    public enum epsrPlcState
    {

        
        psrPlcStateUnknown = 0,

        
        psrPlcStateStop = 1,

        
        psrPlcStateRun = 2,

        
        psrPlcStateDefault = 3,

        
        psrPlcStateNoConf = 4,

        
        psrPlcStateHalt = 5,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0002
    {

        psrPlcStateUnknown = 0,

        psrPlcStateStop = 1,

        psrPlcStateRun = 2,

        psrPlcStateDefault = 3,

        psrPlcStateNoConf = 4,

        psrPlcStateHalt = 5,
    }

    
    [System.Runtime.InteropServices.GuidAttribute("ED3B3B87-4685-11D4-8215-00104B448E0B")]
    public enum epsrConnectionMode
    {

        
        psrConnectionModeUnknown = 0,

        
        psrConnectionModePrimary = 1,

        
        psrConnectionModeSecondary = 2,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0003
    {

        psrConnectionModeUnknown = 0,

        psrConnectionModePrimary = 1,

        psrConnectionModeSecondary = 2,
    }

    
    /// <summary>
    /// Unlike epsrPlcState, whose 0 is Unknown, 0 here is psrPlcCommandStop, so a
    /// default-initialised command holds the stop command rather than an empty value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ED3B3B86-4685-11D4-8215-00104B448E0B")]
    public enum epsrPlcCommand
    {

        
        psrPlcCommandStop = 0,

        
        psrPlcCommandInit = 1,

        
        psrPlcCommandRun = 2,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0004
    {

        psrPlcCommandStop = 0,

        psrPlcCommandInit = 1,

        psrPlcCommandRun = 2,
    }

    
    /// <summary>
    /// Only two values; psrHmiReadOnly at 0 is the default.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C68B89B0-C156-11D4-B229-0002553484A6")]
    public enum epsrHmiOptions
    {

        
        psrHmiReadOnly = 0,

        
        psrHmiReadWrite = 1,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0005
    {

        psrHmiReadOnly = 0,

        psrHmiReadWrite = 1,
    }

    
    /// <summary>
    /// psrConnectToPlc is 0 and so the default, meaning an unset target selects the controller and
    /// not the simulator.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C68B89AF-C156-11D4-B229-0002553484A6")]
    public enum epsrTargetConnection
    {

        
        psrConnectToPlc = 0,

        
        psrConnectToSimulator = 1,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0006
    {

        psrConnectToPlc = 0,

        psrConnectToSimulator = 1,
    }

    
    /// <summary>
    /// Numbers run 0 to 7 with psrShowStateUnknown as the default; an int outside that range still
    /// casts to this type without error but matches no member, and Enum.IsDefined returns false for
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A4E611D0-7ABF-11D5-A2C1-0006290515BB")]
    public enum epsrShowState
    {

        
        psrShowStateUnknown = 0,

        
        psrMaximize = 1,

        
        psrMinimize = 2,

        
        psrRestore = 3,

        
        psrShow = 4,

        
        psrShowMaximized = 5,

        
        psrShowMinimized = 6,

        
        psrShowNormal = 7,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0209_0007
    {

        psrShowStateUnknown = 0,

        psrMaximize = 1,

        psrMinimize = 2,

        psrRestore = 3,

        psrShow = 4,

        psrShowMaximized = 5,

        psrShowMinimized = 6,

        psrShowNormal = 7,
    }

    
    /// <summary>
    /// psrBuildStateUnknown is 3 rather than 0, so the default value 0 is psrBuildStateNotBuilt and
    /// an unset build state reads as not built instead of unknown.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7C98F701-5188-11D4-8218-00104B448E0B")]
    public enum epsrBuildState
    {

        
        psrBuildStateNotBuilt = 0,

        
        psrBuildStateBuiltOk = 1,

        
        psrBuildStateAnalyzed = 2,

        
        psrBuildStateUnknown = 3,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0212_0001
    {

        psrBuildStateNotBuilt = 0,

        psrBuildStateBuiltOk = 1,

        psrBuildStateAnalyzed = 2,

        psrBuildStateUnknown = 3,
    }

    
    /// <summary>
    /// Every member except psrExportBasic sits on its own bit (1, 2, 4, 128 and bit 31), so members
    /// can be OR-ed: psrExportWithDfb | psrExportWithSr gives 5. No Flags attribute is applied, so
    /// ToString on such a combination returns "5" rather than member names. psrExportBasic (0) is
    /// the value with no bit set.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("924D356D-C6A0-11D4-B229-0002553484A6")]
    public enum epsrExportOption
    {

        
        psrExportBasic = 0,

        
        psrExportWithDfb = 1,

        
        psrExportWithDdt = 2,

        
        psrExportWithSr = 4,

        
        psrExportWithConf = 128,

        
        /// <summary>
        /// -2147483648 is int.MinValue, bit 31, written as a signed literal because the underlying
        /// type is int. It makes any value that includes it negative: psrExportWithDdt combined
        /// with it is -2147483646.
        /// </summary>
        psrExportWithoutDependencies = -2147483648,
    }

    
    /// <summary>
    /// Untagged twin of epsrExportOption with the same bit values; combinations of its members
    /// likewise print as numbers.
    /// </summary>
    public enum __MIDL___MIDL_itf_PServer_0218_0001
    {

        psrExportBasic = 0,

        psrExportWithDfb = 1,

        psrExportWithDdt = 2,

        psrExportWithSr = 4,

        psrExportWithConf = 128,

        psrExportWithoutDependencies = -2147483648,
    }

    
    /// <summary>
    /// The three choices are exclusive codes 0 to 2, not bits; psrImportOptionOverwrite is the
    /// default.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ED3B3B82-4685-11D4-8215-00104B448E0B")]
    public enum epsrImportOption
    {

        
        psrImportOptionOverwrite = 0,

        
        psrImportOptionKeepPrevious = 1,

        
        psrImportOptionRename = 2,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0002
    {

        psrImportOptionOverwrite = 0,

        psrImportOptionKeepPrevious = 1,

        psrImportOptionRename = 2,
    }

    
    /// <summary>
    /// Values run 134 to 138 with no member at 0, so default(epsrLanguage) or an unassigned field
    /// holds 0, which names no language and fails Enum.IsDefined. Code receiving this type cannot
    /// count on the default being a valid language.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FF8-CCE7-11D4-A254-0006290515BB")]
    public enum epsrLanguage
    {

        
        psrILlanguage = 134,

        
        psrSTlanguage = 135,

        
        psrLDlanguage = 136,

        
        psrFBDlanguage = 137,

        
        psrSFClanguage = 138,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0003
    {

        psrILlanguage = 134,

        psrSTlanguage = 135,

        psrLDlanguage = 136,

        psrFBDlanguage = 137,

        psrSFClanguage = 138,
    }

    
    /// <summary>
    /// Categories are exclusive codes 0 to 8 with PSR_TYPECAT_UNKNOWN as the default. They are not
    /// bit masks: 2 | 1 is 3, which is PSR_TYPECAT_DDT_ARRAY, so testing for several categories
    /// takes one comparison per value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3D8D3995-42C0-11D4-A1E9-000629A2F326")]
    public enum epsrTypeCategory
    {

        
        PSR_TYPECAT_UNKNOWN = 0,

        
        PSR_TYPECAT_EDT = 1,

        
        PSR_TYPECAT_DDT_STRUCT = 2,

        
        PSR_TYPECAT_DDT_ARRAY = 3,

        
        PSR_TYPECAT_IODDT = 4,

        
        PSR_TYPECAT_EFB = 5,

        
        PSR_TYPECAT_DFB = 6,

        
        PSR_TYPECAT_ANONYMOUS_ARRAY = 7,

        
        PSR_TYPECAT_ANY_ARRAY = 8,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0004
    {

        PSR_TYPECAT_UNKNOWN = 0,

        PSR_TYPECAT_EDT = 1,

        PSR_TYPECAT_DDT_STRUCT = 2,

        PSR_TYPECAT_DDT_ARRAY = 3,

        PSR_TYPECAT_IODDT = 4,

        PSR_TYPECAT_EFB = 5,

        PSR_TYPECAT_DFB = 6,

        PSR_TYPECAT_ANONYMOUS_ARRAY = 7,

        PSR_TYPECAT_ANY_ARRAY = 8,
    }

    
    /// <summary>
    /// The same type names appear in epsrIECType under other numbers: INT is 1 here but 3 there,
    /// and REAL is 6 here but 1 there. Converting between the two must therefore go by member name,
    /// because a numeric cast turns PSR_TYPECODE_INT into PSR_IECTYPE_REAL.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A726FC61-068F-11D6-A371-000629A2F326")]
    public enum epsrTypeCode
    {

        
        PSR_TYPECODE_UNKNOWN = 0,

        
        PSR_TYPECODE_INT = 1,

        
        PSR_TYPECODE_DINT = 2,

        
        PSR_TYPECODE_BOOL = 3,

        
        PSR_TYPECODE_UINT = 4,

        
        PSR_TYPECODE_UDINT = 5,

        
        PSR_TYPECODE_REAL = 6,

        
        PSR_TYPECODE_TIME = 7,

        
        PSR_TYPECODE_DATE = 8,

        
        PSR_TYPECODE_BYTE = 9,

        
        PSR_TYPECODE_DT = 10,

        
        PSR_TYPECODE_DWORD = 11,

        
        PSR_TYPECODE_EBOOL = 12,

        
        PSR_TYPECODE_STRING = 13,

        
        PSR_TYPECODE_WSTRING = 14,

        
        PSR_TYPECODE_TOD = 15,

        
        PSR_TYPECODE_WORD = 16,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0005
    {

        PSR_TYPECODE_UNKNOWN = 0,

        PSR_TYPECODE_INT = 1,

        PSR_TYPECODE_DINT = 2,

        PSR_TYPECODE_BOOL = 3,

        PSR_TYPECODE_UINT = 4,

        PSR_TYPECODE_UDINT = 5,

        PSR_TYPECODE_REAL = 6,

        PSR_TYPECODE_TIME = 7,

        PSR_TYPECODE_DATE = 8,

        PSR_TYPECODE_BYTE = 9,

        PSR_TYPECODE_DT = 10,

        PSR_TYPECODE_DWORD = 11,

        PSR_TYPECODE_EBOOL = 12,

        PSR_TYPECODE_STRING = 13,

        PSR_TYPECODE_WSTRING = 14,

        PSR_TYPECODE_TOD = 15,

        PSR_TYPECODE_WORD = 16,
    }

    
    /// <summary>
    /// Most names shared with epsrTypeCode carry different numbers here, such as BOOL at 9 against
    /// 3 there. Only UNKNOWN (0) and DINT (2) match, so a numeric cast between the two types is
    /// correct just for those two.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("41A3FA90-A202-11D5-A2F1-000629A2F326")]
    public enum epsrIECType
    {

        
        PSR_IECTYPE_UNKNOWN = 0,

        
        PSR_IECTYPE_REAL = 1,

        
        PSR_IECTYPE_DINT = 2,

        
        PSR_IECTYPE_INT = 3,

        
        PSR_IECTYPE_UDINT = 4,

        
        PSR_IECTYPE_UINT = 5,

        
        PSR_IECTYPE_DWORD = 6,

        
        PSR_IECTYPE_WORD = 7,

        
        PSR_IECTYPE_BYTE = 8,

        
        PSR_IECTYPE_BOOL = 9,

        
        PSR_IECTYPE_EBOOL = 10,

        
        PSR_IECTYPE_STRING = 11,

        
        PSR_IECTYPE_WSTRING = 12,

        
        PSR_IECTYPE_TIME = 13,

        
        PSR_IECTYPE_DATE = 14,

        
        PSR_IECTYPE_TIME_OF_DAY = 15,

        
        PSR_IECTYPE_DATE_AND_TIME = 16,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0006
    {

        PSR_IECTYPE_UNKNOWN = 0,

        PSR_IECTYPE_REAL = 1,

        PSR_IECTYPE_DINT = 2,

        PSR_IECTYPE_INT = 3,

        PSR_IECTYPE_UDINT = 4,

        PSR_IECTYPE_UINT = 5,

        PSR_IECTYPE_DWORD = 6,

        PSR_IECTYPE_WORD = 7,

        PSR_IECTYPE_BYTE = 8,

        PSR_IECTYPE_BOOL = 9,

        PSR_IECTYPE_EBOOL = 10,

        PSR_IECTYPE_STRING = 11,

        PSR_IECTYPE_WSTRING = 12,

        PSR_IECTYPE_TIME = 13,

        PSR_IECTYPE_DATE = 14,

        PSR_IECTYPE_TIME_OF_DAY = 15,

        PSR_IECTYPE_DATE_AND_TIME = 16,
    }

    
    /// <summary>
    /// Values are sparse identifiers (1–7, 33, 81, 84–85, 113, 130–131, 144–146, 256–258, 1025,
    /// 1027, 1038), not bits: PSR_VAR_ATT_VARIABLENAME | PSR_VAR_ATT_VARIABLECOMMENT gives 3, which
    /// is PSR_VAR_ATT_TOPOLOGICALADDRESS. No member is 0, so the default value matches none, and an
    /// int that falls in a gap, such as 8, casts without error yet is undefined.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5AE84C81-0031-11D6-A367-000629A2F326")]
    public enum epsrPublicVariableAttributs
    {

        
        PSR_VAR_ATT_VARIABLENAME = 1,

        
        PSR_VAR_ATT_VARIABLECOMMENT = 2,

        
        PSR_VAR_ATT_TOPOLOGICALADDRESS = 3,

        
        PSR_VAR_ATT_VARIABLENATURE = 4,

        
        PSR_VAR_ATT_VARIABLEIDENTIFICATOR = 5,

        
        PSR_VAR_ATT_VARIABLERANK = 6,

        
        PSR_VAR_ATT_VARIABLEOMC = 7,

        
        PSR_VAR_ATT_ALIASOF = 33,

        
        PSR_VAR_ATT_INITIALVALUE = 81,

        
        PSR_VAR_ATT_SAVE = 84,

        
        PSR_VAR_ATT_ISCONSTANT = 85,

        
        PSR_VAR_ATT_CUSTOMERSTRING = 113,

        
        PSR_VAR_ATT_REQUESTACCESSRIGHT = 130,

        
        PSR_VAR_ATT_PROGRAMACCESSRIGHT = 131,

        
        PSR_VAR_ATT_ENETVARIABLE = 144,

        
        PSR_VAR_ATT_ENETGROUP = 145,

        
        PSR_VAR_ATT_ENETDATAID = 146,

        
        PSR_VAR_ATT_ISTRANSECVARIABLE = 256,

        
        PSR_VAR_ATT_ISVARIABLEWITHFREENAME = 257,

        
        PSR_VAR_ATT_ISMACROSTEPVARIABLE = 258,

        
        PSR_VAR_ATT_TYPENAME = 1025,

        
        PSR_VAR_ATT_TYPECATEGORY = 1027,

        
        PSR_VAR_ATT_TYPECODE = 1038,
    }

    
    /// <summary>
    /// Twin of epsrPublicVariableAttributs with the same sparse numbers and the same absence of a 0
    /// member.
    /// </summary>
    public enum __MIDL___MIDL_itf_PServer_0218_0007
    {

        PSR_VAR_ATT_VARIABLENAME = 1,

        PSR_VAR_ATT_VARIABLECOMMENT = 2,

        PSR_VAR_ATT_TOPOLOGICALADDRESS = 3,

        PSR_VAR_ATT_VARIABLENATURE = 4,

        PSR_VAR_ATT_VARIABLEIDENTIFICATOR = 5,

        PSR_VAR_ATT_VARIABLERANK = 6,

        PSR_VAR_ATT_VARIABLEOMC = 7,

        PSR_VAR_ATT_ALIASOF = 33,

        PSR_VAR_ATT_INITIALVALUE = 81,

        PSR_VAR_ATT_SAVE = 84,

        PSR_VAR_ATT_ISCONSTANT = 85,

        PSR_VAR_ATT_CUSTOMERSTRING = 113,

        PSR_VAR_ATT_REQUESTACCESSRIGHT = 130,

        PSR_VAR_ATT_PROGRAMACCESSRIGHT = 131,

        PSR_VAR_ATT_ENETVARIABLE = 144,

        PSR_VAR_ATT_ENETGROUP = 145,

        PSR_VAR_ATT_ENETDATAID = 146,

        PSR_VAR_ATT_ISTRANSECVARIABLE = 256,

        PSR_VAR_ATT_ISVARIABLEWITHFREENAME = 257,

        PSR_VAR_ATT_ISMACROSTEPVARIABLE = 258,

        PSR_VAR_ATT_TYPENAME = 1025,

        PSR_VAR_ATT_TYPECATEGORY = 1027,

        PSR_VAR_ATT_TYPECODE = 1038,
    }

    
    /// <summary>
    /// The only untagged enum in this file with no GUID-tagged counterpart; its values are codes 0
    /// to 9, and PSR_VARNATURE_UNKNOWN is the default.
    /// </summary>
    public enum __MIDL___MIDL_itf_PServer_0218_0008
    {

        PSR_VARNATURE_UNKNOWN = 0,

        PSR_VARNATURE_PUBLIC = 1,

        PSR_VARNATURE_PRIVATE = 2,

        PSR_VARNATURE_INPUT = 3,

        PSR_VARNATURE_OUTPUT = 4,

        PSR_VARNATURE_INPUT_OUTPUT = 5,

        PSR_VARNATURE_DECLARED = 6,

        PSR_VARNATURE_ALIAS = 7,

        PSR_VARNATURE_SUB_VAR_DDT = 8,

        PSR_VARNATURE_SUB_VAR_IODDT = 9,
    }

    
    /// <summary>
    /// These are codes, not flags: PSR_USAGE_READ_WRITE has its own value 8, while PSR_USAGE_READ |
    /// PSR_USAGE_WRITE gives 3, which is PSR_USAGE_LABELREF. A combined read and write must use the
    /// dedicated member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4113A581-6712-11D6-A3DB-000629A2F326")]
    public enum epsrUsage
    {

        
        PSR_USAGE_UNKNOWN = 0,

        
        PSR_USAGE_READ = 1,

        
        PSR_USAGE_WRITE = 2,

        
        PSR_USAGE_LABELREF = 3,

        
        PSR_USAGE_CALL = 4,

        
        PSR_USAGE_ANIM = 5,

        
        PSR_USAGE_AT = 6,

        
        PSR_USAGE_DECLARATION = 7,

        
        PSR_USAGE_READ_WRITE = 8,

        
        PSR_USAGE_INIT = 9,

        
        PSR_USAGE_ADDRESS = 10,

        
        PSR_USAGE_LABELDEF = 11,

        
        PSR_USAGE_OVERLOADED_ATTRIBUTE = 12,

        
        PSR_USAGE_UNDEF = 13,

        
        PSR_USAGE_INTERMEDIATEREF = 14,

        
        PSR_USAGE_PARAM_ASSIGN = 15,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0009
    {

        PSR_USAGE_UNKNOWN = 0,

        PSR_USAGE_READ = 1,

        PSR_USAGE_WRITE = 2,

        PSR_USAGE_LABELREF = 3,

        PSR_USAGE_CALL = 4,

        PSR_USAGE_ANIM = 5,

        PSR_USAGE_AT = 6,

        PSR_USAGE_DECLARATION = 7,

        PSR_USAGE_READ_WRITE = 8,

        PSR_USAGE_INIT = 9,

        PSR_USAGE_ADDRESS = 10,

        PSR_USAGE_LABELDEF = 11,

        PSR_USAGE_OVERLOADED_ATTRIBUTE = 12,

        PSR_USAGE_UNDEF = 13,

        PSR_USAGE_INTERMEDIATEREF = 14,

        PSR_USAGE_PARAM_ASSIGN = 15,
    }

    
    /// <summary>
    /// Numbered independently of epsrTypeCategory: PSR_OBJECTTYPE_DFB is 1 where PSR_TYPECAT_DFB is
    /// 6, so the two types map only by name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7BFFA0E0-674F-11D6-A3DB-000629A2F326")]
    public enum epsrObjectType
    {

        
        PSR_OBJECTTYPE_UNKNOWN = 0,

        
        PSR_OBJECTTYPE_DFB = 1,

        
        PSR_OBJECTTYPE_DDT = 2,

        
        PSR_OBJECTTYPE_VARIABLE = 3,

        
        PSR_OBJECTTYPE_IOEVENT = 4,

        
        PSR_OBJECTTYPE_TIMER_EVENT = 5,

        
        PSR_OBJECTTYPE_TASK = 6,

        
        PSR_OBJECTTYPE_SECTION = 7,

        
        PSR_OBJECTTYPE_SR = 8,

        
        PSR_OBJECTTYPE_NETWORK = 9,

        
        PSR_OBJECTTYPE_FCT_MODULE = 10,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0010
    {

        PSR_OBJECTTYPE_UNKNOWN = 0,

        PSR_OBJECTTYPE_DFB = 1,

        PSR_OBJECTTYPE_DDT = 2,

        PSR_OBJECTTYPE_VARIABLE = 3,

        PSR_OBJECTTYPE_IOEVENT = 4,

        PSR_OBJECTTYPE_TIMER_EVENT = 5,

        PSR_OBJECTTYPE_TASK = 6,

        PSR_OBJECTTYPE_SECTION = 7,

        PSR_OBJECTTYPE_SR = 8,

        PSR_OBJECTTYPE_NETWORK = 9,

        PSR_OBJECTTYPE_FCT_MODULE = 10,
    }

    
    /// <summary>
    /// Five exclusive codes with PSR_ACCESS_RIGHT_UNKNOWN at 0. PSR_ACCESS_RIGHT_READ_WRITE is 3,
    /// not READ_ONLY | WRITE_ONLY, which would be 6 and match no member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7EEBA840-8A62-11D6-A40F-000629A2F326")]
    public enum epsrAccessRight
    {

        
        PSR_ACCESS_RIGHT_UNKNOWN = 0,

        
        PSR_ACCESS_RIGHT_NO_ACCESS = 1,

        
        PSR_ACCESS_RIGHT_READ_ONLY = 2,

        
        PSR_ACCESS_RIGHT_READ_WRITE = 3,

        
        PSR_ACCESS_RIGHT_WRITE_ONLY = 4,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0011
    {

        PSR_ACCESS_RIGHT_UNKNOWN = 0,

        PSR_ACCESS_RIGHT_NO_ACCESS = 1,

        PSR_ACCESS_RIGHT_READ_ONLY = 2,

        PSR_ACCESS_RIGHT_READ_WRITE = 3,

        PSR_ACCESS_RIGHT_WRITE_ONLY = 4,
    }

    
    /// <summary>
    /// Uses 1 to 3 for the same three level names as epsrSectionProtection but also defines 0 as
    /// unknown. A cast from this type to epsrSectionProtection keeps the level, but carries 0 over
    /// as an undefined value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("60DEBD91-CECA-11D6-A46E-000629A2F326")]
    public enum epsrDfbProtection
    {

        
        PSR_DFB_PROTECTION_UNKNOWN = 0,

        
        PSR_DFB_PROTECTION_NONE = 1,

        
        PSR_DFB_PROTECTION_READ_ONLY = 2,

        
        PSR_DFB_PROTECTION_NO_READ_WRITE = 3,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0012
    {

        PSR_DFB_PROTECTION_UNKNOWN = 0,

        PSR_DFB_PROTECTION_NONE = 1,

        PSR_DFB_PROTECTION_READ_ONLY = 2,

        PSR_DFB_PROTECTION_NO_READ_WRITE = 3,
    }

    
    [System.Runtime.InteropServices.GuidAttribute("1E627A29-6703-4B1F-ACDD-C97A15DF048A")]
    public enum epsrTypeSpecificInfo
    {

        
        PSR_TYPESPECIFICINFO_FB = 0,

        
        PSR_TYPESPECIFICINFO_SFCSTEP = 1,

        
        PSR_TYPESPECIFICINFO_SFCTRANSITION = 2,

        
        PSR_TYPESPECIFICINFO_SYSTEM = 3,

        
        PSR_TYPESPECIFICINFO_PATH = 4,

        
        PSR_TYPESPECIFICINFO_DEBUG = 5,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0013
    {

        PSR_TYPESPECIFICINFO_FB = 0,

        PSR_TYPESPECIFICINFO_SFCSTEP = 1,

        PSR_TYPESPECIFICINFO_SFCTRANSITION = 2,

        PSR_TYPESPECIFICINFO_SYSTEM = 3,

        PSR_TYPESPECIFICINFO_PATH = 4,

        PSR_TYPESPECIFICINFO_DEBUG = 5,
    }

    
    /// <summary>
    /// No member is 0, so default(epsrSectionProtection) is undefined rather than
    /// PSR_SECTION_PROTECTION_NONE, which is 1.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C72FE5D9-8E4B-47F5-8AAE-44C4CE54CAF1")]
    public enum epsrSectionProtection
    {

        
        PSR_SECTION_PROTECTION_NONE = 1,

        
        PSR_SECTION_PROTECTION_READ_ONLY = 2,

        
        PSR_SECTION_PROTECTION_NO_READ_WRITE = 3,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0218_0014
    {

        PSR_SECTION_PROTECTION_NONE = 1,

        PSR_SECTION_PROTECTION_READ_ONLY = 2,

        PSR_SECTION_PROTECTION_NO_READ_WRITE = 3,
    }

    
    /// <summary>
    /// Two codes; PSR_PERIODIC at 0 is the default.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FFA-CCE7-11D4-A254-0006290515BB")]
    public enum epsrPeriodicity
    {

        
        PSR_PERIODIC = 0,

        
        PSR_CYCLIC = 1,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0251_0001
    {

        PSR_PERIODIC = 0,

        PSR_CYCLIC = 1,
    }

    
    /// <summary>
    /// Values run from 3 to 8 with nothing below, so the default 0 names no task. Subtracting 3
    /// gives a zero-based position, e.g. PSR_AUX2_TASK (7) becomes 4.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FFB-CCE7-11D4-A254-0006290515BB")]
    public enum epsrTaskType
    {

        
        PSR_FAST_TASK = 3,

        
        PSR_MAST_TASK = 4,

        
        PSR_AUX0_TASK = 5,

        
        PSR_AUX1_TASK = 6,

        
        PSR_AUX2_TASK = 7,

        
        PSR_AUX3_TASK = 8,
    }

    
    public enum __MIDL___MIDL_itf_PServer_0251_0002
    {

        PSR_FAST_TASK = 3,

        PSR_MAST_TASK = 4,

        PSR_AUX0_TASK = 5,

        PSR_AUX1_TASK = 6,

        PSR_AUX2_TASK = 7,

        PSR_AUX3_TASK = 8,
    }

    
    /// <summary>
    /// Three exclusive filter modes; PSR_NETWORK_NOFILTER at 0 is the default.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D895AAE1-0BF6-11D6-895A-00062926BB4F")]
    public enum epsrNetworkFilter
    {

        
        PSR_NETWORK_NOFILTER = 0,

        
        PSR_NETWORK_DETACHFILTER = 1,

        
        PSR_NETWORK_ATTACHFILTER = 2,
    }

    
    /// <summary>
    /// Untagged twin of epsrNetworkFilter; a cast in either direction keeps the number.
    /// </summary>
    public enum __MIDL___MIDL_itf_PServer_0318_0001
    {

        PSR_NETWORK_NOFILTER = 0,

        PSR_NETWORK_DETACHFILTER = 1,

        PSR_NETWORK_ATTACHFILTER = 2,
    }
}
