/*
 * Checks that FloodFiller.Fill recolours only the white pixels inside a one-pixel black outline,
 * leaving the outline and the white outside as they were.
 */
using System.Drawing;
using FloodFill;
using Xunit;

namespace WinForms_State_Puzzle.Tests
{
	public class FloodFillTests
	{
		[Fact]
		public void FillColoursTheInsideOfAnOutlineOnly()
		{
			Bitmap bitmap = new Bitmap(40, 40);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				// With a one-pixel pen the outline covers x and y 10 to 30 inclusive, so (11,29)
				// is the inner corner and (31,20) lies just past the right edge.
				g.DrawRectangle(Pens.Black, 10, 10, 20, 20);
			}
			FloodFiller.Fill(bitmap, new Point(20, 20), Color.Red);
			Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 20).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(11, 29).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(10, 20).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(31, 20).ToArgb());
		}
	}
}
