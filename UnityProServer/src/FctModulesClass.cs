/*
 * Wraps a COM collection of FctModule objects that can be added, looked up, imported, exported and
 * walked with foreach. Each method is an extern call forwarded to the COM object, and Add and Item
 * hand back FctModule interface pointers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    /// <summary>
    /// DefaultMember("Add") matches Add's DispId 0, the COM DISPID_VALUE slot, so late-bound
    /// callers that invoke the object's default member reach Add.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("554EAE51-4F5B-11D5-88F1-00062926BB4F"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Add")]
    public class FctModulesClass : IFctModules, FctModules, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FctModule Add([MarshalAs(UnmanagedType.BStr), In] string FctModuleName);

        /// <summary>
        /// Id defaults to 0 when omitted, so a lookup by name alone sends 0 as the Id.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern FctModule Item([MarshalAs(UnmanagedType.BStr), In] string FctModuleName, [In] int Id = 0);

        /// <summary>
        /// Both signature bounds and the result are VARIANTs; the returned object must be cast by
        /// the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern object ListModifiedById([MarshalAs(UnmanagedType.Struct), In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct), In] object SignatureEnd);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Import([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string FileNameToExport, [In] int ExportOption = 0);

        /// <summary>
        /// DispId -4 is the COM new-enumerator slot; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator for foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Omitting the strategy sends psrImportOptionKeepPrevious; ComAliasName keeps the
        /// type-library name of the enum.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportWithStrategy([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport, [In, ComAliasName("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
