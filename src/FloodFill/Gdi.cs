using System;
using System.Runtime.InteropServices;

namespace FloodFill
{
	/// <summary>
	/// The gdi32 calls that the fill makes.
	/// </summary>
	public static class Gdi
	{
		/// <summary>
		/// ExtFloodFill fills the area that has the given colour.
		/// </summary>
		public const uint FLOODFILLSURFACE = 1;

		[DllImport("gdi32")]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObj);

		[DllImport("gdi32")]
		public static extern bool DeleteObject(IntPtr hObj);

		[DllImport("gdi32")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

		[DllImport("gdi32")]
		public static extern bool DeleteDC(IntPtr hDC);

		[DllImport("gdi32")]
		public static extern IntPtr CreateSolidBrush(int crColor);

		[DllImport("gdi32")]
		public static extern uint GetPixel(IntPtr hDC, int x, int y);

		[DllImport("gdi32")]
		public static extern bool ExtFloodFill(IntPtr hDC, int x, int y, uint crColor, uint fuFillType);

		[DllImport("gdi32")]
		public static extern bool BitBlt(IntPtr hDC, int x, int y, int cx, int cy,
			IntPtr hSrcDC, int x1, int y1, TernaryRasterOperations rop);
	}
}
