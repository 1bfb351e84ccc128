/*
 * Declares an IUnknown-based COM interface and one delegate type per method. Each delegate carries
 * the matching parameter list and is marked invisible to COM. The interface binds by vtable slot,
 * so its method order is the contract, while the delegates give managed handlers the same
 * arguments. Most calls carry no arguments; others pass window coordinates, a uint identifier, an
 * array, or a command line.
 */
#pragma warning disable 1591

namespace UnityProServer
{
    /// <summary>
    /// Each delegate's name joins the interface name, a method name and EventHandler.
    /// ComVisible(false) keeps the delegate out of any type library exported from this assembly.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_NoMoreClientsEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_ShowHMIEventHandler([global::System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrHmiOptions")] epsrHmiOptions OptionReadWrite, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string comandLine);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_CloseProjectEventHandler();
    
    /// <summary>
    /// The five inputs arrive as plain ints in the order left, top, right, bottom, show state. They
    /// are passed through as sent, with no check on their range.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_SetDisplayPositionEventHandler([global::System.Runtime.InteropServices.InAttribute()] int lLeft, [global::System.Runtime.InteropServices.InAttribute()] int lTop, [global::System.Runtime.InteropServices.InAttribute()] int lRight, [global::System.Runtime.InteropServices.InAttribute()] int lBottom, [global::System.Runtime.InteropServices.InAttribute()] int iShowState);
    
    /// <summary>
    /// The interface method passes its five ints by ref, but this delegate declares them out. A
    /// handler must therefore assign all five before returning and cannot read the incoming values.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_GetDisplayPositionEventHandler(out int plLeft, out int plTop, out int plRight, out int plBottom, out int piShowSate);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_BuildEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_ReBuildAllEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_AnalyzeEventHandler();
    
    /// <summary>
    /// nIdr is an unsigned 32-bit value here and in the DisplayEditor delegate. Values above
    /// Int32.MaxValue are therefore valid and must not be cast to int unchecked.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_CloseEditorEventHandler(uint nIdr);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_DisplayEditorEventHandler(uint nIdr);
    
    /// <summary>
    /// ppArrayOfStrings is passed by ref as a System.Array, so a handler can replace the whole
    /// array and the caller sees the new one.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_GetOutpuSheetContentsAsStringEventHandler(uint nIdr, ref System.Array ppArrayOfStrings);
    
    /// <summary>
    /// lDisplayPopupWarning is typed as an int, not a bool, and is passed through unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IPSRApplicationRefEvents_ShowHMIForMultiWriterEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrComandLine, int lDisplayPopupWarning);
    
    /// <summary>
    /// InterfaceIsIUnknown gives callers no IDispatch access, so only the vtable order of the
    /// methods below binds them. FHidden keeps the interface out of browsing tools.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C48C8103-FE7A-11D3-A1D0-000629A2F326")]
    public interface IPSRApplicationRefEvents
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NoMoreClients();
        
        /// <summary>
        /// OptionReadWrite keeps its epsrHmiOptions type under the type library alias, and
        /// comandLine is marshaled as a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowHMI([global::System.Runtime.InteropServices.ComAliasNameAttribute("UnityProServer.epsrHmiOptions")] epsrHmiOptions OptionReadWrite, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string comandLine);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseProject();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDisplayPosition([global::System.Runtime.InteropServices.InAttribute()] int lLeft, [global::System.Runtime.InteropServices.InAttribute()] int lTop, [global::System.Runtime.InteropServices.InAttribute()] int lRight, [global::System.Runtime.InteropServices.InAttribute()] int lBottom, [global::System.Runtime.InteropServices.InAttribute()] int iShowState);
        
        /// <summary>
        /// Each of the five ints is passed by ref, so the implementation can read the caller's
        /// values and write new ones back into them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDisplayPosition(ref int plLeft, ref int plTop, ref int plRight, ref int plBottom, ref int piShowSate);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Build();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReBuildAll();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Analyze();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseEditor(uint nIdr);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DisplayEditor(uint nIdr);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetOutpuSheetContentsAsString(uint nIdr, ref System.Array ppArrayOfStrings);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowHMIForMultiWriter([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrComandLine, int lDisplayPopupWarning);
    }
}
