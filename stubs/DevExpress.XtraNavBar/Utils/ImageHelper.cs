// Stand-in for the DevExpress XtraNavBar library's DevExpress.Utils namespace, from a commercial
// Windows Forms navigation bar that no package registry serves. The bar's image lists are set as
// plain objects (an ImageList here); this draws one of their images.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	internal static class ImageHelper
	{
		/// <summary>Draws image <paramref name="index"/> of an ImageList into the rectangle; false when there is none.</summary>
		internal static bool Draw(Graphics g, object images, int index, Rectangle r)
		{
			ImageList list = images as ImageList;
			if (list == null || index < 0 || index >= list.Images.Count) return false;
			g.DrawImage(list.Images[index], r);
			return true;
		}
	}
}
