using System.Collections.Generic;
using UFIDA.U8.Portal.MTC.Navigations;

namespace UFIDA.U8.Portal.MTC.Common
{
    public class MessageDisplaySetUtil
    {
        /// <summary>
        /// The list columns of a navigation node: its own, else the nearest ancestor's.
        /// </summary>
        public static void GetDisplaySet(NavigationNode navNode, out List<MessageDisplaySet> sets)
        {
            sets = new List<MessageDisplaySet>();
            for (NavigationNode node = navNode; node != null; node = node.Parent)
            {
                if (node.DisplaySets.Count > 0)
                {
                    sets.AddRange(node.DisplaySets);
                    return;
                }
            }
        }
    }
}
