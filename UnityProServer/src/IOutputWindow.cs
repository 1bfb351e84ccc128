/*
 * Declares a dual COM interface for an output window. Callers can open and close its editor,
 * either plainly or through the Control pair that passes a BSTR. They can also read the contents
 * of a named tab. Because the interface is dual, member order fixes the vtable layout and each
 * DispId fixes late-bound binding, so neither may change.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// Dual dispatch interface. DisplayEditor is the
    /// default member, so a late-bound call with no member name opens the editor.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Reflection.DefaultMemberAttribute("DisplayEditor")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5FBA2353-37FE-11D5-88E8-00062926BB4F")]
    public interface IOutputWindow
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        void DisplayEditor();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void CloseEditor();
        
        /// <summary>
        /// Tab is passed as a BSTR. The result comes back as a VARIANT converted to object, so the
        /// caller must cast it to whatever it actually holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetContentsAsString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Tab);
        
        /// <summary>
        /// The string parameter has no In attribute, unlike Tab, but a by-value string is marshaled
        /// in only, so the server's changes never flow back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void DisplayEditorControl([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void CloseEditorControl([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHMIRWPasswrd);
    }
}
