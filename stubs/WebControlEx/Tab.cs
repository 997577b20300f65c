// Stand-in for a tab of the WebControlEx tab strip (third-party web control).
namespace WebControlEx
{
    public partial class Tab
    {
        public string Text { get; set; }
        public string NodeID { get; set; }
        public string NodeData { get; set; }
        public string NodeName { get; set; }
    }
}
