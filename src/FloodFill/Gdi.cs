using System;
using System.Runtime.InteropServices;

namespace FloodFill
{
	/// <summary>
	/// The gdi32 calls that the fill makes.
	/// </summary>
	public static class Gdi
	{
		[DllImport("gdi32")]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObj);

		[DllImport("gdi32")]
		public static extern bool DeleteObject(IntPtr hObj);
	}
}
