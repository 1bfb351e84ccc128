/*
 * Declares a COM dual interface whose one imported call fills three VARIANT out parameters, the
 * same shape as the IEfb call without its fourth list.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("123F4631-CC74-11D5-A32D-000629A2F326"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IIODdt
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void ListSubfields([MarshalAs(UnmanagedType.Struct)] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeCategoryList);
    }
}
