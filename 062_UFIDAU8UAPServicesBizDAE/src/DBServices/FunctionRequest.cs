/*
 * Holds the inputs of one function request: a business object ID, a function name, two connection
 * strings, a language, a log writer, and two name-keyed tables for parameters and extra
 * information. The four-argument constructor fills every field. The two tables are created once
 * and have no setters, so callers and LoadParames add into the same instances. LoadParames is the
 * only logic here: it reads typed parameter items from XML into Parameters.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	/// <summary>
	///FunctionRequest中声明了函数请求的各种属性
	/// </summary>
	[Serializable]
	[Guid("8D891C3C-CE06-45c8-9A74-A7D702129EB0")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.FunctionRequest")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class FunctionRequest : IFunctionRequest
	{
		//用于创建数据集时使用的业务对象ID
		private string _businessObjectID;
		//用于创建数据集时使用的方法名
		private string _functionName;

		//数据集的语言环境
		private string _languageId;
		//创建数据集时使用的参数
		private VBHashtable _htParams;
		//创建数据集时使用的扩充信息（由外部作其他扩充使用）
		private VBHashtable _htExtendedInfo;
		

		//数据连接串
		private string _appDBConnStr;
		/// <summary>
		/// Second connection string, set alongside _appDBConnStr by the four-argument constructor.
		/// </summary>
		private string _metaDBConnStr;

		//业务对象名，空
		private string _businessObjectName;
		//数据集日志记录类实例
		private LogWriter _logWriter;

		#region 属性
		/// <summary>
		/// 用于创建数据集时使用的业务对象ID
		/// </summary>
		public string BusinessObjectID
		{
			get
			{
				return this._businessObjectID;
			}
			set
			{
				this._businessObjectID=value;
			}
		}

		/// <summary>
		/// 获取设置数据集的所关联的业务对象的名称
		/// </summary>
		public string BusinessObjectName
		{
			get
			{
				return this._businessObjectName;
			}
			set
			{
				this._businessObjectName=value;
			}
		}
		/// <summary>
		/// 获取设置用于创建数据集的方法名
		/// </summary>
		public string FunctionName
		{
			get
			{
				return this._functionName;
			}
			set
			{
				this._functionName=value;
			}
		}

		
		#region 用户扩充信息（完全由用户使用的扩充信息）
		/// <summary>
		/// There is no setter, so the table built in the constructor is the one LoadParames writes
		/// into, and references taken earlier see later additions.
		/// </summary>
		public VBHashtable Parameters
		{
			get{return this._htParams;}
		}
		/// <summary>
		/// 获取设置创建数据集时使用的扩充信息（用户使用的信息，不会被系统识别，请不要把需要使用XML类型参数放在其中） 
		/// </summary>
		public VBHashtable ExtendedInfos
		{
			get
			{
				return _htExtendedInfo;
			}
		}
		#endregion
		/// <summary>
		/// 获取设置数据集所使用的数据连接串
		/// </summary>
		public string AppDBConnStr
		{
			get
			{
				return _appDBConnStr;
			}
			set
			{
				_appDBConnStr=value;
			}
		}
		public string MetaDBConnStr
		{
			get
			{
				return _metaDBConnStr;
			}
			set
			{
				_metaDBConnStr=value;
			}
		}
		/// <summary>
		/// 客户端显示语言名，如：zh-cn，en-us等
		/// </summary>
		public string LanguageId
		{
			get
			{
				return _languageId;
			}
			set
			{
				_languageId=value;
			}
		}

		/// <summary>
		/// 获取业务对象日志记录实例
		/// </summary>
		public LogWriter LogWriter
		{
			get
			{
				return _logWriter;
			}
			set
			{
				_logWriter=value;
			}
		}
		#endregion
		#region 构造方法
		/// <summary>
		/// 构造
		/// </summary>
		public FunctionRequest():this("","","","")
		{
		}
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="businessObjectId"></param>
		/// <param name="functionName"></param>
		/// <param name="appDBConnStr"></param>
		/// <param name="metaDBConnStr"></param>
		public FunctionRequest(string businessObjectId,string functionName,string appDBConnStr,string metaDBConnStr)
		{
			// These are assigned through the properties. The parameterless constructor passes
			// empty strings, so all four start as "" rather than null.
			this.BusinessObjectID = businessObjectId;
			this.FunctionName=functionName;
			this.AppDBConnStr = appDBConnStr;
			this.MetaDBConnStr = metaDBConnStr;

			BusinessObjectName="";
			_logWriter=new LogWriter();
			LanguageId="zh-cn";

			_htParams = new VBHashtable();
			_htExtendedInfo = new VBHashtable();
		}
		#endregion
		#region 公共方法
		//使用参数和扩充信息初始化
		/// <summary>
		/// 根据xml包含的参数
		/// </summary>
		/// <param name="xml"></param>
		public void LoadParames(string xml)
		{
			//解析xml中得参数
			if(xml==null || xml.Trim()=="")
				return;
			XmlDocument xmlDoc = new XmlDocument();
			// Malformed XML makes LoadXml throw an XmlException, which is not caught here; only
			// null or whitespace-only input is skipped above.
			xmlDoc.LoadXml(xml);
			string strXpath = "//params/item";
			// The XPath selects every item element whose parent is a params element at any depth,
			// e.g. both items in <params><item .../><item .../></params>.
			XmlNodeList xmlNodeItems = xmlDoc.SelectNodes(strXpath);
			DataTypeEnum dataType;
			foreach(XmlNode node in xmlNodeItems)
			{
				// Each item needs dataType, name and value attributes. If one is absent, the
				// indexer returns null and reading Value throws, which stops the load with the
				// earlier items already stored.
				dataType = DataTypeUtil.Parse(node.Attributes["dataType"].Value);
				// The item's name is the key, and the value text is converted by the parsed type
				// before it is stored.
				Parameters[node.Attributes["name"].Value] = DataTypeUtil.ConvertTo(node.Attributes["value"].Value,dataType);
			}
		}
		
		#endregion
       

	}

}
