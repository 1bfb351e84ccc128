/*
 * Wraps a COM collection object. Item looks one entry up by a BSTR name. ListModifiedById returns
 * a VARIANT for the two VARIANT arguments SignatureBegin and SignatureEnd. GetEnumerator lets
 * foreach walk the collection through the IEnumerable implementation. Every extern call goes
 * straight to the unmanaged object created from this class's Guid, and the wrapper itself stores
 * nothing between calls.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// Count is recorded as the default member for reflection and late-bound callers. Item's Id
    /// defaults to 0, and C# compiles optional values into each call site. A caller that omits Id
    /// therefore always sends 0, and changing the default here only takes effect once callers are
    /// recompiled.
    /// </summary>
    [global::System.Reflection.DefaultMemberAttribute("Count")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("011567B2-CC4C-11D5-A32D-000629A2F326")]
    public class IODdtsClass : UnityProServer.IIODdts, IODdts, global::System.Collections.IEnumerable
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IODdt Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string IODdtName, [global::System.Runtime.InteropServices.InAttribute()] int Id = 0);
        
        /// <summary>
        /// Both signature arguments and the result travel as VARIANTs, so the compiler accepts any
        /// value for them. A wrong type is only caught by the server at run time, and the caller
        /// must cast the returned object before using it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object ListModifiedById([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureBegin, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SignatureEnd);
        
        /// <summary>
        /// DispId -4 and the EnumeratorToEnumVariantMarshaler turn the server's IEnumVARIANT into a
        /// .NET IEnumerator. TypeLibFunc FHidden hides the member from browsing tools but leaves it
        /// callable. The marshaler's assembly name must stay exact or the call fails at runtime.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
    }
}
