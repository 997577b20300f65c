namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 树节点: the code and the text shown of one node of an ITree.
	/// </summary>
	public struct SimpleNode
	{
		public string Code;
		public string Text;
	}
}
