/*
 * Wraps a general filter component so a list can get filter conditions from it and push them into
 * the list's main query and statistic query. The caller sets Login, VBLogin, MetaInfo and
 * ListService and then calls Initialize, which copies the filter set ID and default condition from
 * the metadata and creates the filter object that ChangeFilterInfo needs. ChangeFilterInfo opens
 * the filter, may apply a where clause built from the default XML condition, and then copies the
 * filter's where clause and item values into both queries. Dispose releases the filter object.
 */
using System;
using System.ComponentModel;
using System.Xml;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.UAP.UI.Runtime.List;
using UFIDA.U8.UAP.UI.Runtime.List.Exceptions;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFGeneralFilter;
using U8Login;
using System.Diagnostics;
using UFIDA.U8.Portal.Proxy;
using UFIDA.U8.UAP.UI.Runtime.List.Filter;

namespace UFIDA.U8.UAP.UI.Runtime.List.Filter
{
	/// <summary>
	/// 用于管理过滤模式的实现对象
	/// </summary>
	public partial class U8FilterService : System.ComponentModel.Component,IFilterService
	{
		private SelsaRo.U8.Framework.Login.UI.clsLogin _login=null;
		private object _vbLogin =null;
		private UFIDA.U8.UAP.UI.Runtime.List.Metas.FilterMeta _metaInfo=null;
		private UFGeneralListService _listService = null;
		/// <summary>
		/// Copied from MetaInfo in Initialize; when it is blank, ChangeFilterInfo opens no filter.
		/// </summary>
		private string _filterID;
		/// <summary>
		/// Initialize overwrites any value set through the property with
		/// MetaInfo.DefaultFilterCondition.
		/// </summary>
		private string _defaultFilterCondition;
		private UFGeneralFilter.FilterSrvClass  _filterSrv;//过滤服务
		#region IFilterService 成员
		/// <summary>
		/// 过滤服务的VBLogin
		/// </summary>
		public object VBLogin
		{
			get{return _vbLogin;}
			set{this._vbLogin=value;}
		
		}
		/// <summary>
		/// U8登录对象
		/// </summary>
		public SelsaRo.U8.Framework.Login.UI.clsLogin Login
		{
			get
			{
				
				return this._login;
			}
			set
			{
				_login=value;
			}
		}
		/// <summary>
		/// 过滤服务的元数据对象
		/// </summary>
		public FilterMeta MetaInfo
		{
			get
			{

				return this._metaInfo;
			}
			set
			{
				
				this._metaInfo=value;
				

			}
		}
		/// <summary>
		/// 访问数据库服务的接口
		/// </summary>
		public UFGeneralListService ListService
		{
			get
			{
				return this._listService;
			}
			set
			{
				this._listService=value;
			}

		}
		/// <summary>
		/// 默认过滤条件
		/// </summary>
		public string DefaultFilterCondition
		{
		    get{ return this._defaultFilterCondition;}
			set{ this._defaultFilterCondition=value;}
		}
		/// <summary>
		/// 初始化服务
		/// </summary>
		public void Initialize()
		{
			// Each dependency is checked in turn, and a NullReferenceException names the first one
			// missing.
			if(Login==null)
				throw new System.NullReferenceException("Login is null!");
			
			if(MetaInfo==null)
				throw new System.NullReferenceException("MetaInfo is null!");

			if(ListService==null)
				throw new System.NullReferenceException("ListService is null!");

			this._filterID =MetaInfo.FilterSetID;
			this._defaultFilterCondition=MetaInfo.DefaultFilterCondition;
			// _filterSrv is created only here, so ChangeFilterInfo needs Initialize to have run
			// first.
			this._filterSrv = new UFGeneralFilter.FilterSrvClass();	
		}
		/// <summary>
		/// 改变过滤器中信息
		/// </summary>
		/// <returns></returns>
		public string ChangeFilterInfo()
		{
			// Passes false for beHidden.
			return ChangeFilterInfo(false);
		}
	
