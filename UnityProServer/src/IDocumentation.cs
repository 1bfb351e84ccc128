/*
 * Declares a COM dual interface whose calls the runtime forwards to an external COM object:
 * generating, printing a page range, choosing a printer, and opening or closing an editor.
 * Early-bound calls use vtable slots in declaration order, while late-bound callers use the DispId
 * numbers.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7CE218B2-21E4-11D5-B23C-0002553484A6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IDocumentation
    {
        /// <summary>
        /// The methods must stay in this order, because each vtable slot follows declaration order
        /// and moving one would invoke the wrong COM method.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Generate();
        /// <summary>
        /// Both page bounds default to 0, so StartPrint() sends 0 and 0 to the COM object.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void StartPrint([In] int BeginPage = 0, [In] int EndPage = 0);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditor();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditor();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectPrinter([In, MarshalAs(UnmanagedType.BStr)] string Printer);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
