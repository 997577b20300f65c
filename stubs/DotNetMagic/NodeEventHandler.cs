// Stand-in for the DotNetMagic node event handler: the tree control and the node concerned.
namespace Crownwood.DotNetMagic.Controls
{
	public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);
}
