/*
 * Extends the function request with query inputs: the collection type of the result, the action to
 * perform, row, class and function permission settings, dynamic query settings, row permission
 * infos, and an optional login object. All constructors funnel into the six-argument one. That
 * constructor first runs the base constructor, so parameters, language and log writer already
 * exist, and then sets the query defaults. The two lists have only getters, so callers fill the
 * instances created here.
 */
using System;
using System.Runtime.InteropServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	/// <summary>
	/// QueryRequest中声明了查询请求的各种属性
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	[Guid("0098D663-49A7-41e6-B1D6-707CDD5BB419")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest")]
	[ClassInterface(ClassInterfaceType.None)]
	public class QueryRequest:FunctionRequest,IQueryRequest
	{
		//动态查询设置
		private VBArrayList _dynamicQuerySettings;
		//数据集的集合类型
		private DataCollectionTypeEnum _dataType;
		//查询函数枚举：0-取数据
		private QueryActionEnum _action;
		//当获取数据动作的时候是否控制行级权限
		//beControlAuth
		private bool _beControlAuth;
		//权限的类代码，为空代表不做类别权限控制
		//authClassCode
		private string _authClassCode;
		//权限的功能或按钮的ID,null代表不控制功能或按钮权限
		//authFunctionId
		private string _authFuncID;
		//当前操作员的ID，用于做行级权限
		//userId
		private string _userId;
		//权限要求的信息集合
		//rowAuthInfos
		private VBArrayList _rowAuthInfos;

		//当前的U8登录，只有操作员，帐套，年份信息而已，在获取的时候判断，暂时没有，为null
		private Object _u8login;

		#region 属性
        /// <summary>
        /// 请求查询中数据集的数据的类型，默认返回数据表
        /// </summary>
        public DataCollectionTypeEnum DataCollectionType
        {
            get
            {
                return _dataType;
            }
            set
            {
                _dataType = value;
            }
        }
        /// <summary>
        /// get the ER query xml of dynamic query setting
        /// </summary>
        public VBArrayList DynamicQuerySettings
        {
            // Getter only: the list created in the constructor is never replaced, so callers add
            // their dynamic query settings into it.
            get
            {
                return _dynamicQuerySettings;
            }
        }

        /// <summary>
        /// 请求执行的动作: 
        /// 0-获取数据；1－申请锁；1-保存；2-取消；4-新建；8-删除；16-数据集变化通知；32-提示行级权限变化
        /// </summary>
        public QueryActionEnum Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }

        /// <summary>
        /// 获取是否考虑行级权限，对应Parames
        /// </summary>
        public bool BeControlAuth
        {
            get
            {
                // The constructor sets this to true, so row permissions stay on unless a caller
                // clears it.
                return _beControlAuth;
            }
            set
            {
                _beControlAuth = value;
            }
        }

        /// <summary>
        /// 当前查询中含有的功能编号，空代表不是权限控制，对应Parames，在含有InstrumentQuerySettings的时候没有意义
        ///  查询的权限中，功能权限判断时使用的代码
        /// </summary>
        public string AuthClassCode
        {
            get
            {
                return _authClassCode;
            }
            set
            {
                _authClassCode = value;
            }
        }

        /// <summary>
        /// 当前查询中含有的功能编号，空代表不做功能级权限控制
        /// </summary>
        public string AuthFunctionID
        {
            get
            {
                return _authFuncID;
            }
            set
            {
                _authFuncID = value;
            }
        }

        /// <summary>
        /// 当前账套的操作员ID，用于做行级权限
        /// </summary>
        public string UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        /// <summary>
        /// 获取当前查询中需要的行权限所应取的行范围列表（之所以定义这个，是因为需要传行权限给外部组织）
        /// </summary>
        public VBArrayList RowAuthInfos
        {
            // Like DynamicQuerySettings, this list is created once in the constructor and has no
            // setter, so row permission infos are added to this instance.
            get
            {
                return _rowAuthInfos;
            }
        }

        /// <summary>
        /// 获取U8登录，可能没有
        /// </summary>
        public Object U8Login
        {
            // No constructor sets this, so it stays null until a caller assigns it.
            get { return _u8login; }
            set { _u8login = value; }
        }
		#endregion

		#region 构造方法
		/// <summary>
		/// 建造
		/// </summary>
		public QueryRequest():this("","","","",DataCollectionTypeEnum.DataTable)
		{
		}

		/// <summary>
		/// 建造
		/// </summary>
		/// <param name="boId"></param>
		/// <param name="functionName"></param>
		/// <param name="appDBConnStr"></param>
		/// <param name="metaDBConnStr"></param>
		/// <param name="type"></param>
		public QueryRequest(string boId,string functionName,string appDBConnStr,string metaDBConnStr,DataCollectionTypeEnum type):this(boId,functionName,appDBConnStr,metaDBConnStr,type,QueryActionEnum.GetData)
		{
		}
		/// <summary>
		/// Chain example: new QueryRequest() passes empty IDs and connection strings with
		/// DataTable, and the five-argument constructor then adds GetData, so a bare request
		/// fetches data as a table.
		/// </summary>
		public QueryRequest(string boId,string functionName,string appDBConnStr,string metaDBConnStr,DataCollectionTypeEnum type,QueryActionEnum action):base(boId,functionName,appDBConnStr,metaDBConnStr)
		{
			// The base constructor has already run when this body starts, so the inherited fields,
			// such as the "zh-cn" language and the empty parameter tables, are in place before the
			// query defaults below.
			_dataType = type;
			// One list per request; callers append dynamic query settings here through the getter.
			_dynamicQuerySettings = new VBArrayList();
			this.Action = action;
			this.BeControlAuth = true;//默认做行级权限控制
			this.AuthFunctionID = null;//默认不做功能权限控制
			this.UserId = "";//用户为空
			this.AuthClassCode = "";//不做类权限
			this._rowAuthInfos = new VBArrayList();//行权限对象
		}
		#endregion
	}
    
    
}
