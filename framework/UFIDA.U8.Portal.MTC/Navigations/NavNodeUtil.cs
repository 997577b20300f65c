/*
 * Copies a navigation tree into viewer data node by node, invalid nodes included, since each
 * data's Visible hides those.
 */
namespace UFIDA.U8.Portal.MTC.Navigations
{
    public class NavNodeUtil
    {
        /// <summary>The navigation tree as the tree viewer's content.</summary>
        public static MTCStructuredData ConvertTo(NavigationNode root)
        {
            MTCStructuredData data = new MTCStructuredData(root);
            foreach (NavigationNode child in root.ChildNodes)
                data.Children.Add(ConvertTo(child));
            return data;
        }
    }
}
