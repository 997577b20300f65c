// Stand-in for the portal's label provider: the text and image a viewer shows for an element.
using System.Drawing;

namespace UFIDA.U8.Portal.Framework.Viewers
{
	public partial interface ILabelProvider
	{
		string GetText(object element);

		Image GetImage(object element);
	}
}
