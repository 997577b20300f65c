/*
 * Static helpers that read a named string, object or image from an assembly's resources, creating
 * a new ResourceManager on each call.
 */
using System.Resources;
using System.Reflection;
using System.Drawing;

namespace UFIDA.U8.UAP.IDE.BizDAE
{
	/// <summary>
	/// ResourceHelper的摘要说明。
	/// </summary>
	public class ResourceHelper
	{
		public static string GetString(string baseName, Assembly asm, string name)
		{
			ResourceManager rm = new ResourceManager(baseName, asm);
			return rm.GetString(name);
		}

		public static object GetObject(string baseName, Assembly asm, string name)
		{
			ResourceManager rm = new ResourceManager(baseName, asm);
			return rm.GetObject(name);
		}

		public static Image GetImage(string baseName, Assembly asm, string name)
		{
			object obj = GetObject(baseName, asm, name);
			// Icon resources are converted to bitmaps. Any other object that is not an Image
			// yields null.
			if (obj is Icon)
				obj = ((Icon)(obj)).ToBitmap();
			return obj as Image;
		}
	}
}