		public string ChangeFilterInfo(bool beHidden)
		{	
			
			if(_filterID.Trim()!="")
			{

				object   errInfo="";
                string subId = Login.GetLoginInfo().cSubID;
                // Gives the filter component the portal form handle as a 32-bit integer before it
                // is opened.
                _filterSrv.GetPortalHwnd(_listService._portalFormHandle.ToInt32());
				// While the filter has no item list, it is opened once with autoHidden true to
				// load it, and only then is the default condition built and the filter opened
				// again with the caller's beHidden.
				if (_filterSrv.FilterList == null)
				{
					bool autoHidden = true;
					bool loadOk;
					loadOk = _filterSrv.OpenFilter(VBLogin,_filterID,"", subId,ref errInfo,ref autoHidden);
				}
				InitDefaultFilter(beHidden, ListService.DataAccessor.BeERQuery);
                bool b = _filterSrv.OpenFilter(VBLogin, _filterID, "", subId, ref errInfo, ref beHidden);
				// A false result throws FilterExitException, so SetFilterInfo and the return below
				// are skipped.
				if(!b) throw new FilterExitException("过滤推出");

				SetFilterInfo(beHidden);
			}
                // ER queries take the data-access where (GetDAEWhere); all others take the SQL
                // where.
                return ListService.DataAccessor.BeERQuery ? _filterSrv.GetDAEWhere : _filterSrv.GetSQLWhere();
				
		}
		/// <summary>
		/// 设置过虑条件
		/// </summary>
		/// <param name="beHidden"></param>
		private void SetFilterInfo(bool beHidden)
		{
			// The same where clause goes to both queries so the list and its statistics are
			// filtered alike.
			string wherePart = ListService.DataAccessor.BeERQuery ? _filterSrv.GetDAEWhere : _filterSrv.GetSQLWhere();
			ListService.Query.FilterWherePart=wherePart;
			ListService.StatisticQuery.FilterWherePart=wherePart;

			ListService.ChangeVoucherSumState(_filterSrv.ShowSumType);

			// Without a filter item list, only the where clause and sum state are updated.
			if(_filterSrv.FilterList == null)
				return ;

			// Old values are removed first so a value cleared in this run does not linger.
			ClearParameters();//清除原来的参数

			if(ListService.Query.FilterWherePart!=null
				&& ListService.Query.FilterWherePart.Trim()!="" 
				&& ListService.DataAccessor.NeedQueryParameter)
			{//设置新的参数
				foreach(UFGeneralFilter.FilterItem item in _filterSrv.FilterList)
				{
					// Keys are trimmed and lowercased, e.g. " cCode " becomes "ccode", and a
					// second value goes under "ccode__2", the same naming ClearParameters removes.
					string key = item.Key.Trim().ToLower();
					string strVar1 = item.varValue;
					string strVar2 = item.varValue2;

					// Empty values add no parameter.
					if(strVar1 != null && strVar1 != "")
					{
						ListService.Query.Parameters[key] = strVar1;
						ListService.StatisticQuery.Parameters[key] = strVar1;
					}

					if(strVar2 != null && strVar2 != "")
					{
						ListService.Query.Parameters[key +"__2"] = item.varValue2;
						ListService.StatisticQuery.Parameters[key+"__2"] = item.varValue2;
					}
				}
			}
		}
		
