using System.Drawing;
using System.IO;

namespace UFIDA.U8.UAP.Resources
{
    /// <summary>The platform's images, by code (Images/&lt;code&gt;.png in this assembly).</summary>
    public class Images
    {
        /// <summary>The image of a code; null when the platform has none.</summary>
        public static Image GetBmp(string name)
        {
            Stream stream = typeof(Images).Assembly.GetManifestResourceStream("UFIDA.U8.UAP.Resources.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }
    }
}
