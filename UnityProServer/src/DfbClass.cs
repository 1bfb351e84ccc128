/*
 * Exposes a COM object as a managed class: each method is an extern call that the interop layer
 * forwards to the COM object, with strings marshaled as BSTR and out values as VARIANT.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM reaches these members
    /// through the implemented interfaces; each DispId is the dispatch number a late-bound caller
    /// uses.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("92A2EDD6-1A24-11D5-B23A-0002553484A6"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Name")]
    public class DfbClass : IDfb, Dfb
    {
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayEditor();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseEditor();

        /// <summary>
        /// ExportOption is marked optional, so callers may leave it out.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string FileNameToExport, [Optional, In] int ExportOption);

        /// <summary>
        /// Each of the four out parameters receives a VARIANT converted to object, so callers must
        /// cast every result to the type they expect.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListSubfields([MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsTypeCategoryList, [MarshalAs(UnmanagedType.Struct), Out] out object SubfieldsNatureList);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
