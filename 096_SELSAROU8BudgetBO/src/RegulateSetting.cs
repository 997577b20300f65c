/*
 * Plain holder for a saved query setting: an operator ID, a query name, a query type name and a
 * query condition string. Each is read and written unchanged, with no checks and no default other
 * than null.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 指标调整设置
	/// </summary>
	public class RegulateSetting
	{
        private string mUserID;
        private string mQueryName;
        private string mQueryTypeName;
        private string mQueryInfo;

		/// <summary>
		/// 构造函数
		/// </summary>
		public RegulateSetting()
		{
		}

        /// <summary>
        /// 操作员编码
        /// </summary>
        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }
        /// <summary>
        /// 查询名称
        /// </summary>
        public string QueryName
        {
            get { return mQueryName; }
            set { mQueryName = value; }
        }
        /// <summary>
        /// 查询类型名称
        /// </summary>
        public string QueryTypeName
        {
            get { return mQueryTypeName; }
            set { mQueryTypeName = value; }
        }
        /// <summary>
        /// 查询条件
        /// </summary>
        public string QueryInfo
        {
            // QueryInfo is stored as an opaque string; nothing here parses it.
            get { return mQueryInfo; }
            set { mQueryInfo = value; }
        }
	}
}
