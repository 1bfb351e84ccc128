/*
 * Declares the COM interface for one network. Getters return each value through an out VARIANT,
 * setters take plain int or BSTR inputs, and every call is dispatched to the server by its DispId.
 * The Set/Get pairs for station number, global data and service messaging mirror each other
 * argument for argument.
 */
namespace UnityProServer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DispIds mix hex and decimal (0x10 is 16, 20 is 0x14); the numeric values must still match
    /// the server.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), Guid("096A0962-6EFD-11D5-88FC-00062926BB4F"), ComImport]
    public interface INetwork
    {
        /// <summary>
        /// All five results come back as untyped VARIANT out parameters, so the caller must cast
        /// each one after the call returns.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetNetworkInfo([MarshalAs(UnmanagedType.Struct)] out object NetworkName, [MarshalAs(UnmanagedType.Struct)] out object NetworkFamily, [MarshalAs(UnmanagedType.Struct)] out object NetworkComment, [MarshalAs(UnmanagedType.Struct)] out object bIsAttached, [MarshalAs(UnmanagedType.Struct)] out object AdressPath);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditor();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void CloseEditor();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Export([In, MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In] int ExportOption = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void SetStationNumber([In] int StationNumber);
        /// <summary>
        /// The station number comes back as a VARIANT rather than the int that SetStationNumber
        /// takes. A read-back value must be converted before it is compared.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void GetStationNumber([MarshalAs(UnmanagedType.Struct)] out object StationNumber);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SetGlobalData([In, MarshalAs(UnmanagedType.BStr)] string GroupAddress, [MarshalAs(UnmanagedType.BStr), In] string GroupName);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void GetGlobalData([MarshalAs(UnmanagedType.Struct)] out object GroupAddress, [MarshalAs(UnmanagedType.Struct)] out object GroupName);
        /// <summary>
        /// The eight arguments are positional and mix ints with BSTR strings. Their order matches
        /// GetServiceMessaging's out parameters one for one.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetServiceMessaging([In] int IPAddressConf, [In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [MarshalAs(UnmanagedType.BStr), In] string SubNetwork, [MarshalAs(UnmanagedType.BStr), In] string GatewayAddress, [In] int lXWayProfile, [In] int Network, [In] int Station, [In] int EthernetConf);
        /// <summary>
        /// Each out VARIANT lines up with the same-position argument of SetServiceMessaging. Values
        /// read here can be cast and passed back to it in the same order.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void GetServiceMessaging([MarshalAs(UnmanagedType.Struct)] out object IPAddressConf, [MarshalAs(UnmanagedType.Struct)] out object IPAddress, [MarshalAs(UnmanagedType.Struct)] out object SubNetwork, [MarshalAs(UnmanagedType.Struct)] out object GatewayAddress, [MarshalAs(UnmanagedType.Struct)] out object XWayProfile, [MarshalAs(UnmanagedType.Struct)] out object Network, [MarshalAs(UnmanagedType.Struct)] out object Station, [MarshalAs(UnmanagedType.Struct)] out object EthernetConf);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
        /// <summary>
        /// This call takes no arguments and returns nothing, so a failure reported by the server
        /// can only surface as a COM exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void BreakNetlink();
    }
}
