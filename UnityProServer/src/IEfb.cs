/*
 * Declares a COM dual interface with one imported call that hands back four results, each a
 * VARIANT out parameter. DefaultMember lets late-bound callers reach Name without naming it.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2278ED55-C9EF-11D5-A32C-000629A2F326"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), ComImport]
    public interface IEfb
    {
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void ListSubfields([MarshalAs(UnmanagedType.Struct)] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeCategoryList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsNatureList);
    }
}
