using UFIDA.U8.Portal.Framework.Viewers;

namespace UFIDA.U8.Portal.MTC.Navigations
{
    /// <summary>
    /// A navigation node as the navigation tree shows it; shown while the node is valid.
    /// </summary>
    public class MTCStructuredData : StructuredData
    {
        public MTCStructuredData(NavigationNode navNode)
            : base(navNode)
        {
        }

        public NavigationNode NavNode
        {
            get { return (NavigationNode)Tag; }
        }

        public override bool Visible
        {
            get { return NavNode.Valid; }
        }
    }
}
