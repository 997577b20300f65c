// Stand-in for the Infragistics tab control's tab collection.
using System.Collections;

namespace Infragistics.WebUI.UltraWebTab
{
	public partial class TabCollection : CollectionBase
	{
		public Tab this[int index]
		{
			get { return (Tab)List[index]; }
		}

		public int Add(Tab tab)
		{
			return List.Add(tab);
		}
	}
}
