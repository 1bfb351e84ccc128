/*
 * Declares a dual, dispatchable COM interface imported from the server. Each call below is
 * forwarded through interop instead of running in managed code, and each argument is marshaled as
 * its attribute says: strings as BSTR and integers by value.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DispIds are not contiguous here; each must stay as declared so that calls reach the right
    /// server method.
    /// </summary>
    [DefaultMember("Name"), Guid("554EAE54-4F5B-11D5-88F1-00062926BB4F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IFctModule
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// When a caller leaves ExportOption out, C# fills in 0 at the call site.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Export([In, MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In] int ExportOption = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void MoveToFctModule([In] int NewParentFctModuleId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetIdFatherFctModule([In] int IdFather);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void DetachAllObjects();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Import([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport);
        /// <summary>
        /// If the strategy argument is omitted, psrImportOptionKeepPrevious is sent. The value is
        /// passed through the ComAliasName enum type, so it crosses as that enum's integer value.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWithStrategy([In, MarshalAs(UnmanagedType.BStr)] string FileNameToImport, [In, ComAliasName("UnityProServer.epsrImportOption")] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
