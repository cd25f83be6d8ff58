/*
 * Mirrors a binary form header for interop marshaling, with its fields laid out in declaration
 * order.
 */
using System.Runtime.InteropServices;
namespace PrinterExtensionLibrary.AdditionalHelper
{
	/// <summary>
	/// Pack = 1 removes alignment padding, so each single-byte field such as cImOrient is followed
	/// directly by the next uint.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct FormInfo
	{
		/// <summary>
		/// Each fixed-length array is embedded inline with exactly SizeConst elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public char[] cID;
		public uint dwHeaderSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public char[] cComment;
		public uint dwFCType;
		public uint dwFCVer1;
		public uint dwFCVer2;
		public uint dwPrinterType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] RFU1;
		public uint dwFormatVer;
		public uint dwHopper;
		public uint dwImPaperSize;
		public uint dwImPaperLength;
		public uint dwImPaperWidth;
		public byte cImOrient;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public char[] RFU2;
		public uint dwRePaperSize;
		public uint dwRePaperLength;
		public uint dwRePaperWidth;
		public byte cReOrient;
	}
}
