using System;
namespace FloodFill
{
	/// <summary>
	/// Handle wrapper. Dispose restores any context selection before deleting the handle.
	/// </summary>
	public struct GdiObject : IDisposable
	{
		IntPtr obj;
		IntPtr hDC;
		IntPtr origObj;
		public GdiObject(IntPtr hObj)
		{
			// hDC and origObj aren't used, so we can set them all to zero
			obj = hObj;
			hDC = origObj = IntPtr.Zero;
		}

		public static GdiObject Select(IntPtr hObj, IntPtr hDC)
		{
			// hDC and origObj get used, so these are actually what they will be
			return new GdiObject(hObj) {hDC=hDC, origObj=Gdi.SelectObject(hDC, hObj)};
		}

		public static implicit operator IntPtr(GdiObject wrapper)
		{
			return wrapper.obj;
		}

		/// <summary>
		/// The original object is selected back into the context before the handle is deleted. Each
		/// step runs once, because its field is zeroed after it.
		/// </summary>
		public void Dispose()
		{
			if(hDC != IntPtr.Zero)
			{
				// Restore the old object to the context
				Gdi.SelectObject(hDC, origObj);
				hDC = IntPtr.Zero;
			}

			if(obj != IntPtr.Zero)
			{
				// Delete the GDI object
				Gdi.DeleteObject(obj);
				obj = IntPtr.Zero;
			}
		}
	}

}
