/*
 * Declares the COM collection of I/O events. Add takes a language and an event number, and Item
 * takes a VARIANT key. Import, ImportWithStrategy and ListModifiedById pass file paths or
 * signatures to the server through interop. The DispId -4 slot lets foreach walk the events.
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
    /// DefaultMember is Add at DispId 0, so a late-bound default call creates an event.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("DA45CD51-C7A8-11D4-A251-0006290515BB"), DefaultMember("Add"), ComImport]
    public interface IIOEvents : IEnumerable
    {
        /// <summary>
        /// IOEventNumber defaults to 0 when omitted, so C# callers need supply only the language.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOEvent Add([In, ComAliasName("UnityProServer.epsrLanguage")] epsrLanguage Language, [In] int IOEventNumber = 0);
        /// <summary>
        /// Key is a VARIANT, so a string or a number can be passed without overloads. Id defaults
        /// to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOEvent Item([In, MarshalAs(UnmanagedType.Struct)] object Key, [In] int Id = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([In, MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In, MarshalAs(UnmanagedType.Struct)] object SignatureEnd);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Import([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport);
        /// <summary>
        /// The custom marshaler wraps the server's IEnumVARIANT as an IEnumerator, so each element
        /// arrives as an object that must be cast.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWithStrategy([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption"), In] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
