/*
 * Declares the COM collection interface for IODdt entries, shaped like IEfbs. Item looks up one
 * entry, ListModifiedById takes two VARIANTs and returns one, and the enumerator supports foreach.
 * DefaultMember makes Count the default for late-bound access.
 */
namespace UnityProServer
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Count"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("011567B1-CC4C-11D5-A32D-000629A2F326"), ComImport]
    public interface IIODdts : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IODdt Item([In, MarshalAs(UnmanagedType.BStr)] string IODdtName, [In] int Id = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ListModifiedById([In, MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In, MarshalAs(UnmanagedType.Struct)] object SignatureEnd);
        /// <summary>
        /// DispId -4 is the COM enumerator; TypeLibFunc FHidden marks it as hidden in the type
        /// library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
