/*
 * A table whose XML identity comes from its owning QuerySetting. It writes itself as a ResultTable
 * element, creates QueryResultColumn columns, and builds its column XPath from the query's table
 * XPath. Because it lists IXmlFormatter again, its explicit members replace Table's. Owner, XPath,
 * secondary-development items and project number therefore all come from the query, and Owner and
 * XPath cannot be set.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 查询结果集合对象
	/// 映射QuerySetting的ResultTable属性.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("43F56D6F-AC66-49c8-8CA6-764265C27C6E")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.QueryResultTable")]
	public class QueryResultTable : Table,IXmlFormatter
	{		
		private QuerySetting _query;
		#region IXmlFormatter 成员
		IXmlFormatter IXmlFormatter.Owner
		{
			get
			{
				return this._query;
			}
			set
			{
				throw new NotSupportedException("Error QueryResultTable Owner.Set Invoke!");				
			}
		}
		string IXmlFormatter.XPath
		{
			get
			{
				return this._query.GetTableXPath();
			}
			set
			{
				throw new NotSupportedException("QueryResultTable::IXmlFormatter.XPath.Set");
			}
		}
		System.Collections.ArrayList IXmlFormatter.SecDevItems
		{
			get
			{
				return ((IXmlFormatter)_query).SecDevItems;
			}
			set
			{
				((IXmlFormatter)this._query).SecDevItems = value;
			}
		}
		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				return ((IXmlFormatter)this._query).SecDevProjectNo;
			}
			set
			{
                ((IXmlFormatter)this._query).SecDevProjectNo = value;
			}
		}
		bool IXmlFormatter.IncludeSecDevInfo
		{
			get
			{
				return ((IXmlFormatter)_query).IncludeSecDevInfo;
			}
			set
			{
				((IXmlFormatter)this._query).IncludeSecDevInfo = true;
			}
		}
		#endregion

		/// <summary>
		/// Starts with an empty name and description.
		/// </summary>
		internal QueryResultTable(QuerySetting query) : this("","",query)
		{
		}
		internal QueryResultTable(string name,string description,QuerySetting query) : base(name,description)
		{
			this._query = query;
		}
		protected override string GetXmlElementName()
		{
			return "ResultTable";
		}
		protected override TableColumn GetNewColumn()
		{
			return new QueryResultColumn();
		}
		/// <summary>
		/// Example: a query table XPath Q gives Q/Column.
		/// </summary>
		protected override string GetColumnXPath()
		{
			return ((IXmlFormatter)this).XPath + "/Column";
		}
	}
}
