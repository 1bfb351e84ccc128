/*
 * Declares a COM collection interface. Item fetches one entry by name and an optional integer,
 * ListModifiedById exchanges VARIANTs, and GetEnumerator lets foreach walk the entries.
 */
namespace UnityProServer
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2278ED5A-C9EF-11D5-A32C-000629A2F326"), DefaultMember("Count"), ComImport]
    public interface IEfbs : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Efb Item([In, MarshalAs(UnmanagedType.BStr)] string EfbName, [In, Optional] int Id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([In, MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In, MarshalAs(UnmanagedType.Struct)] object SignatureEnd);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
