/*
 * Wraps a COM object whose one declared method reports subfield details through four VARIANT out
 * parameters, each converted to object for the caller to cast.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2278ED57-C9EF-11D5-A32C-000629A2F326"), ClassInterface(ClassInterfaceType.None), DefaultMember("Name")]
    public class EfbClass : IEfb, Efb
    {
        /// <summary>
        /// DispId 13 is the dispatch number late-bound callers use to reach this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void ListSubfields([MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsTypeCategoryList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsNatureList);
    }
}
