/*
 * Declares .NET wrappers for COM classes. Each class is marked ComImport with a class GUID, so
 * constructing one makes the runtime create the registered COM object with that id. Every extern
 * member is forwarded to that object and none runs managed code. The classes hold no state of
 * their own; results come back through return values and out parameters, marshaled as VARIANTs
 * (object) or BSTRs (string). One class also publishes COM events, and handlers added on the .NET
 * side are connected to the COM object's source interface.
 */
namespace UnityProServer
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System;
    
    
    /// <summary>
    /// With ComImport and this GUID, `new NetworkClass()` creates the COM object registered under
    /// the GUID. ClassInterfaceType.None means the class exposes no interface of its own and only
    /// the interfaces it lists are used. FCanCreate marks the type as creatable from its type
    /// library.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("096A0961-6EFD-11D5-88FC-00062926BB4F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [DefaultMemberAttribute("Name")]
    public class NetworkClass : INetwork, Network {
        
        /// <summary>
        /// All five results come back as boxed VARIANT values in out parameters, so a caller has to
        /// check the runtime type of each object before casting it.
        /// </summary>
        [DispId(4)]
        public virtual extern void GetNetworkInfo([MarshalAs(UnmanagedType.Struct)] out object NetworkName, [MarshalAs(UnmanagedType.Struct)] out object NetworkFamily, [MarshalAs(UnmanagedType.Struct)] out object NetworkComment, [MarshalAs(UnmanagedType.Struct)] out object bIsAttached, [MarshalAs(UnmanagedType.Struct)] out object AdressPath);
        
        [DispId(6)]
        public virtual extern void Delete();
        
        [DispId(7)]
        public virtual extern void DisplayEditor();
        
        [DispId(8)]
        public virtual extern void CloseEditor();
        
        /// <summary>
        /// ExportOption defaults to 0, so a C# call such as Export(path) passes 0 for the option.
        /// </summary>
        [DispId(10)]
        public virtual extern void Export([In()] [MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In()] int ExportOption = 0);
        
        [DispId(12)]
        public virtual extern void SetStationNumber([In()] int StationNumber);
        
        /// <summary>
        /// SetStationNumber takes a plain int, but this getter returns the number boxed in an
        /// object, so a round trip has to unbox the value.
        /// </summary>
        [DispId(13)]
        public virtual extern void GetStationNumber([MarshalAs(UnmanagedType.Struct)] out object StationNumber);
        
        [DispId(14)]
        public virtual extern void SetGlobalData([In()] [MarshalAs(UnmanagedType.BStr)] string GroupAddress, [In()] [MarshalAs(UnmanagedType.BStr)] string GroupName);
        
        [DispId(15)]
        public virtual extern void GetGlobalData([MarshalAs(UnmanagedType.Struct)] out object GroupAddress, [MarshalAs(UnmanagedType.Struct)] out object GroupName);
        
        /// <summary>
        /// The eight values are positional, and GetServiceMessaging hands them back in the same
        /// order. Keeping both parameter lists aligned lets a caller read the settings, change one,
        /// and write all eight back.
        /// </summary>
        [DispId(16)]
        public virtual extern void SetServiceMessaging([In()] int IPAddressConf, [In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress, [In()] [MarshalAs(UnmanagedType.BStr)] string SubNetwork, [In()] [MarshalAs(UnmanagedType.BStr)] string GatewayAddress, [In()] int lXWayProfile, [In()] int Network, [In()] int Station, [In()] int EthernetConf);
        
        [DispId(17)]
        public virtual extern void GetServiceMessaging([MarshalAs(UnmanagedType.Struct)] out object IPAddressConf, [MarshalAs(UnmanagedType.Struct)] out object IPAddress, [MarshalAs(UnmanagedType.Struct)] out object SubNetwork, [MarshalAs(UnmanagedType.Struct)] out object GatewayAddress, [MarshalAs(UnmanagedType.Struct)] out object XWayProfile, [MarshalAs(UnmanagedType.Struct)] out object Network, [MarshalAs(UnmanagedType.Struct)] out object Station, [MarshalAs(UnmanagedType.Struct)] out object EthernetConf);
        
        /// <summary>
        /// The string has no In attribute, but strings are marshaled inward as a BSTR by default,
        /// so the COM side receives a copy and does not return changes.
        /// </summary>
        [DispId(19)]
        public virtual extern void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [DispId(20)]
        public virtual extern void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [DispId(21)]
        public virtual extern void BreakNetlink();
    }

    /// <summary>
    /// This class has no Name member, and DefaultMember points at DisplayEditor.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("5FBA2354-37FE-11D5-88E8-00062926BB4F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    [DefaultMemberAttribute("DisplayEditor")]
    public class OutputWindowClass : IOutputWindow, OutputWindow {
        
        [DispId(0)]
        public virtual extern void DisplayEditor();
        
        [DispId(1)]
        public virtual extern void CloseEditor();
        
        /// <summary>
        /// The result is a VARIANT returned as object, and Tab selects which content is read. A
        /// caller must check what the object holds before treating it as a string.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetContentsAsString([In()] [MarshalAs(UnmanagedType.BStr)] string Tab);
        
        [DispId(3)]
        public virtual extern void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [DispId(4)]
        public virtual extern void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }

    /// <summary>
    /// The ComSourceInterfaces string lists the names of the event interfaces, ending in a double
    /// null. That tells the runtime which source interface the events below are wired to. FHidden
    /// keeps the class out of type-library browsers.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C48B8102-FE7A-11D3-A1D0-000629A2F326")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("UnityProServer.IPSRApplicationRefEvents\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class PSRApplicationRefClass : IPSRApplicationRef, PSRApplicationRef, IPSRApplicationRefEvents_Event {
        
        /// <summary>
        /// Members of this class carry no DispId, so calls go through the layout of the
        /// IPSRApplicationRef interface that the class implements. The returned Application is a
        /// wrapper around a COM interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Application GetApp();
        
        public virtual extern void AddExternalClientConnected();
        
        public virtual extern void ExternalViewDead();
        
        public virtual extern void ReleaseMapOfDeleteObject();
        
        /// <summary>
        /// FRestricted marks this method as one that scripting clients reading the type library
        /// should not see or call.
        /// </summary>
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Application GetInternalApp([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassWord);

        /// <summary>
        /// Adding a handler to any of these events connects a sink to the COM object's event
        /// source, and the handler runs when the COM side raises that event. Handlers should be
        /// removed once they are no longer needed so the connection can be released.
        /// </summary>
        public virtual extern event IPSRApplicationRefEvents_NoMoreClientsEventHandler NoMoreClients;
        public virtual extern event IPSRApplicationRefEvents_ShowHMIEventHandler ShowHMI;
        public virtual extern event IPSRApplicationRefEvents_CloseProjectEventHandler CloseProject;
        public virtual extern event IPSRApplicationRefEvents_SetDisplayPositionEventHandler SetDisplayPosition;
        public virtual extern event IPSRApplicationRefEvents_GetDisplayPositionEventHandler GetDisplayPosition;
        public virtual extern event IPSRApplicationRefEvents_BuildEventHandler Build;
        public virtual extern event IPSRApplicationRefEvents_ReBuildAllEventHandler ReBuildAll;
        public virtual extern event IPSRApplicationRefEvents_AnalyzeEventHandler Analyze;
        public virtual extern event IPSRApplicationRefEvents_CloseEditorEventHandler CloseEditor;
        public virtual extern event IPSRApplicationRefEvents_DisplayEditorEventHandler DisplayEditor;
        public virtual extern event IPSRApplicationRefEvents_GetOutpuSheetContentsAsStringEventHandler GetOutpuSheetContentsAsString;
        public virtual extern event IPSRApplicationRefEvents_ShowHMIForMultiWriterEventHandler ShowHMIForMultiWriter;
    }

    /// <summary>
    /// Only the two module-wide calls are declared here; attaching or detaching one section is done
    /// through SectionClass.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D45C9651-540A-11D5-88F4-00062926BB4F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ProgFctModuleClass : IProgFctModule, ProgFctModule {
        
        /// <summary>
        /// IProgFctModule interface methods implementation
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetListOfSectionsAttached();
        
        /// <summary>
        /// This call empties the module in one step. SectionClass.DetachSectionToFctModule removes
        /// only a single section.
        /// </summary>
        [DispId(2)]
        public virtual extern void DetachAllSections();
    }

    [ComImportAttribute()]
    [GuidAttribute("06BEE8ED-42B8-11D4-A1E9-000629A2F326")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class ProjectClass : IProject2, Project {
        /// <summary>
        /// Each getter hands back a COM interface wrapped for .NET, and InternalCall routes the
        /// call to the runtime rather than to a managed body.
        /// </summary>
        [DispId(2)]
        public virtual extern UnityProServer.Program Program { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3)]
        public virtual extern UnityProServer.Ddts Ddts { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(4)]
        public virtual extern UnityProServer.Variables Variables { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(5)]
        public virtual extern UnityProServer.Configuration Configuration { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        
        /// <summary>
        /// The string is the return value, and the four numeric parts come back as out ints.
        /// PutVersion takes the same four ints in the same order.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVersion(out int plVersionAutoIncrementset, out int plBuildVersion, out int plMajorVersion, out int plMinorVersion);
        
        [DispId(21)]
        public virtual extern void PutVersion([In()] int lVersionAutoIncrementset, [In()] int lBuildVersion, [In()] int lMajorVersion, [In()] int lMinorVersion);
        
        [DispId(22)]
        public virtual extern void Build();
        
        [DispId(23)]
        public virtual extern void BuildAll();
        
        [DispId(24)]
        public virtual extern void Analyze();
        
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ListDeletedById([In()] [MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In()] [MarshalAs(UnmanagedType.Struct)] object SignatureEnd, [In()] [MarshalAs(UnmanagedType.Struct)] object Filter);
        
        /// <summary>
        /// The result comes back as a 16-bit integer, not a bool.
        /// </summary>
        [DispId(26)]
        public virtual extern short IsModified();
        
        [DispId(27)]
        public virtual extern void TransferAllPCtoPLC();
        
        [DispId(28)]
        public virtual extern void Save();
        
        [DispId(29)]
        public virtual extern void SaveAs([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(30)]
        public virtual extern void Search([In()] [MarshalAs(UnmanagedType.Struct)] object Type, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] out object pSearchResult, [MarshalAs(UnmanagedType.Struct)] out object pTypesFound);
        
        /// <summary>
        /// ExportOption is marked Optional but has no default value. When it is omitted, C# passes
        /// default(int), which is 0.
        /// </summary>
        [DispId(33)]
        public virtual extern void Export([In()] [MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [Optional()] [In()] int ExportOption);
        
        /// <summary>
        /// This getter and set_PrivateInfo share DispId 35 because they form one indexed COM
        /// property keyed by FileName. C# cannot declare such a property, so it appears as two
        /// SpecialName accessor methods.
        /// </summary>
        [SpecialName()]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PrivateInfo([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [SpecialName()]
        [DispId(35)]
        public virtual extern void set_PrivateInfo([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// The out parameter is still required in a C# call even though it is marked Optional with
        /// a default of 0. The caller must supply a variable to receive the parameters array that
        /// was used.
        /// </summary>
        [DispId(36)]
        public virtual extern void SaveDataFromPLC([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.Struct)] object varSaveParametersArray, [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] out object pvarSaveParametersArrayUsed);
        
        [DispId(37)]
        public virtual extern void RestoreDataToPLC([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// Implementing three interfaces lets one COM object be cast to ISection2, Section or
    /// ISFCSection without another creation call.
    /// </summary>
    [GuidAttribute("FAC25E00-1246-11D5-A24A-0006296240B1")]
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Name")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class SectionClass : ISection2, Section, ISFCSection {
        
        [DispId(4)]
        public virtual extern void Delete();
        
        [DispId(5)]
        public virtual extern void DisplayEditor();
        
        [DispId(6)]
        public virtual extern void CloseEditor();
        
        [DispId(8)]
        public virtual extern void Export([In()] [MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In()] int ExportOption = 0);
        
        /// <summary>
        /// NewTask is required. If NewBrother is omitted, C# passes Type.Missing, which is
        /// marshaled as an absent VARIANT. If lAfter is omitted, 0 is passed.
        /// </summary>
        [DispId(9)]
        public virtual extern void MoveToTask([In()] [MarshalAs(UnmanagedType.Struct)] object NewTask, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object NewBrother, [Optional()] [In()] int lAfter);
        
        /// <summary>
        /// This attaches the section to the function module whose id is given. ProgFctModuleClass
        /// can then list the section among those attached.
        /// </summary>
        [DispId(10)]
        public virtual extern void AttachSectionToFctModule([In()] int IdOfFctModule);
        
        /// <summary>
        /// This takes no module id, so it acts only on this section's current attachment.
        /// </summary>
        [DispId(11)]
        public virtual extern void DetachSectionToFctModule();
        
        [DispId(12)]
        public virtual extern void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [DispId(13)]
        public virtual extern void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        /// <summary>
        /// Three values come back, the third being a lock state. SetActivationCondition takes only
        /// the variable name and logic, so the lock state is read but not written here.
        /// </summary>
        [DispId(14)]
        public virtual extern void GetActivationCondition([MarshalAs(UnmanagedType.BStr)] out string pbsVarName, out int pusLogic, out int pusLockSate);
        
        [DispId(15)]
        public virtual extern void SetActivationCondition([In()] [MarshalAs(UnmanagedType.BStr)] string bsVarName, [In()] int usLogic);
        
        /// <summary>
        /// ISFCSection
        /// </summary>
        public virtual extern int GetStepIdFromVariableName([In()] [MarshalAs(UnmanagedType.BStr)] string stepName);
        
        /// <summary>
        /// This passes the wanted step data in as a VARIANT. The checked step data and a set of
        /// error strings come back as two separate out VARIANTs, and a caller should inspect both.
        /// </summary>
        public virtual extern void AnalyzeSFCStepIDs([In()] [MarshalAs(UnmanagedType.Struct)] object varPEOStepsWish, [MarshalAs(UnmanagedType.Struct)] out object pvarPEOStepsChecked, [MarshalAs(UnmanagedType.Struct)] out object pvarSourceErrListStrings);
    }
}
