namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Implemented by objects that can report whether they are currently in use.
	/// </summary>
	public interface CodeUser
	{
        /// <summary>
        /// 被使用
        /// </summary>
        /// <returns></returns>
		bool IsUsed();
	}
}
