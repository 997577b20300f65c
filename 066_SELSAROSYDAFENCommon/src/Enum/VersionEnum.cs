namespace SELSARO.SYDAFEN.Common.Enum
{
	/// <summary>
	/// 汇总业务中的版本类型
	/// </summary>
	public enum VersionEnum
	{
		/// <summary>
		/// 合计版
		/// </summary>
		Sum=1,
        /// <summary>
        /// 借方抵消版
        /// </summary>
		ElimDebit=2,
        /// <summary>
        /// 贷方抵消版
        /// </summary>
		ElimLoan=3,
        /// <summary>
        /// 合并版
        /// </summary>
		Consolidation=4,
        /// <summary>
        /// 调整版
        /// </summary>
		Adjust=5
    }
}
