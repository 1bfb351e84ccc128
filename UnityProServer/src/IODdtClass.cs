/*
 * Declares a COM coclass wrapper with no managed state. ComImport makes the runtime create the
 * unmanaged object from the Guid below when the class is constructed. Each extern InternalCall
 * method then forwards to that object through its interface.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// Name is recorded as the default member for reflection and late-bound callers. ListSubfields
    /// hands back three VARIANTs as plain objects, so callers must cast each result to the type it
    /// actually holds.
    /// </summary>
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("123F4632-CC74-11D5-A32D-000629A2F326")]
    public class IODdtClass : UnityProServer.IIODdt, IODdt
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ListSubfields([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object SubfieldsNamesList, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object SubfieldsTypeNameList, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object SubfieldsTypeCategoryList);
    }
}
