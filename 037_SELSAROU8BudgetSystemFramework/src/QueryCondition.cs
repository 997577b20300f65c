namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 查询条件，用于非关系显示的界面中查询
	/// </summary>
	public class QueryCondition
	{
		//匹配代码或名称
		private string cCodeOrName;

    /// <summary>
    /// Stores the code-or-name match text, mapping an empty string to null so that "no filter" is
    /// always null.
    /// </summary>
    public QueryCondition(string queryCodeOrName)
    {
      if (queryCodeOrName == "")
      {
        queryCodeOrName = null;
      }
      cCodeOrName = queryCodeOrName;
    }

    public string MatchCodeOrName
    {
      get
      {
        return cCodeOrName;
      }
    }
	}
}
