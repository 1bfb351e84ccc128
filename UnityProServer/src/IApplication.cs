/*
 * Declares the managed view of a dual COM interface on the server's application object, so C# code
 * can handle profiles, create, import or close projects, set up and open PLC or simulator
 * connections, send commands and drive the display window. ComImport means no method body exists
 * here: each call goes through COM, with strings sent as BSTRs and most results returned as
 * VARIANT-wrapped objects. The target methods take the IProject that GetCurrentProject hands out,
 * which ties connection settings, opening, commands and closing to one project.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	/// <summary>
	/// The interface is dual and imported, so its methods fill vtable slots in declaration order,
	/// not DispId order. Reordering, inserting or removing members here would send every later call
	/// to the wrong server method.
	/// </summary>
	[Guid("976E88E4-4684-11D4-8215-00104B448E0B")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IApplication
	{
		/// <summary>
		/// Both out values arrive as VARIANT-wrapped objects, so the caller must check or convert
		/// each one before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		void GetProfile([MarshalAs(UnmanagedType.Struct)] out object vProfilName, [MarshalAs(UnmanagedType.Struct)] out object vUserName);
		/// <summary>
		/// Takes the four window edges as plain ints plus a show state. GetDisplayPosition below
		/// hands the same five values back, but each one is boxed in a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void SetDisplayPosition([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In][ComAliasName("UnityProServer.epsrShowState")] epsrShowState eShowState);
		/// <summary>
		/// Each out value is a VARIANT-wrapped object, so a caller reading the left edge must unbox
		/// or convert plLeft rather than receive an int directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void GetDisplayPosition([MarshalAs(UnmanagedType.Struct)] out object plLeft, [MarshalAs(UnmanagedType.Struct)] out object plTop, [MarshalAs(UnmanagedType.Struct)] out object plRight, [MarshalAs(UnmanagedType.Struct)] out object plBottom, [MarshalAs(UnmanagedType.Struct)] out object peShowState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DisplayStart([ComAliasName("UnityProServer.epsrHmiOptions")] epsrHmiOptions OptionReadWrite, [MarshalAs(UnmanagedType.BStr)] string comandLine);
		/// <summary>
		/// The project is returned only through the out parameter. The two ints and the password go
		/// to the server as given, and the IProject received is what the target methods further
		/// down expect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		void GetCurrentProject([In] int lWriteAccessToken, [In] int lCurrentInstance, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassWord, [MarshalAs(UnmanagedType.Interface)] out IProject ppProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void NewProject([MarshalAs(UnmanagedType.BStr)] string bstrProjectName, [MarshalAs(UnmanagedType.BStr)] string bstrPartNumber, [MarshalAs(UnmanagedType.BStr)] string bstrVersion);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void TransferAllPLCToPC();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		void ImportProject([MarshalAs(UnmanagedType.BStr)] string sourceFilename);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void ProjectClose();
		/// <summary>
		/// The [Optional] attribute on pProject lets C# callers leave the project out here and in
		/// the three setters that follow. TargetConnectionOpen, TargetConnectionClose and
		/// TargetSendCommand have no such attribute, so the project must be passed to them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void SetSelectTarget([In][ComAliasName("UnityProServer.epsrTargetConnection")] epsrTargetConnection eTarget, [Optional][In][MarshalAs(UnmanagedType.Interface)] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		void SetPlcConnectionAddress([In][MarshalAs(UnmanagedType.BStr)] string NewConnectionAddress, [Optional][MarshalAs(UnmanagedType.Interface)][In] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		void SetPlcConnectionDriver([In][MarshalAs(UnmanagedType.BStr)] string CurrentConnectionDriver, [Optional][MarshalAs(UnmanagedType.Interface)][In] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		void SetSimulatorConnectionAddress([In][MarshalAs(UnmanagedType.BStr)] string NewSimulatorAddress, [MarshalAs(UnmanagedType.Interface)][Optional][In] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		void SetSimulatorConnectionDriver([In][MarshalAs(UnmanagedType.BStr)] string NewSimulatorDriver, [Optional][MarshalAs(UnmanagedType.Interface)][In] IProject pProject);
		/// <summary>
		/// Takes the target kind, a reservation name string and a connection mode, together with
		/// the project whose connection is opened. TargetConnectionClose takes the same project to
		/// end it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void TargetConnectionOpen([In][ComAliasName("UnityProServer.epsrTargetConnection")] epsrTargetConnection target, [In][MarshalAs(UnmanagedType.BStr)] string BstrNameReservation, [In][ComAliasName("UnityProServer.epsrConnectionMode")] epsrConnectionMode ConnectionMode, [MarshalAs(UnmanagedType.Interface)][In] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void TargetConnectionClose([In][MarshalAs(UnmanagedType.Interface)] IProject pProject);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void TargetSendCommand([In][ComAliasName("UnityProServer.epsrPlcCommand")] epsrPlcCommand newPlcCommand, [In][MarshalAs(UnmanagedType.Interface)] IProject pProject);
		/// <summary>
		/// Written as a get_ method marked SpecialName, this is a parameterised property, reached
		/// by calling get_FileSignature(fileName) directly. The result is a VARIANT-wrapped object
		/// for the caller to inspect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_FileSignature([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		void DisplayStartControl([MarshalAs(UnmanagedType.BStr)] string bstrServicePsswd, [MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd, [ComAliasName("UnityProServer.epsrHmiOptions")] epsrHmiOptions OptionReadWrite, [MarshalAs(UnmanagedType.BStr)] string comandLine);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		void PutProfile([In][MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)][In] string Password);
		/// <summary>
		/// A caller that omits lDisplayPopupWarning sends 1 to the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(48)]
		void DisplayStartForMultiWriter([In][MarshalAs(UnmanagedType.BStr)] string bstrComandLine, [In] int lDisplayPopupWarning = 1);
		/// <summary>
		/// The indexed Project property: the open project, for the access mode given as index.
		/// </summary>
		[DispId(1)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project get_Project([In] int lIndex);
	}
}
