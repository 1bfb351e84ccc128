/*
 * Wraps a COM collection of Dfb objects that can be looked up, imported, exported and walked with
 * foreach. Every method is an extern call forwarded to the COM object, with no managed logic in
 * between.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Count"), Guid("92A2EDD7-1A24-11D5-B23A-0002553484A6"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DfbsClass : IDfbs, Dfbs, IEnumerable
    {
        /// <summary>
        /// Id is optional, so a lookup can pass the name alone; the result comes back as a Dfb
        /// interface pointer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Dfb Item([MarshalAs(UnmanagedType.BStr), In] string DfbName, [Optional, In] int Id);

        /// <summary>
        /// Both signature bounds and the result travel as VARIANTs, so the returned object must be
        /// cast by the caller.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ListModifiedById([MarshalAs(UnmanagedType.Struct), In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct), In] object SignatureEnd);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Import([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string FileNameToExport, [Optional, In] int ExportOption);

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator slot; the custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works, and FHidden keeps the member
        /// out of type-library browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Omitting the strategy sends psrImportOptionKeepPrevious to the COM side.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportWithStrategy([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport, [In, ComAliasName("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
