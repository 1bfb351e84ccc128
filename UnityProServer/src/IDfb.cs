/*
 * Imports the COM interface for a single DFB item, shaped like IDdt but without array information.
 * It covers delete, plain and password-taking editor calls, export and a subfield listing.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[Guid("92A2EDD8-1A24-11D5-B23A-0002553484A6")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	[ComImport()]
	public interface IDfb
	{
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void DisplayEditor();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseEditor();
		/// <summary>
		/// Omitting ExportOption passes 0, since [Optional] gives no other default.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([MarshalAs(UnmanagedType.BStr)][In] string FileNameToExport, [In][Optional] int ExportOption);
		/// <summary>
		/// Returns four out values where IDdt.ListSubfields returns three, the fourth being a
		/// nature list. All four are VARIANT-wrapped objects for the caller to unwrap.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void ListSubfields([MarshalAs(UnmanagedType.Struct)] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeCategoryList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsNatureList);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
	}
}
