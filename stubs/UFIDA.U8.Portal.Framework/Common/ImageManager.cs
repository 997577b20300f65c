// Stand-in for the portal's image store: the images of the portal's Images folder (beside the portal program), by
// file name; null for an image the folder does not hold.
using System;
using System.Drawing;
using System.IO;

namespace UFIDA.U8.Portal.Common
{
	public partial class ImageManager
	{
		public static Image GetImage(string name)
		{
			string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images"), name);
			return File.Exists(file) ? Image.FromFile(file) : null;
		}
	}
}
