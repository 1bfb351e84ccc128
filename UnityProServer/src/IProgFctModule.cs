/*
 * Declares a dual COM interface with two calls. GetListOfSectionsAttached returns a VARIANT object
 * that callers must cast, and DetachAllSections takes no arguments.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// A ComImport interface without an InterfaceType attribute is treated as dual, which matches
    /// FDual here. Member order and DispIds 1 and 2 therefore both bind callers.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D45C9653-540A-11D5-88F4-00062926BB4F")]
    public interface IProgFctModule
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetListOfSectionsAttached();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void DetachAllSections();
    }
}
