/*
 * Wraps a COM collection, and every extern call is forwarded to the unmanaged object created from
 * the Guid below. Add creates an item from a language value and an optional number. Item looks one
 * up by a VARIANT key, and Import and ImportWithStrategy read from a named file. GetEnumerator
 * lets foreach walk the collection through the IEnumerable implementation.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// Add is the default member and carries DispId 0, the standard COM value id. Late-bound
    /// callers that invoke the object without naming a member therefore reach Add. ComAliasName
    /// keeps the type library's name for the Language enum. IOEventNumber defaults to 0 at the call
    /// site.
    /// </summary>
    [global::System.Reflection.DefaultMemberAttribute("Add")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5AD05D10-130F-11D5-A24A-0006296240B1")]
    public class IOEventsClass : UnityProServer.IIOEvents, IOEvents, global::System.Collections.IEnumerable
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IOEvent Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrLanguage")] epsrLanguage Language, [global::System.Runtime.InteropServices.InAttribute()] int IOEventNumber = 0);
        
        /// <summary>
        /// Key is a VARIANT, so a caller may pass any type and the server decides how to match it.
        /// A key of an unsupported kind fails only at run time, not at compile time. Id defaults to
        /// 0 when omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IOEvent Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Key, [global::System.Runtime.InteropServices.InAttribute()] int Id = 0);
        
        /// <summary>
        /// Both signatures go in as VARIANTs and the result comes back as one, so the caller must
        /// cast the returned object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object ListModifiedById([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureBegin, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureEnd);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Import([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileNameToImport);
        
        /// <summary>
        /// Unlike the enumerator on the IODdts collection, this one is not marked FHidden, so
        /// browsing tools list it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// psrImportStrategy defaults to psrImportOptionKeepPrevious, which is compiled into each
        /// caller, so a call that omits it uses that option. Import takes no strategy at all.
        /// DispIds 4 and 5 keep the two methods apart for late-bound callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void ImportWithStrategy([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileNameToImport, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
