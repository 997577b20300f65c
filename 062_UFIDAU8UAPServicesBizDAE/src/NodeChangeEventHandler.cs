namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// 节点变化事件
	/// </summary>
	public delegate void NodeChangeEventHandler(object sender, DTTreeNode node);
}
