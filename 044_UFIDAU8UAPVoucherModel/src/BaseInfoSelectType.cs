namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 基础信息选择方式
	/// </summary>
	public enum BaseInfoSelectType
	{
        /// <summary>
		/// 参照
		/// </summary>
		Refer = 0,
		/// <summary>
		/// 单选
		/// </summary>
		SingleSelect = 1,
		/// <summary>
		///多选 
		/// </summary>
		MultiSelect = 2,
	}
}
