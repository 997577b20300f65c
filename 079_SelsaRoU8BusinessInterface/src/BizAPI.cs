/*
 * Describes one callable business API under an adapter: its name, target method, description and
 * parameter collection, read from a config node. Execute requires Init to have run, checks the
 * parameters, then hands the API to APIExecutor, which may substitute a mapped newer API.
 * Parameter values are read and written by name through the collection's indexer.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;


namespace SelsaRo.U8.Business.Interface
{
	[ClassInterface(ClassInterfaceType.None),
	Guid("2d3d35c0-cf75-4e2a-975d-28564273f625"),
	ProgId("SelsaRo.U8.Business.Interface.BizAPI")]
	public class BizAPI: IBizAPI
	{
		private XmlNode _node;
		private bool _hasInit;
		private IAPIParameters _parameters;
		private string _name;
		private string _methodName;
		private string _description;
		private IBizAdapter _adapter;

		#region IBizAPI Members

		public IAPIParameters Parameters
		{
			get{return _parameters;}
		}

		public string Name
		{
			get{return _name;}
		}

		public string MethodName
		{
			get
			{
				// An empty or whitespace function attribute falls back to the API name, and that
				// fallback is stored so later reads return it directly.
				if (_methodName.Trim()=="")
				{
					_methodName = _name;
				}
				return _methodName;
			}
			set{_methodName = value;}
		}

		public string Description
		{
			get{return _description;}
		}

		public IBizAdapter Adapter
		{
			get{return _adapter;}
		}

		#region 对象状态示方法
		public BizAPI(IBizAdapter adapter)
		{
			if (adapter==null)
			{throw new ArgumentNullException("IBizAdapter");}
			
			_hasInit = false;
			// The collection exists from construction, so Parameters is non-null even before Init,
			// and it holds this API as its owner.
			_parameters = new APIParameters(this);
			_name = "";
			_methodName = "";
			_description = "";
			_adapter = adapter;
		}

		#endregion
		
		#region 操作参数的方法
		public void SetParameterValue(string paramName,object objValue)
		{
			this.Parameters[paramName].SetValue(objValue);
		}

		public object GetParameterValue(string paramName)
		{
			return this.Parameters[paramName].GetValue();
		}
		#endregion

		#region 执行BizFunction
		public object Execute(object login,[Optional] object conn, [Optional] bool isIndependenceTransaction)
		{
			if (!_hasInit)
			{throw new Exception("BizAPI not Initialize!");}

			// Check runs before any adapter is created, so whatever it rejects stops the call
			// before the business method is reached.
			Parameters.Check();
			APIExecutor ex = new APIExecutor();
			// The executor takes its API by ref, so a local reference is passed, and a replacement
			// it assigns does not change this object.
			IBizAPI self = this;
			return ex.Execute(ref self,login,conn,isIndependenceTransaction);
		}
		#endregion

		#endregion

		/// <summary>
		/// 初始化API对象
		/// </summary>
		/// <param name="node">API在XML中的配置节点</param>
		public void Init(XmlNode node)
		{
			if (node ==null)
			{throw new ArgumentNullException("XmlNode");}

			if (node.Attributes["name"]!=null)
			{_name = node.Attributes["name"].Value;}

			if (node.Attributes["function"]!=null)
			{_methodName = node.Attributes["function"].Value;}

			if (node.Attributes["description"]!=null)
			{_description = node.Attributes["description"].Value;}

			_node = node;
			_hasInit =true;
	
			// Parameters are read only when the very first child is named Parameters. A comment or
			// other node before it leaves the collection empty.
			if (node.ChildNodes.Count>0 && node.ChildNodes[0].Name == "Parameters")
			{_parameters.Init(node.ChildNodes[0]);}
		}
		
		/// <summary>
		/// Builds the copy by re-running Init on the same config node. Because the clone gets its
		/// own parameter collection, values set on this instance are not carried over.
		/// </summary>
		internal BizAPI Copy()
		{
			if (!_hasInit)
			{throw new Exception("BizAPI not Initialize!");}

			BizAPI clone = new BizAPI(_adapter);
			if (_node != null)
			{clone.Init(_node);}

			return clone;
		}
	}

}
