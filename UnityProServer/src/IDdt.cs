/*
 * Imports the COM interface for a single DDT item. It can delete the item, open or close its
 * editor, export it, and read its structure as subfield lists or array bounds. The Control editor
 * variants differ from the plain ones only by the password string they forward.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[DefaultMember("Name")]
	[Guid("92A2EDDC-1A24-11D5-B23A-0002553484A6")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IDdt
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void Delete();
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayEditor();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void CloseEditor();
		/// <summary>
		/// ExportOption carries [Optional] with no stated default, so a C# caller that omits it
		/// passes 0.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([MarshalAs(UnmanagedType.BStr)][In] string FileNameToExport, [In][Optional] int ExportOption);
		/// <summary>
		/// The three subfield lists come back through out parameters as VARIANT-wrapped objects.
		/// The caller must cast each one to the type the server stored before indexing it.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ListSubfields([MarshalAs(UnmanagedType.Struct)] out object SubfieldsNamesList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeNameList, [MarshalAs(UnmanagedType.Struct)] out object SubfieldsTypeCategoryList);
		/// <summary>
		/// As with ListSubfields, every result here arrives as a VARIANT-wrapped object. The
		/// minimum and maximum ranges are returned as separate values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void ListArrayInfos([MarshalAs(UnmanagedType.Struct)] out object Size, [MarshalAs(UnmanagedType.Struct)] out object TypeCategory, [MarshalAs(UnmanagedType.Struct)] out object MinRanges, [MarshalAs(UnmanagedType.Struct)] out object MaxRanges);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void DisplayEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseEditorControl([MarshalAs(UnmanagedType.BStr)] string bstrHMIRWPasswrd);
	}

}
