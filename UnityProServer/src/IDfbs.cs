/*
 * Imports the COM collection interface for DFBs, with the same shape as IDdts. It offers name
 * lookup returning a Dfb, a modified-by-signature query, import, export, import with a strategy,
 * and foreach enumeration.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[DefaultMember("Count")]
	[Guid("92A2EDD9-1A24-11D5-B23A-0002553484A6")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IDfbs : IEnumerable
	{
		/// <summary>
		/// Id is [Optional] without a stated default, so omitting it passes 0, matching IDdts.Item,
		/// whose Id has an explicit default of 0.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Dfb Item([In][MarshalAs(UnmanagedType.BStr)] string DfbName, [Optional][In] int Id);
		/// <summary>
		/// Both signature bounds and the returned list are VARIANT-wrapped objects, so the caller
		/// chooses the concrete input types and must unwrap the result.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ListModifiedById([In][MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [MarshalAs(UnmanagedType.Struct)][In] object SignatureEnd);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Import([In][MarshalAs(UnmanagedType.BStr)] string FileNameToImport);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([In][MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In][Optional] int ExportOption);
		/// <summary>
		/// foreach over an IDfbs calls this member, and each element arrives typed as object. A
		/// foreach variable declared as Dfb casts every item, and an item of another type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// Leaving psrImportStrategy out sends psrImportOptionKeepPrevious, the same default as
		/// IDdts.ImportWithStrategy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)][In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")][In] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
	}
}
