/*
 * Describes one query, either as separate select, where, order-by, group-by and having parts or as
 * a SQL script, together with paging options and a list of row-authorization entries, and exposes
 * it to COM. Every text-part setter clears _cacheStr when the value changes. GetCacheStr then
 * rebuilds a SHA-512 key from the normalized text parts and keeps it until the next change.
 * TopNum, paging and row-authorization data are not part of that key. Clone copies every value but
 * shares the same row-authorization list.
 */
using System;
using System.Security;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;


namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[ComVisible(true)]
	[Guid("DE93A72A-84DA-45c8-9E32-8BF7969C9C23")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.DynamicQuerySetting")]	
	public class DynamicQuerySetting
	{
		#region Accessors
		
		public VBArrayList RowAuthInfos
		{
			get{return _rowAuthInfos;}
		}

		public string QueryName
		{
			get{return _queryName;}
			set
			{
				// Setting the same value leaves the cached key in place; any real change clears it
				// so GetCacheStr recomputes.
				if (_queryName==value) return;
				_queryName=value;
				_cacheStr="";
			}
		}
		
		public string SelectPart
		{
			get{return _selectPart;}
			set
			{
				if (_selectPart==value) return;
				_selectPart=value;
				_cacheStr="";
			}
		}

		public string WherePart
		{
			get{return _wherePart;}
			set
			{
				if (_wherePart==value) return;
				_wherePart=value;
				_cacheStr="";
			}
		}

		public string OrderByPart
		{
			get{return _orderByPart;}
			set
			{
				if (_orderByPart==value) return;
				_orderByPart=value;
				_cacheStr="";
			}
		}

		public string HavingPart
		{
			get{return _havingPart;}
			set
			{
				if (_havingPart==value) return;
				_havingPart=value;
				_cacheStr="";
			}
		}

		public string GroupByPart
		{
			get{return _groupByPart;}
			set
			{
				if (_groupByPart==value) return;
				_groupByPart=value;
				_cacheStr="";
			}
		}

		public string SqlScript
		{
			get{return _sqlScript;}
			set
			{
				if (_sqlScript==value) return;
				_sqlScript=value;
				_cacheStr="";
			}
		}

		public int TopNum
		{
			get{return _topNum;}
			set{_topNum=value;}
		}

		public bool NeedPagination
		{
			get{return _needPagination;}
			set{_needPagination=value;}
		}

		public bool ReturnPageCount
		{
			get{return _returnPageCount;}
			set{_returnPageCount=value;}
		}

		public int PageSize
		{
			get{return _pageSize;}
			set
			{
				// Zero and negative sizes are rejected; the constructors go through this setter,
				// so a bad pageSize fails construction.
				if (value<=0)
				{
					throw new System.Exception("PageSize must bigger than 0 !");
				}
				_pageSize=value;
			}
		}

		public int CurrentPageIndex
		{
			get{return _currentPageIndex;}
			set
			{
				// Page indexes are 1-based: 0 throws, and the default constructor uses 1.
				if (value<=0)
				{
					throw new System.Exception("CurrentPageIndex must bigger than 0 !");
				}
				_currentPageIndex=value;
			}
		}

		public string UNCHANGE
		{
			// Returns the same literal as S_UNCHANGE; as an instance member it can be reached
			// through the COM class interface, which exposes no static members.
			get{return "UNCHANGE";}
		}

		public static string S_UNCHANGE
		{
			get{return "UNCHANGE";}
		}
		#endregion
		#region Internal fields
		
		private string _queryName;
		private string _selectPart;
		private string _wherePart;
		private string _orderByPart;
		private string _havingPart;
		private string _groupByPart;			
		private string _sqlScript;
		private int  _topNum;
		private string _cacheStr;
		private bool _needPagination;
		private bool _returnPageCount;
		private int _pageSize;
		private int _currentPageIndex;
		private VBArrayList _rowAuthInfos;

		#endregion
		/// <summary>
		/// Defaults: empty query name, every part set to the UNCHANGE literal, no pagination, page
		/// 1, page size 30.
		/// </summary>
		public DynamicQuerySetting():this("",S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,false,false,1,30)
		{
		}

		/// <summary>
		/// Ctr
		/// </summary>
		public DynamicQuerySetting(string queryName,string selectPart,string wherePart,string orderByPart, string groupByPart,string havingPart,bool needPagination,bool returnPageCount,int currentPageIndex,int pageSize)
		{
			QueryName=queryName;
			SelectPart=selectPart;
			WherePart=wherePart;
			OrderByPart=orderByPart;
			GroupByPart=groupByPart;
			HavingPart=havingPart;
			TopNum=-1;
			_cacheStr="";
			NeedPagination=needPagination;
			ReturnPageCount=returnPageCount;			
			// CurrentPageIndex is set before PageSize, so if both values are invalid, the
			// exception names the page index.
			CurrentPageIndex=currentPageIndex;
			PageSize=pageSize;
			_rowAuthInfos=new VBArrayList();
		}

		/// <summary>
		/// Ctr
		/// </summary>
		public DynamicQuerySetting(string sqlScript,bool needPagination,bool returnPageCount,int currentPageIndex,int pageSize):this("",S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,S_UNCHANGE,needPagination,returnPageCount,currentPageIndex,pageSize)
		{
			// The base constructor runs first, so the parts are already UNCHANGE when the script
			// is stored.
			SqlScript=sqlScript; 
		}

		#region Overrides

		/// <summary>
		/// 获得缓冲字符串
		/// </summary>
		/// <returns></returns>
		public string GetCacheStr()
		{
			// An empty or blank cache means a text part has changed since the last call, or none
			// has been computed yet.
			if (this._cacheStr.Trim()!="")
			{
				return this._cacheStr;
			}

			// Each part is trimmed and lower-cased first, so " Select A " and "select a" give the
			// same key; a null part formats as an empty field.
			string tmpStr=string.Format("QueryName:{0};Select:{1};Where:{2};OrderBy:{3};Sql:{4};Having:{5};GroupBy:{6}",
				LowerTrimString(this.QueryName),
				LowerTrimString(this.SelectPart),  
				LowerTrimString(this.WherePart),   
				LowerTrimString(this.OrderByPart), 
				LowerTrimString(this.SqlScript),  
				LowerTrimString(this.HavingPart),
				LowerTrimString(this.GroupByPart));

	
			UnicodeEncoding uniEncoding=new UnicodeEncoding();
			// UTF-16 bytes of the combined string are hashed; the 64-byte SHA-512 digest becomes
			// an 88-character Base64 string.
			byte[] dataToHash=uniEncoding.GetBytes(tmpStr);

			SHA512 shaHash=new SHA512Managed();
			byte[] result=shaHash.ComputeHash(dataToHash);
			this._cacheStr=System.Convert.ToBase64String(result);
			
			return this._cacheStr;
		}
		private string LowerTrimString(string message)
		{
			if(message==null)return null;
			return message.Trim().ToLower();
		}
		#endregion

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public DynamicQuerySetting Clone()
		{
			// The new object starts with default values, and each assignment below changes it, so
			// its cache is rebuilt from the copied parts on first use.
			DynamicQuerySetting setting=new DynamicQuerySetting();
			setting.QueryName=this.QueryName;
			setting.SelectPart=this.SelectPart;
			setting.WherePart=this.WherePart;
			setting.GroupByPart=this.GroupByPart;
			setting.OrderByPart=this.OrderByPart;
			setting.HavingPart=this.HavingPart;
			setting.SqlScript=this.SqlScript;

			setting.NeedPagination=this.NeedPagination;
			setting.ReturnPageCount=this.ReturnPageCount;
			setting.CurrentPageIndex=this.CurrentPageIndex;
			setting.PageSize=this.PageSize;
			setting.TopNum=this.TopNum;
			// The list reference is shared, not copied, so adding a row-authorization entry to the
			// clone also adds it to the original.
			setting._rowAuthInfos=this.RowAuthInfos;

			return setting;
		}
	}
}
