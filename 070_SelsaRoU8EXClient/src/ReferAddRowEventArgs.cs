using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client
{
	// 根据右边的参照框加载左边的单表
	public delegate void ReferAddAllRowEventHandler(object sender, int rowCount, ReferVoucherArgs arg);
	// 根据表体参照生单 加载一行
	public delegate void ReferAddRowEventHandler(object sender, ref int row, ReferVoucherArgs arg);
}
