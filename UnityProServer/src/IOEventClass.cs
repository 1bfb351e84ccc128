/*
 * Wraps a COM object with no managed state, and every extern method forwards to the unmanaged
 * object created from the Guid below. The calls act on one item: Delete, Export to a named file,
 * and opening or closing its editor. The editor calls come either plainly or through the Control
 * variants, which also pass a BSTR argument.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("99C6E750-1312-11D5-A24A-0006296240B1")]
    public class IOEventClass : UnityProServer.IIOEvent, IOEvent
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Delete();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void DisplayEditor();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void CloseEditor();
        
        /// <summary>
        /// ExportOption defaults to 0, and C# bakes that value into each caller. A call without the
        /// option therefore sends 0, and changing the default here needs callers to be recompiled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Export([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileNameToExport, [global::System.Runtime.InteropServices.InAttribute()] int ExportOption = 0);
        
        /// <summary>
        /// The string argument is marshaled as a BSTR and passed through unchanged, with no
        /// handling on the managed side. DispIds 9 and 10 bind this method and CloseEditorControl
        /// for late-bound callers, so those numbers must not change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void DisplayEditorControl([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void CloseEditorControl([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
