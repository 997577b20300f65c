namespace UFIDA.U8.UAP.Voucher.Model
{
   /// <summary>
   /// 属性显示状态
   /// </summary>
	public enum AttributeState
	{
       /// <summary>
       /// 可用
       /// </summary>
		Enabled = 0,
       /// <summary>
       /// 只读
       /// </summary>
		ReadOnly = 1,
       /// <summary>
       /// 不可用
       /// </summary>
		Disable = 2,
	}
}
