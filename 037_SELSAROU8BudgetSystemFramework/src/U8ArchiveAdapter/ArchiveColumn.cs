namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
	/// <summary>
	/// 档案栏目信息管理类
	/// </summary>
	public class ArchiveColumn
	{
		/// <summary>
		/// Plain holder of one column definition; values are set once in the constructor and
		/// exposed read-only.
		/// </summary>
		private string m_strName ;		// 栏目名称
		private string m_strField ;		// 栏目在业务表中的字段名称
		private string m_strQryField ;	// 栏目用来进行设置过滤条件的字段
		private bool m_bMustSelect ;	// 是否必选(在资料权限里需要弹出窗口让用户填写)

		/// <summary>
		/// 初始化类的实例
		/// </summary>
		/// <param name="strName">栏目名称</param>
		/// <param name="strField">栏目在业务表中的字段名称</param>
		/// <param name="strQryField">栏目用来进行设置过滤条件的字段</param>
		/// <param name="bMustSelect">是否必选</param>
		public ArchiveColumn(string strName, string strField, string strQryField, bool bMustSelect)
		{
			m_strName = strName ;
			m_strField = strField ;
			m_strQryField = strQryField ;
			m_bMustSelect = bMustSelect ;
		}


		//栏目名称
		public string Name
		{
			get
			{
				return m_strName ;
			}
		}

		//栏目在业务表中的字段名称
		public string Field
		{
			get
			{
				return m_strField ;
			}
		}

		//栏目用来进行设置过滤条件的字段
		public string QryField
		{
			get
			{
				return m_strQryField ;
			}
		}

		//是否必选(在资料权限里需要弹出窗口让用户填写)
		public bool IsMustSelect
		{
			get
			{
				return m_bMustSelect ;
			}
		}
	}
}
