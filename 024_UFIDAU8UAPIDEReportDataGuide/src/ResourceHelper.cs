/*
 * Loads localized strings, objects and images from an assembly's embedded resources by base name,
 * creating a new ResourceManager on each call; GetImage builds on GetObject.
 */
using System.Text;
using System.Resources;
using System.Reflection;
using System.Drawing;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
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
            // An Icon resource is converted to a Bitmap; anything that is neither an Icon nor an
            // Image yields null.
            if(obj is Icon)
                obj = ((Icon)obj).ToBitmap();

            return obj as Image;
        }
    }
}
