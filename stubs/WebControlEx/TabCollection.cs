// Stand-in for the tabs of the WebControlEx tab strip (third-party web control), in order.
using System.Collections;

namespace WebControlEx
{
    public partial class TabCollection : CollectionBase
    {
        public Tab this[int index]
        {
            get { return (Tab)List[index]; }
        }

        public void Add(Tab tab)
        {
            List.Add(tab);
        }
    }
}
