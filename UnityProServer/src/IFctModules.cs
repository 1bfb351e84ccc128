/*
 * Declares the COM collection interface over function modules. Add and Item return FctModule
 * objects marshaled as COM interface pointers, ListModifiedById returns a VARIANT, and Import,
 * Export and ImportWithStrategy take file paths as BSTR. Because it is IEnumerable through the
 * DispId -4 slot, the collection can be walked with foreach.
 */
namespace UnityProServer
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember is Add with DispId 0, so a late-bound default call on this collection goes to
    /// Add, not to Item.
    /// </summary>
    [Guid("554EAE52-4F5B-11D5-88F1-00062926BB4F"), DefaultMember("Add"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IFctModules : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FctModule Add([In, MarshalAs(UnmanagedType.BStr)] string FctModuleName);
        /// <summary>
        /// Id defaults to 0 when omitted, so a lookup by name alone still sends Id 0 alongside the
        /// name.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FctModule Item([In, MarshalAs(UnmanagedType.BStr)] string FctModuleName, [In] int Id = 0);
        /// <summary>
        /// Both signatures travel as VARIANTs, so any value type the server accepts may be passed.
        /// The result is an untyped object the caller must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([In, MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In, MarshalAs(UnmanagedType.Struct)] object SignatureEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Import([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Export([In, MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In] int ExportOption = 0);
        /// <summary>
        /// The standard enumerator slot is wrapped by the custom marshaler so that the collection
        /// can be walked with foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// This method is declared after the enumerator, which does no harm because dispatch uses
        /// the number 6, not the position. An omitted strategy becomes psrImportOptionKeepPrevious.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void ImportWithStrategy([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport, [In, ComAliasName("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
