/*
 * Declares managed views of dual COM interfaces whose implementations live in an external
 * automation server: project-wide operations, an extended project view that adds four sub-object
 * properties, section objects, a section collection and two smaller section-related interfaces.
 * Every method is an InternalCall stub, so no managed code runs; the runtime-callable wrapper
 * forwards each call to the native object by vtable slot, and late-bound callers reach the same
 * members by DispId. A caller gets a COM object elsewhere and casts it to one of these interfaces,
 * which makes the runtime call QueryInterface with that interface's Guid. Failing HRESULTs come
 * back as exceptions, and the interop marshaler converts every VARIANT and BSTR. No state is kept
 * on the managed side.
 */
namespace UnityProServer {
    /// <summary>
    /// The Guid is the interface ID passed to QueryInterface when a COM object is cast to IProject.
    /// The CLR builds the vtable from the members in declaration order, after the three IUnknown
    /// and four IDispatch slots, so GetVersion is slot 7, PutVersion slot 8 and so on. Inserting,
    /// removing or reordering a member shifts every later slot and sends calls to the wrong native
    /// method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("06BEE8EC-42B8-11D4-A1E9-000629A2F326")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IProject {
        /// <summary>
        /// The managed return value is the [out, retval] BSTR, converted to a string. The four
        /// Int32 values come back through pointers. With no PreserveSig, a failing HRESULT throws
        /// before any of the out values can be used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetVersion(out System.Int32 plVersionAutoIncrementset, out System.Int32 plBuildVersion, out System.Int32 plMajorVersion, out System.Int32 plMinorVersion);

        /// <summary>
        /// Takes the same four integers in the same order that GetVersion returns them. No
        /// single-field setter exists, so changing one number means passing back the other three as
        /// read from GetVersion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void PutVersion([System.Runtime.InteropServices.InAttribute()] System.Int32 lVersionAutoIncrementset, [System.Runtime.InteropServices.InAttribute()] System.Int32 lBuildVersion, [System.Runtime.InteropServices.InAttribute()] System.Int32 lMajorVersion, [System.Runtime.InteropServices.InAttribute()] System.Int32 lMinorVersion);

        /// <summary>
        /// Takes no arguments and returns nothing; success or failure is known only from whether
        /// the HRESULT raises an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Build();

        /// <summary>
        /// Same shape as Build, at the next DispId; like Build, it gives no result beyond the
        /// HRESULT check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void BuildAll();

        /// <summary>
        /// Parameterless like Build; any problem it finds is reported only as an exception from a
        /// failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void Analyze();

        /// <summary>
        /// All three arguments and the result cross as VARIANTs (UnmanagedType.Struct on object),
        /// so the signature does not fix their content type. A C# null passed here marshals as
        /// VT_EMPTY. If the server returns a SAFEARRAY, it arrives as a managed array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ListDeletedById([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureBegin, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureEnd, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Filter);

        /// <summary>
        /// The result is a raw 16-bit integer, not marshaled to bool, so callers get the numeric
        /// value the server returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        System.Int16 IsModified();

        /// <summary>
        /// No arguments and no return value; the only feedback is an exception if the HRESULT
        /// signals failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void TransferAllPCtoPLC();

        /// <summary>
        /// Writes to whatever location the server already holds; SaveAs is the overload that takes
        /// a target name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void Save();

        /// <summary>
        /// The path is marshaled as a BSTR; a null string becomes a null BSTR, not an empty one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void SaveAs([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);

        /// <summary>
        /// Type is sent as a VARIANT and Name as a BSTR. Both results are out VARIANTs, unwrapped
        /// into objects whose runtime type depends on what the server stores in them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void Search([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSearchResult, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pTypesFound);

        /// <summary>
        /// ExportOption carries Optional without a default value, so a C# caller that leaves it out
        /// passes default(int), which is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void Export([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToExport, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] System.Int32 ExportOption);

