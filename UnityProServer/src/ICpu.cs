/*
 * Maps a CPU object's COM calls to typed .NET methods, with password-taking Control variants for
 * the editor and a Family name returned as a BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	/// <summary>
	/// COM import of the CPU interface, which only opens and closes its editor.
	/// </summary>
	[Guid("A48414B1-0194-11D5-A242-0006296240B1")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface ICpu
	{
		/// <summary>
		/// Late-bound calls use these DispIds, while early-bound calls use declaration order as the
		/// vtable slot.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayEditor();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void CloseEditor();
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
		/// <summary>
		/// Family keeps DispId 1 though declared last, so its vtable slot comes after the editor
		/// methods.
		/// </summary>
		[DispId(1)]
		string Family { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

}
