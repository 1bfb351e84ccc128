/*
 * Imports the COM collection interface for DDTs, which can look one up by name as a Ddt, list
 * those modified between two signatures, import or export a file, and enumerate them with foreach.
 * ImportWithStrategy extends Import with a strategy choice.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[DefaultMember("Count")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("92A2EDDD-1A24-11D5-B23A-0002553484A6")]
	[ComImport()]
	public interface IDdts : IEnumerable
	{
		/// <summary>
		/// Id defaults to 0, so Item(name) and Item(name, 0) make the same call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Ddt Item([In][MarshalAs(UnmanagedType.BStr)] string DdtName, [In] int Id = 0);
		/// <summary>
		/// Both signature bounds go in as VARIANT-wrapped objects and the list comes back the same
		/// way, so the caller chooses the concrete types and must unwrap the result.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ListModifiedById([In][MarshalAs(UnmanagedType.Struct)] object SignatureBegin, [In][MarshalAs(UnmanagedType.Struct)] object SignatureEnd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Import([In][MarshalAs(UnmanagedType.BStr)] string FileNameToImport);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([In][MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [Optional][In] int ExportOption);
		/// <summary>
		/// DispId -4 is the standard COM new-enumerator slot, and the marshaler converts
		/// IEnumVARIANT to IEnumerator so foreach works. TypeLibFunc FHidden marks it hidden.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		IEnumerator GetEnumerator();
		/// <summary>
		/// Unlike Import, which takes only the file name, this method also sends an import
		/// strategy. Leaving the strategy out sends psrImportOptionKeepPrevious.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)][In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")][In] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
	}
}