        /// <summary>
        /// SpecialName and DispId 35, shared with set_PrivateInfo, make this pair the get and put
        /// accessors of one property indexed by FileName. Dispatch callers tell the two apart by
        /// the property-get or property-put invoke flag. C# cannot declare a named property with
        /// parameters, so it calls these as plain methods. The getter is declared before the
        /// setter, and that order fixes their slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PrivateInfo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);

        /// <summary>
        /// Follows the COM property-put convention of passing the new value last: FileName picks
        /// the entry and pVal is what gets stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void set_PrivateInfo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String pVal);

        /// <summary>
        /// The save parameters go in as one VARIANT, and the parameters the server actually used
        /// come back in another. The out value arrives as an object whose shape is set by the
        /// server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SaveDataFromPLC([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varSaveParametersArray, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvarSaveParametersArrayUsed);

        /// <summary>
        /// Takes only a file name as a BSTR; unlike SaveDataFromPLC, it has no parameter array and
        /// no out value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void RestoreDataToPLC([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);
    }

    /// <summary>
    /// Deriving from IProject adds no slots, because the CLR builds a ComImport interface's vtable
    /// only from its own declarations. That is why every IProject member is declared again here.
    /// The four properties come first: getters at slots 7 to 10, then GetVersion at 11, PutVersion
    /// at 12 and so on. The DispIds match IProject's, so late binding through either interface
    /// reaches the same dispatch members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EFEBB186-AEAE-4E74-BEDC-51F40DAA26B4")]
    public interface IProject2 : IProject {
        /// <summary>
        /// Read-only property whose getter takes slot 7. The interface pointer it returns is
        /// wrapped in a runtime-callable wrapper typed as Program.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        UnityProServer.Program Program { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Getter at slot 8, marshaled as an interface pointer in the same way as Program.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        UnityProServer.Ddts Ddts { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Getter at slot 9, marshaled as an interface pointer like the two properties before it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        UnityProServer.Variables Variables { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Getter at slot 10, the last of the four properties declared ahead of the methods
        /// redeclared from IProject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        UnityProServer.Configuration Configuration { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Same signature and DispId as IProject.GetVersion, but through IProject2 it sits at
        /// vtable slot 11, not slot 7, because of the four properties above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetVersion(out System.Int32 plVersionAutoIncrementset, out System.Int32 plBuildVersion, out System.Int32 plMajorVersion, out System.Int32 plMinorVersion);

        /// <summary>
        /// Slot 12 here. Keeping these members in IProject's relative order makes the shift a
        /// constant four slots for every method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void PutVersion([System.Runtime.InteropServices.InAttribute()] System.Int32 lVersionAutoIncrementset, [System.Runtime.InteropServices.InAttribute()] System.Int32 lBuildVersion, [System.Runtime.InteropServices.InAttribute()] System.Int32 lMajorVersion, [System.Runtime.InteropServices.InAttribute()] System.Int32 lMinorVersion);

        /// <summary>
        /// Slot 13; parameterless, with results only through the HRESULT check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Build();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void BuildAll();

        /// <summary>
        /// Slot 15; parameterless like Build and BuildAll just above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void Analyze();

        /// <summary>
        /// Same VARIANT-in, VARIANT-out marshaling as the IProject declaration; a null argument
        /// still becomes VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ListDeletedById([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureBegin, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureEnd, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Filter);

        /// <summary>
        /// Slot 17; returns the raw 16-bit value like the IProject version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        System.Int16 IsModified();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void TransferAllPCtoPLC();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void Save();

        /// <summary>
        /// A null FileName becomes a null BSTR here as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void SaveAs([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);

        /// <summary>
        /// Out VARIANTs are unwrapped into objects exactly as in IProject.Search.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void Search([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSearchResult, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pTypesFound);

        /// <summary>
        /// A C# caller that leaves out ExportOption again passes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void Export([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToExport, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] System.Int32 ExportOption);

        /// <summary>
        /// Same get and put pair on DispId 35 as in IProject; the getter must stay before the
        /// setter so both keep their slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PrivateInfo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);

        /// <summary>
        /// The last argument, pVal, is the value stored for FileName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void set_PrivateInfo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String pVal);

        /// <summary>
        /// Same VARIANT in and VARIANT out as the IProject declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SaveDataFromPLC([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varSaveParametersArray, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvarSaveParametersArrayUsed);

        /// <summary>
        /// The last member of IProject2's vtable; any member added after it would not shift earlier
        /// slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void RestoreDataToPLC([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileName);
    }

    /// <summary>
    /// A dual interface with only two methods, at DispIds 257 and 258. It does not derive from
    /// ISection, so a cast to it does a separate QueryInterface with this Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A0DD7B67-9206-4EF0-BBA2-CE33225569A1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISFCSection {
        /// <summary>
        /// The step name goes in as a BSTR, and the Int32 result is the [out, retval] value; a
        /// failing HRESULT throws instead of returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(257)]
        System.Int32 GetStepIdFromVariableName([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String stepName);

        /// <summary>
        /// One VARIANT goes in and two VARIANTs come out: the checked steps and a list of error
        /// strings. Both outs arrive as objects, and their element types depend on the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(258)]
        void AnalyzeSFCStepIDs([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varPEOStepsWish, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvarPEOStepsChecked, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvarSourceErrListStrings);
    }

    /// <summary>
    /// Eleven methods follow, from slot 7 (Delete) to slot 17 (SetActivationCondition) in
    /// declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FF5-CCE7-11D4-A254-0006290515BB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface ISection {
        /// <summary>
        /// Parameterless, at slot 7; after it returns, further calls through the same wrapper
        /// depend on how the server treats a deleted object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Delete();

        /// <summary>
        /// No arguments; paired with CloseEditor at the next slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DisplayEditor();

        /// <summary>
        /// Parameterless counterpart of DisplayEditor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void CloseEditor();

        /// <summary>
        /// Here the default of 0 is written as a C# default value, so Export(path) passes 0, the
        /// same as the Optional form in IProject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Export([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToExport, [System.Runtime.InteropServices.InAttribute()] System.Int32 ExportOption = 0);

        /// <summary>
        /// NewTask is a required VARIANT. NewBrother is an optional object, so omitting it in C#
        /// passes Type.Missing, which reaches the server as a VARIANT of VT_ERROR with
        /// DISP_E_PARAMNOTFOUND. Omitting lAfter passes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void MoveToTask([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewTask, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewBrother, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] System.Int32 lAfter);

        /// <summary>
        /// Takes a single Int32 by value and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void AttachSectionToFctModule([System.Runtime.InteropServices.InAttribute()] System.Int32 IdOfFctModule);

        /// <summary>
        /// Takes no identifier, unlike AttachSectionToFctModule, so it acts on whatever the section
        /// is currently attached to on the server side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void DetachSectionToFctModule();

        /// <summary>
        /// The string has no In attribute, but a by-value string is marshaled in one direction
        /// only, so the server cannot change the caller's string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void DisplayEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);

        /// <summary>
        /// Takes the same single BSTR argument as DisplayEditorControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void CloseEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);

        /// <summary>
        /// All three values are outs. The BSTR is converted to a managed string and freed by the
        /// marshaler, and the two integers are copied back from pointers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void GetActivationCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pbsVarName, out System.Int32 pusLogic, out System.Int32 pusLockSate);

        /// <summary>
        /// Takes the variable name and logic value that GetActivationCondition returns first and
        /// second. No argument matches the third out value, pusLockSate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetActivationCondition([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bsVarName, [System.Runtime.InteropServices.InAttribute()] System.Int32 usLogic);
    }

    /// <summary>
    /// Declares the same eleven methods as ISection, in the same order and with the same DispIds,
    /// so its slots match ISection's one for one. At the interop level the only difference is the
    /// Guid used for QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F18B7E92-3562-45A6-876C-C2CD84199A51")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface ISection2 : ISection {
        /// <summary>
        /// Slot 7, as in ISection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Delete();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DisplayEditor();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void CloseEditor();

        /// <summary>
        /// Explicit default of 0 for ExportOption, as in ISection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Export([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToExport, [System.Runtime.InteropServices.InAttribute()] System.Int32 ExportOption = 0);

        /// <summary>
        /// Omitted arguments marshal as in ISection: Type.Missing for NewBrother and 0 for lAfter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void MoveToTask([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewTask, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewBrother, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] System.Int32 lAfter);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void AttachSectionToFctModule([System.Runtime.InteropServices.InAttribute()] System.Int32 IdOfFctModule);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void DetachSectionToFctModule();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void DisplayEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void CloseEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);

        /// <summary>
        /// The BSTR out is converted and freed by the marshaler, as in ISection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void GetActivationCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pbsVarName, out System.Int32 pusLogic, out System.Int32 pusLockSate);

        /// <summary>
        /// Slot 17, the last in ISection2's vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetActivationCondition([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bsVarName, [System.Runtime.InteropServices.InAttribute()] System.Int32 usLogic);
    }

    /// <summary>
    /// DefaultMember("Add") matches Add's DispId 0 (DISPID_VALUE), so a late-bound call on the
    /// collection's default member runs Add. Slots run Add 7, Item 8, ListModifiedById 9, Import
    /// 10, Move 11, GetEnumerator 12, ImportWithStrategy 13.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FF4-CCE7-11D4-A254-0006290515BB")]
    [System.Reflection.DefaultMemberAttribute("Add")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISections : System.Collections.IEnumerable {
        /// <summary>
        /// SectionName goes in as a BSTR and Language as its enum's underlying integer;
        /// ComAliasName only records the type-library alias. The result is the new element, wrapped
        /// as ISection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        UnityProServer.ISection Add([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String SectionName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrLanguage")] epsrLanguage Language);

        /// <summary>
        /// Key is a VARIANT, so a string or a number both marshal. How it is matched is up to the
        /// server. A C# call that leaves out Id passes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        UnityProServer.ISection Item([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key, [System.Runtime.InteropServices.InAttribute()] System.Int32 Id = 0);

        /// <summary>
        /// Two VARIANT bounds go in and one VARIANT result comes back, the same shape as
        /// IProject.ListDeletedById without the Filter argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ListModifiedById([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureBegin, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureEnd);

        /// <summary>
        /// Takes only the file name; ImportWithStrategy is the form that also takes an import
        /// option.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Import([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToImport);

        /// <summary>
        /// Both positions are plain Int32 values passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Move([System.Runtime.InteropServices.InAttribute()] System.Int32 IndexKeyFrom, [System.Runtime.InteropServices.InAttribute()] System.Int32 IndexKeyTo);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, so foreach over an ISections reference works and each element arrives as an
        /// object the caller must cast. It is the sixth declared member, so it takes slot 12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// A C# caller that leaves out the strategy passes
        /// epsrImportOption.psrImportOptionKeepPrevious. ComAliasName records the enum's
        /// type-library name and does not change how it is marshaled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void ImportWithStrategy([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToImport, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }

    /// <summary>
    /// Not derived from ISection. DispIds 4, 5, 6 and 8 match ISection's Delete, DisplayEditor,
    /// CloseEditor and Export, but the editor-control methods use 9 and 10, where ISection has
    /// MoveToTask and AttachSectionToFctModule. Late-bound callers therefore cannot reuse
    /// ISection's DispIds on this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7AFD0FF7-CCE7-11D4-A254-0006290515BB")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISr {
        /// <summary>
        /// Slot 7 of this six-method vtable; parameterless.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Delete();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DisplayEditor();

        /// <summary>
        /// Parameterless; paired with DisplayEditor at the slot just before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void CloseEditor();

        /// <summary>
        /// Same explicit default of 0 for ExportOption as ISection.Export.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Export([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String FileNameToExport, [System.Runtime.InteropServices.InAttribute()] System.Int32 ExportOption = 0);

        /// <summary>
        /// DispId 9 here. Invoking ISection's DispId 12 on this object would not reach this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void DisplayEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);

        /// <summary>
        /// DispId 10, the last slot in this vtable; it takes the same BSTR argument as
        /// DisplayEditorControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void CloseEditorControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrHMIRWPasswrd);
    }
}
