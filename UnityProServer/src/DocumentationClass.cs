/*
 * Wraps a COM object for generating, printing and editing documentation; each method is an extern
 * call forwarded to the COM object, so all behavior comes from the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7CE218B1-21E4-11D5-B23C-0002553484A6")]
    public class DocumentationClass : IDocumentation, Documentation
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Generate();

        /// <summary>
        /// Both page bounds default to 0 when omitted; how the COM object reads 0 is not decided
        /// here.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPrint([In] int BeginPage = 0, [In] int EndPage = 0);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayEditor();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseEditor();

        /// <summary>
        /// The printer name is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SelectPrinter([MarshalAs(UnmanagedType.BStr), In] string Printer);

        /// <summary>
        /// The string argument is marshaled as a BSTR, as in CloseEditorControl below.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
