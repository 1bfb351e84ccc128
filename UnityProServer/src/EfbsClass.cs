/*
 * Wraps a COM collection of Efb objects that can be looked up by name or Id, queried with two
 * signature values, and walked with foreach. All three methods are extern calls forwarded to the
 * COM object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2278ED5B-C9EF-11D5-A32C-000629A2F326"), DefaultMember("Count")]
    public class EfbsClass : IEfbs, Efbs, IEnumerable
    {
        /// <summary>
        /// Id is optional, so callers may look up by name alone; the result comes back as an Efb
        /// interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern Efb Item([MarshalAs(UnmanagedType.BStr), In] string EfbName, [Optional, In] int Id);

        /// <summary>
        /// Both bounds and the result are VARIANTs, so the returned object must be cast by the
        /// caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern object ListModifiedById([MarshalAs(UnmanagedType.Struct), In] object SignatureBegin, [MarshalAs(UnmanagedType.Struct), In] object SignatureEnd);

        /// <summary>
        /// DispId -4 marks the standard COM enumerator, and the custom marshaler adapts its
        /// IEnumVARIANT to an IEnumerator so foreach works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
