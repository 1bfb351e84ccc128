/*
 * Wraps a COM object whose methods are all extern calls forwarded to it, taking integer ids, file
 * names marshaled as BSTR and an import strategy enum.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    [ComImport, DefaultMember("Name"), Guid("554EAE53-4F5B-11D5-88F1-00062926BB4F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FctModuleClass : IFctModule, FctModule
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// ExportOption defaults to 0 when omitted.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string FileNameToExport, [In] int ExportOption = 0);

        /// <summary>
        /// The new parent is given by integer id, not by object reference, so callers need that
        /// module's Id.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveToFctModule([In] int NewParentFctModuleId);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetIdFatherFctModule([In] int IdFather);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void DetachAllObjects();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Import([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport);

        /// <summary>
        /// Omitting the strategy sends psrImportOptionKeepPrevious to the COM side.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportWithStrategy([MarshalAs(UnmanagedType.BStr), In] string FileNameToImport, [In, ComAliasName("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
