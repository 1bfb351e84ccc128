/*
 * Declares COM interop views of server objects: three collection interfaces that create, look up,
 * import and enumerate their members, plus item interfaces for tasks, timer events and variables.
 * Every method is an InternalCall stub, so each call crosses the runtime's COM bridge to the
 * native object. Strings travel as BSTRs, and loosely typed arguments and results travel as
 * VARIANTs mapped to object. Each interface is dual: early-bound calls use vtable slots in
 * declaration order, while late-bound callers use the DispId numbers. The collections hand out
 * item objects through Add and Item, and their GetEnumerator lets foreach walk the members.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    /// <summary>
    /// Because the interface is ComImport and dual, its members must stay in the native vtable
    /// order. Moving, inserting or removing a member shifts every later slot, so calls would land
    /// on the wrong native method. DefaultMember names Add, matching DispId 0, so a late-bound call
    /// that gives no member name invokes Add.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Add")]
    [Guid("7AFD0FF6-CCE7-11D4-A254-0006290515BB")]
    [ComImport]
    public interface ISrs : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Sr Add([MarshalAs(UnmanagedType.BStr)] [In] string SrName, [ComAliasName("UnityProServer.epsrLanguage")] [In] epsrLanguage Language);
        /// <summary>
        /// When the caller omits Id, C# fills in 0 at the call site, so the native side always
        /// receives both arguments.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Sr Item([MarshalAs(UnmanagedType.BStr)] [In] string SrName, [In] int Id = 0);
        /// <summary>
        /// Both signatures and the result are untyped VARIANTs, so the caller must know the shapes
        /// the server expects and unpack the returned object itself.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([MarshalAs(UnmanagedType.Struct)] [In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct)] [In] object SignatureEnd);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Import([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport);
        /// <summary>
        /// Redeclared with new so that it carries DispId -4 and EnumeratorToEnumVariantMarshaler.
        /// The marshaler wraps the native enumerator as an IEnumerator, which is what lets foreach
        /// walk the collection. Its place between Import and ImportWithStrategy is part of the
        /// vtable layout and must not change.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// If the strategy is omitted, the interop layer supplies psrImportOptionKeepPrevious, so
        /// calling this with only a file name is not the same as choosing another option
        /// explicitly.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")] [Optional] [DefaultParameterValue(epsrImportOption.psrImportOptionKeepPrevious)] [In] epsrImportOption psrImportStrategy);
    }

    /// <summary>
    /// Name has DispId 0 and is the DefaultMember, so late-bound code that reads the object as a
    /// value gets its name. The Sections property gives access to the task's sections.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("7AFD0FF3-CCE7-11D4-A254-0006290515BB")]
    [ComImport]
    public interface ITask
    {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// An omitted ExportOption is sent as 0.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Export([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToExport, [Optional] [DefaultParameterValue(0)] [In] int ExportOption);
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        ISections Sections { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The same layout as ISrs, except Add takes a task type instead of a name and a language. Item
    /// takes its key as a VARIANT, so the native side decides which key types it accepts.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Add")]
    [Guid("7AFD0FF2-CCE7-11D4-A254-0006290515BB")]
    [ComImport]
    public interface ITasks : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Task Add([ComAliasName("UnityProServer.epsrTaskType")] [In] epsrTaskType TaskType);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Task Item([MarshalAs(UnmanagedType.Struct)] [In] object EnumTaskName, [In] int Id = 0);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([MarshalAs(UnmanagedType.Struct)] [In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct)] [In] object SignatureEnd);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Import([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport);
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")] [Optional] [DefaultParameterValue(epsrImportOption.psrImportOptionKeepPrevious)] [In] epsrImportOption psrImportStrategy);
    }

    /// <summary>
    /// The Name DefaultMember appears in no member shown here, so it depends on the native type
    /// information. The DispIds are not in vtable order, and they matter only to late-bound
    /// callers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("7AFD0FF1-CCE7-11D4-A254-0006290515BB")]
    [ComImport]
    public interface ITimerEvent
    {
        /// <summary>
        /// All three results come back as VARIANT objects, so callers must convert them before
        /// passing them to SetControlParameters, which takes plain ints.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetControlParameters([MarshalAs(UnmanagedType.Struct)] out object Timebase, [MarshalAs(UnmanagedType.Struct)] out object PresetUnit, [MarshalAs(UnmanagedType.Struct)] out object PhaseUnit);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetControlParameters([In] int Timebase, [In] int PresetUnit, [In] int PhaseUnit);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditor();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditor();
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Export([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToExport, [Optional] [DefaultParameterValue(0)] [In] int ExportOption);
        /// <summary>
        /// The argument is marshaled as a BSTR and passed to the native editor call unchanged.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Add")]
    [Guid("7AFD0FF0-CCE7-11D4-A254-0006290515BB")]
    [ComImport]
    public interface ITimerEvents : System.Collections.IEnumerable
    {
        /// <summary>
        /// When TimerEventNumber is omitted, the interop layer sends 0 in its place.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TimerEvent Add([ComAliasName("UnityProServer.epsrLanguage")] [In] epsrLanguage Language, [Optional] [DefaultParameterValue(0)] [In] int TimerEventNumber);
        /// <summary>
        /// Key and the optional Id (default 0) are forwarded to the native lookup unchanged.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TimerEvent Item([MarshalAs(UnmanagedType.Struct)] [In] object Key, [In] int Id = 0);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([MarshalAs(UnmanagedType.Struct)] [In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct)] [In] object SignatureEnd);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Import([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport);
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)] [In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")] [Optional] [DefaultParameterValue(epsrImportOption.psrImportOptionKeepPrevious)] [In] epsrImportOption psrImportStrategy);
    }

    /// <summary>
    /// Declares no DefaultMember, so late-bound access must name each member.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("06BEE8F1-42B8-11D4-A1E9-000629A2F326")]
    [ComImport]
    public interface IVariable
    {
        /// <summary>
        /// VariableSubfield is optional. When it is left out, the string parameter receives no
        /// caller-supplied value.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVarImplem([MarshalAs(UnmanagedType.BStr)] [In] string Password, [Optional] [MarshalAs(UnmanagedType.BStr)] [In] string VariableSubfield);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditor();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditor();
        /// <summary>
        /// VariableSubfield is marked optional but comes before required parameters. C# callers
        /// must therefore pass it positionally or give every later argument by name. The four
        /// results, including error codes and error strings, come back as VARIANT objects through
        /// the out parameters.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetListAttributesValues([Optional] [MarshalAs(UnmanagedType.BStr)] [In] string VariableSubfield, [MarshalAs(UnmanagedType.Struct)] [In] object ListofAttributesToRead, [MarshalAs(UnmanagedType.Struct)] out object CurrentValues, [MarshalAs(UnmanagedType.Struct)] out object IecTypeList, [MarshalAs(UnmanagedType.Struct)] out object ListofErrorCode, [MarshalAs(UnmanagedType.Struct)] out object ListofErrorStrings);
        /// <summary>
        /// Takes the attribute list, the new values and the type list as VARIANTs. Error codes and
        /// error strings come back through the two out parameters rather than as a return value, so
        /// callers must read them to learn whether any attribute failed.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetListAttributesValues([Optional] [MarshalAs(UnmanagedType.BStr)] [In] string VariableSubfield, [MarshalAs(UnmanagedType.Struct)] [In] object ListofAttributesToSet, [MarshalAs(UnmanagedType.Struct)] [In] object NewValues, [MarshalAs(UnmanagedType.Struct)] [In] object IecTypeList, [MarshalAs(UnmanagedType.Struct)] out object ListofErrorCode, [MarshalAs(UnmanagedType.Struct)] out object ListofErrorStrings);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
