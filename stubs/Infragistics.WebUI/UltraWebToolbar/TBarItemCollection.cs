// Stand-in for the Infragistics toolbar's item collection: the buttons in the order the markup declares them.
using System.Collections;

namespace Infragistics.WebUI.UltraWebToolbar
{
	public partial class TBarItemCollection : CollectionBase
	{
		public TBarButton this[int index]
		{
			get { return (TBarButton)List[index]; }
		}

		public int Add(TBarButton button)
		{
			return List.Add(button);
		}

		/// <summary>The button with this key, or null.</summary>
		public TBarButton FromKey(string key)
		{
			foreach (TBarButton button in List)
			{
				if (button.Key == key)
					return button;
			}
			return null;
		}
	}
}
