namespace SELSARO.SYDAFEN.Common.Enum
{
	/// <summary>
	/// 草稿类型
	/// </summary>
	public enum DraftTypeEnum
	{
        /// <summary>
        /// 简单
        /// </summary>
		Simple = 1,
        /// <summary>
        /// 复杂
        /// </summary>
		Complete = 2
	}
}
