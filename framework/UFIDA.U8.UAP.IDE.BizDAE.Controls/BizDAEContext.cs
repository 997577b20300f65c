using System.Collections;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE
{
	/// <summary>
	/// BizDAE IDE 上下文: the signed-in project, the application server, the two databases (application data and
	/// metadata) and the service proxies built from them. One context serves the whole IDE.
	/// </summary>
	public class BizDAEContext
	{
		private static BizDAEContext _current = new BizDAEContext();

		private string _projectID;
		private string _appServer;
		private string _userID;
		private string _ufDataDBConnStr;
		private string _ufMetaDBConnStr;
		private Hashtable _subHash = new Hashtable();
		private ConfigureServiceProxy _configProxy;
		private DBServiceProxy _dbProxy;

		public static BizDAEContext Current
		{
			get { return _current; }
		}

		/// <summary>当前项目编号</summary>
		public string ProjectID
		{
			get { return _projectID; }
			set { _projectID = value; }
		}

		/// <summary>应用服务器; a new server gives new proxies.</summary>
		public string AppServer
		{
			get { return _appServer; }
			set
			{
				_appServer = value;
				_configProxy = null;
				_dbProxy = null;
			}
		}

		public string UserID
		{
			get { return _userID; }
			set { _userID = value; }
		}

		/// <summary>应用数据库连接串</summary>
		public string UFDataDBConnStr
		{
			get { return _ufDataDBConnStr; }
			set { _ufDataDBConnStr = value; }
		}

		/// <summary>元数据库连接串; a new string gives a new configuration proxy.</summary>
		public string UFMetaDBConnStr
		{
			get { return _ufMetaDBConnStr; }
			set
			{
				_ufMetaDBConnStr = value;
				_configProxy = null;
			}
		}

		/// <summary>子产品编号 → 子产品名称, as the IDE shell knows them.</summary>
		public Hashtable SubHash
		{
			get { return _subHash; }
		}

		/// <summary>配置服务代理 over the metadata database.</summary>
		public ConfigureServiceProxy ConfigProxy
		{
			get
			{
				if (_configProxy == null)
					_configProxy = new ConfigureServiceProxy(_appServer == null ? "" : _appServer, _ufMetaDBConnStr);
				return _configProxy;
			}
		}

		/// <summary>数据服务代理 on the application server.</summary>
		public DBServiceProxy DBProxy
		{
			get
			{
				if (_dbProxy == null)
					_dbProxy = _appServer == null || _appServer == "" ? new DBServiceProxy() : new DBServiceProxy(_appServer);
				return _dbProxy;
			}
		}

		/// <summary>
		/// 是否属于当前项目: a blank project number counts as blank, and the comparison ignores case and spaces.
		/// </summary>
		public bool BeCurrentProject(string projectNo)
		{
			string current = _projectID == null ? "" : _projectID.Trim();
			string other = projectNo == null ? "" : projectNo.Trim();
			return string.Compare(current, other, true) == 0;
		}

		/// <summary>
		/// 元数据元素是否属于当前项目: its project is its own, or else its owner's (a query's function's business
		/// object).
		/// </summary>
		public bool BeCurrentProject(IXmlFormatter element)
		{
			return element != null && BeCurrentProject(element.SecDevProjectNo);
		}
	}
}
