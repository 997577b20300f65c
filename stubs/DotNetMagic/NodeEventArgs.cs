// Stand-in for the DotNetMagic node event arguments: the node an event concerns.
using System;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(Node node)
		{
			Node = node;
		}

		public Node Node { get; private set; }
	}
}
