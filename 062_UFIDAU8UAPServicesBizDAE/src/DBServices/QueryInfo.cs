using System;
using System.Data;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	/// <summary>
	/// 数据查询参数。
	/// </summary>
	[Serializable]
	public class QueryInfo
	{ 
		#region 属性
		/// <summary>
		/// 是否过滤重复记录。
		/// </summary>
		private bool _distinct;
		public bool Distinct
		{
			get{ return _distinct; }
			set{ _distinct = value; }
		}


		/// <summary>
		/// 是否需要数据分页，
		/// </summary>
		private bool _needPagination;
		public bool NeedPagination 
		{
			get{ return _needPagination; }
			set{ _needPagination = value; }
		}

		/// <summary>
		/// 是否返回本次数据查询总页数。
		/// </summary>
		private bool _returnPageCount;
		public bool ReturnPageCount  
		{
			get{ return _returnPageCount; }
			set{ _returnPageCount = value; }
		}

		/// <summary>
		/// 数据每页记录数。
		/// </summary>
		private int _pageSize;
		public int PageSize
		{
			get{ return _pageSize; }
			set{ _pageSize = value; }
		}
	
		/// <summary>
		/// 期望的当前数据页。
		/// </summary>
		private int _currentPageIndex;
		public int CurrentPageIndex
		{
			get{ return _currentPageIndex; }
			set{ _currentPageIndex = value; }
		}

		/// <summary>
		/// 用户临时结果的DataTable的名称。
		/// </summary>
		private string _resultTableName;
		public string ResultTableName
		{
			get{ return _resultTableName; }
			set{ _resultTableName = value; }
		}

		/// <summary>
		/// 用户SQL语句。
		/// </summary>
		private string _sql;
		public string Sql
		{
			get{ return _sql; }
			set{ _sql = value; }
		}

		/// <summary>
		/// 用户SQL语句类型。
		/// </summary>
		private CommandType _commandType;
		public CommandType CommandType
		{
			get{ return _commandType; }
			set{ _commandType = value; }
		}

		/// <summary>
		/// SQL语句参数列表。
		/// </summary>
		private VBHashtable _parameters;
		public VBHashtable Parameters
		{
			get{ return _parameters; }
			set{ _parameters = value; }
		}
		#endregion 属性

		#region 构造函数和相关方法
		// Disallow construction without data.
		private QueryInfo() : this(false,false,false,-1,-1,"DataTable1","",CommandType.Text){}

		/// <summary>
		/// QueryInfo构造函数。
		/// </summary>
		/// <param name="distinct">是否过滤重复数据。</param>
		/// <param name="needPagination">是否需要分页。</param>
		/// <param name="returnPageCount">是否返回查询结果总页码数。</param>
		/// <param name="pageSize">单页记录数量。</param>
		/// <param name="currentPageIndex">当前查询的数据页码。</param>
		/// <param name="resultTableName">数据查询结果的DataTable的名称。</param>
		/// <param name="sql">要执行的SQL语句。</param>
		/// <param name="commandType">要执行的SQL语句类型。</param>
		public QueryInfo(bool distinct,bool needPagination ,bool returnPageCount,int pageSize,int currentPageIndex,
			string resultTableName,string sql,CommandType commandType)
		{
			// A fresh, empty parameter table is created for every instance, so Parameters is never
			// null right after construction.
			this.Distinct = distinct;
			this.NeedPagination = needPagination;
			this.ReturnPageCount = returnPageCount;
			this.PageSize = pageSize;
			this.CurrentPageIndex = currentPageIndex;
			this.ResultTableName = resultTableName;
			this.Sql = sql;
			this._commandType = commandType;
			this._parameters = new VBHashtable();
		}
		#endregion //构造函数和相关方法
	}//--class end
}
