using System;
using System.Drawing;

namespace FloodFill
{
	/// <summary>
	/// Fills an area of a bitmap through GDI's ExtFloodFill.
	/// </summary>
	public static class FloodFiller
	{
		/// <summary>
		/// Fills the area around pt that has pt's colour with color.
		/// </summary>
		public static void Fill(Bitmap bitmap, Point pt, Color color)
		{
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				IntPtr hDC = g.GetHdc();
				IntPtr memDC = Gdi.CreateCompatibleDC(hDC);
				using (GdiObject hBitmap = GdiObject.Select(bitmap.GetHbitmap(), memDC))
				using (GdiObject brush = GdiObject.Select(Gdi.CreateSolidBrush(ColorTranslator.ToWin32(color)), memDC))
				{
					Gdi.ExtFloodFill(memDC, pt.X, pt.Y, Gdi.GetPixel(memDC, pt.X, pt.Y), Gdi.FLOODFILLSURFACE);
					Gdi.BitBlt(hDC, 0, 0, bitmap.Width, bitmap.Height, memDC, 0, 0, TernaryRasterOperations.SRCCOPY);
				}
				Gdi.DeleteDC(memDC);
				g.ReleaseHdc(hDC);
			}
		}
	}
}
