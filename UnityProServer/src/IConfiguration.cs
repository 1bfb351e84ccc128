/*
 * Imports the COM interface for a project's configuration, which can import from or export to a
 * file, change to a new part number and version, and expose its Cpu object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityProServer
{
	[Guid("D07185B1-00D0-11D5-A242-0006296240B1")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IConfiguration
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Import([MarshalAs(UnmanagedType.BStr)][In] string FileNameToImport);
		/// <summary>
		/// ExportOption defaults to 0 when left out, so Export(path) and Export(path, 0) make the
		/// same call.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([In][MarshalAs(UnmanagedType.BStr)] string FileNameToExport, [In] int ExportOption = 0);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Change([MarshalAs(UnmanagedType.BStr)][In] string NewPartNumber, [In][MarshalAs(UnmanagedType.BStr)] string NewVersion);
		[DispId(3)]
		Cpu Cpu { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

}