		private void InitDefaultFilter(bool beHidden,bool beERQuery)
		{
			// The always-true "2=2" lets each item append " AND ..." without a first-term check.
			string sDALFilter = "2=2";//数据访问层
			string sSQLFilter = "2=2";//sql couse子句

			if(_defaultFilterCondition!=null
				&& _defaultFilterCondition != "")
			{

				System.Xml.XmlDocument vDoc = new System.Xml.XmlDocument();
				
				vDoc.LoadXml(_defaultFilterCondition);
				// Only Item elements directly under the FilterItems root are read; LoadXml throws
				// on malformed XML.
				XmlNodeList vNodeList = vDoc.SelectNodes("/FilterItems/Item");

				foreach(XmlNode item in vNodeList)
				{
					string key = "";
					string operator1 ="";
					string operator2 ="";
					string var1 = "";
					string var2 = "";

					// Items with no key or an empty key are skipped.
					if(item.Attributes["key"] == null 
						|| item.Attributes["key"].Value =="")
					{
						continue ;
					}
					key = item.Attributes["key"].Value;

					if(item.Attributes["operator1"] != null
						&& item.Attributes["operator1"].Value != "")
					{
						operator1 = item.Attributes["operator1"].Value;
					}
					if(item.Attributes["operator2"]!=null
						&& item.Attributes["operator2"].Value!="")
					{
						operator2 = item.Attributes["operator2"].Value;
						
					}

					if(item.Attributes["val1"]!=null)
					{
						var1 = item.Attributes["val1"].Value;
						// Operators other than "in" (any case) quote the value and double embedded
						// quotes, e.g. key cCode, operator1 "=", val1 O'B gives " AND cCode
						// ='O''B' ". With "in", the value is appended as is and must carry its own
						// parentheses.
						if(operator1.ToLower()!="in")
						{
							string quoted1 = var1.Replace("'", "''");
							sDALFilter +=" AND #FN["+key +"] "+operator1+"'"+quoted1+"' ";
							sSQLFilter +=" AND "+key +" "+operator1+"'"+quoted1+"' ";
						}
						else
						{
							sDALFilter +=" AND #FN["+key +"] "+operator1+" "+var1+"  ";
							sSQLFilter +=" AND "+key +" "+operator1+" "+var1+" ";
						}

						
					}
					// val2 applies operator2 to the same key, ANDed with the val1 term, e.g. ">="
					// and "<=" for a range.
					if(item.Attributes["val2"]!=null)
					{
						var2 = item.Attributes["val2"].Value;
						if(operator2.ToLower()!="in")
						{
							string quoted2 = var2.Replace("'", "''");
							sDALFilter +=" AND #FN["+key +"] "+operator2+"'"+quoted2+"' ";
							sSQLFilter +=" AND "+key +" "+operator2+"'"+quoted2+"' ";
						}
						else
						{
							sDALFilter +=" AND #FN["+key +"] "+operator2+" "+var2+"  ";
							sSQLFilter +=" AND "+key +" "+operator2+" "+var2+" ";
						}
						
					}

					
				}
			}

			// The built clause is applied only when the filter is hidden; SetFilterInfo replaces
			// it once OpenFilter succeeds.
			if(beHidden)
			{
				System.Diagnostics.Debug.WriteLine("当前过滤窗口隐藏,当前的过滤条件为:"+sDALFilter);
				ListService.Query.FilterWherePart = beERQuery?sDALFilter:sSQLFilter;
				ListService.StatisticQuery.FilterWherePart = beERQuery?sDALFilter:sSQLFilter;
			}



		}
		/// <summary>
		/// 清除参数
		/// </summary>
		protected void ClearParameters()
		{
			// Nothing is removed when the query has no parameters or the filter has no items.
			if(ListService.Query.Parameters.Count==0)
				return;

			if(	(_filterSrv==null)
				|| (_filterSrv.FilterList == null) 
				||(_filterSrv.FilterList.Count ==0)
				)
				return;

			//清除参数
			foreach(UFGeneralFilter.FilterItem item in _filterSrv.FilterList)
			{
				string key = item.Key.Trim().ToLower();
				// Presence is checked only in Query; StatisticQuery loses the same key without a
				// check.
				if(ListService.Query.Parameters.ContainsKey(key))
				{
				    ListService.Query.Parameters.Remove(key);
					ListService.StatisticQuery.Parameters.Remove(key);
					// The "__2" key is removed only for items that are not single and whose first
					// key was present.
					if(!item.IsSingleItem)
					{//删除存在的旧的参数
						key +="__2";
						ListService.Query.Parameters.Remove(key);
						ListService.StatisticQuery.Parameters.Remove(key);
					}
				}
			}

		}
		#endregion

		#region IDisposable 成员
		/// <summary>
		/// 释放过滤服务对象
		/// </summary>
		/// <param name="disposing">释放方式true or false</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Setting the field to null makes ClearParameters return early afterwards.
				ListUtil.ReleaseComObj(_filterSrv);
				_filterSrv = null;
			}
			base.Dispose( disposing );
		}
		#endregion
	}

}
