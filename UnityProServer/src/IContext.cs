/*
 * Imports a COM interface that reports two read-only strings and opens or closes an editor. The
 * editor can be opened plainly or, through the Control variants, with a password argument passed
 * in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[Guid("4D09F15C-D306-4DF6-A421-BC8B583CBD6D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IContext
	{
		/// <summary>
		/// The property has only a getter, so it cannot be assigned from C#. Its BSTR result
		/// arrives as a .NET string.
		/// </summary>
		[DispId(1)]
		string Localization
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		string PathDescription
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayEditor();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseEditor();
		/// <summary>
		/// Pairs with CloseEditorControl, which takes the same password argument.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)][In] string bstrHMIRWPasswrd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void CloseEditorControl([MarshalAs(UnmanagedType.BStr)][In] string bstrHMIRWPasswrd);
	}

}
