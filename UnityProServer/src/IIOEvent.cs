/*
 * Declares the COM interface for a single I/O event. Its Delete, editor, export and editor-control
 * calls are forwarded to the server through interop by DispId.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DispIds jump over 7; keep each value exactly as declared to match the server.
    /// </summary>
    [Guid("06727041-CC63-11D4-A254-0006290515BB"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IIOEvent
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditor();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditor();
        /// <summary>
        /// ExportOption defaults to 0 when a caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Export([In, MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In] int ExportOption = 0);
        /// <summary>
        /// Both editor-control methods take one BSTR argument. A null managed string reaches the
        /// server as a null BSTR.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
