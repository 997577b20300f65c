/*
 * Describes a library of callable service functions and the name-keyed collections that hold
 * functions and libraries. Load or LoadXml parses an XML description of the library, and BindXml
 * copies its fields and turns each element under Funcs into a ServiceFunction stored in Funcs.
 * ServiceFunctions and ServiceLibrarys wrap DictionaryBase and upper-case keys unless
 * case-sensitive, and their Add skips a name already present. A library's case setting decides the
 * mode of its Funcs when that collection is first created.
 */
using System;
using System.Collections;
using System.Xml;

namespace SelsaRo.U8.Framework.NEP.Common.Data
{

	/// <summary>
	/// 服务函数
	/// </summary>
	public class ServiceFunction
	{
		private ServiceLibrary mLibrary;
		private string mName;//函数名
		private string mAlias;//函数别名
		private string mFormat;//函数格式
		private string mDesc;//函数描述
		private int mReturnType;//函数返回类型
		private string mMethod;
		private int mParmCount;//函数参数个数

		/// <summary>
		/// 函数所属服务库
		/// </summary>
		public ServiceLibrary Library
		{
			get { return mLibrary; }
			set { mLibrary=value; }
		}
		/// <summary>
		/// 函数参数个数
		/// </summary>
		public int ParmCount
		{
			get { return mParmCount; }
			set { mParmCount=value; }
		}
		/// <summary>
		/// 函数对应的类方法名名
		/// </summary>
		public string Method
		{
			get { return mMethod; }
			set { mMethod=value; }
		}
		/// <summary>
		/// 函数名
		/// </summary>
		public string Name
		{
			get { return mName; }
			set { mName=value; }
		}
		/// <summary>
		/// 函数别名
		/// </summary>
		public string Alias
		{
			get { return mAlias; }
			set { mAlias=value; }
		}
		/// <summary>
		/// 函数参数
		/// </summary>
		public string Format
		{
			get { return mFormat; }
			set { mFormat=value; }
		}
		/// <summary>
		/// 函数描述
		/// </summary>
		public string Desc
		{
			get { return mDesc; }
			set { mDesc=value; }
		}

		/// <summary>
		/// 返回值类型
		/// </summary>
		public int ReturnType
		{
			get { return mReturnType; }
			set { mReturnType=value; }
		}

		/// <summary>
		/// ServiceFunction 的摘要说明。
		/// </summary>
		public ServiceFunction()
		{
		}
	}

	/// <summary>
	/// 服务函数集合
	/// </summary>
	public class ServiceFunctions : DictionaryBase
	{
		private bool m_caseSensitive = false; 
		/// <summary>
		/// 是否大小写敏感
		/// </summary>
		public bool CaseSensitive 
		{
			get{return m_caseSensitive;}
			set{m_caseSensitive = value;}
		}
 
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="bCaseSensitive">是否大小写敏感</param>
		public ServiceFunctions(bool bCaseSensitive)
		{ 
			this.CaseSensitive = bCaseSensitive;
		}
		/// <summary>
		/// 增加一个函数
		/// </summary>
		/// <param name="key">函数名</param>
		/// <param name="obj">函数定义</param>
		public void Add(string key,ServiceFunction obj)
		{
			// A duplicate name, compared after upper-casing in insensitive mode, is skipped so the
			// first definition stays; Dictionary.Add would otherwise throw.
			if(m_caseSensitive){
				if (!this.Dictionary.Contains(key))
					this.Dictionary.Add(key,obj); 
			}
			else {
				if (!this.Dictionary.Contains(key.ToUpper()))
					this.Dictionary.Add(key.ToString().ToUpper(),obj); }
		}
		/// <summary>
		/// Upper-cases the key like Add, so lookups ignore case in insensitive mode.
		/// </summary>
		public bool Contains(string key)
		{
			if(m_caseSensitive)
				return this.Dictionary.Contains(key);
			else
				return this.Dictionary.Contains(key.ToString().ToUpper());
		}

		/// <summary>
		/// 取得某个函数定义
		/// </summary>
		/// <param name="key">函数名</param>
		/// <returns>函数定义或空。</returns>
		public ServiceFunction this[string key] 
		{ 
			get 
			{ 
				if(m_caseSensitive)
					return (ServiceFunction)this.Dictionary[key];
				else
					return (ServiceFunction)this.Dictionary[key.ToString().ToUpper()];
			}
			// Adds or replaces without the duplicate check that Add makes.
			set 
			{ 
				if(m_caseSensitive)
					this.Dictionary[key] = value;
				else
					this.Dictionary[key.ToString().ToUpper()] = value;
			}
		}

		/// <summary>
		/// 删除某个函数定义
		/// </summary>
		public void Remove(string key) 
		{ 
			// Removing an unknown name does nothing.
			if(m_caseSensitive)
				this.Dictionary.Remove(key);
			else
				this.Dictionary.Remove(key.ToString().ToUpper());
		}
		/// <summary>
		/// 获取函数名集合
		/// </summary>
		public ICollection Keys 
		{
			// Keys come back in stored form, upper-cased in insensitive mode.
			get{return this.Dictionary.Keys;}
		}
		/// <summary>
		/// 符合类型的类数目
		/// </summary>
		public int Count
		{
			get{return this.Dictionary.Count;}
		}

		/// <summary>
		/// 获取函数定义集合的枚举器
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			// A foreach over a ServiceFunctions variable binds to this method and gets
			// ServiceFunction values. Through an IEnumerable reference, DictionaryBase's own
			// enumerator with DictionaryEntry items is used instead.
			return this.Dictionary.Values.GetEnumerator();
		}

	}
	/// <summary>
	/// 服务库
	/// </summary>
	public class ServiceLibrary
	{
		private string mLibName;//库名
		private string mDesc;//库描述
		private LibraryType mType;//库类型
		private string mNameSpace;//命名空间唯一，库类型包括dll，extend。
		private string mClassID;//类标识
		private string mInitMethod;//初始化方法
		private ServiceFunctions mFuncs;//函数集合
		private bool m_caseSensitive = false; //函数名是否大小写敏感
		private string mVersion;//库版本号
		private string mCulture;//库文化
		private string mPublicKeyToken;//公钥信息
		private string mAssemblyName;//库所在的程序集名称
		/// <summary>
		/// 库所在的程序集名称
		/// </summary>
		public string AssemblyName
		{
			get { return mAssemblyName; }
			set { mAssemblyName=value; }
		}
        
		/// <summary>
		/// 库版本号
		/// </summary>
		public string Version
		{
			get { return mVersion; }
			set { mVersion=value; }
		}
		/// <summary>
		/// 库文化
		/// </summary>
		public string Culture
		{
			get { return mCulture; }
			set { mCulture=value; }
		}
		/// <summary>
		/// 公钥信息
		/// </summary>
		public string PublicKeyToken
		{
			get { return mPublicKeyToken; }
			set { mPublicKeyToken=value; }
		}
		/// <summary>
		/// 类标识
		/// </summary>
		public string ClassID
		{
			get { return mClassID; }
			set { mClassID=value; }
		}
		/// <summary>
		/// 初始化方法
		/// </summary>
		public string InitMethod
		{
			get { return mInitMethod; }
			set { mInitMethod=value; }
		}
		/// <summary>
		/// 库类型
		/// </summary>
		public LibraryType Type
		{
			get { return mType; }
			set { mType=value; }
		}
		/// <summary>
		/// 是否大小写敏感
		/// </summary>
		public bool CaseSensitive
		{
			get { return m_caseSensitive; }
			set { m_caseSensitive=value; }
		}
		/// <summary>
		/// 函数集合
		/// </summary>
		public ServiceFunctions Funcs
		{
			// Created on first use with CaseSensitive as it is at that moment. Changing the flag
			// later, including through ServiceLibrarys.Add, does not rebuild an existing
			// collection, so set it before Load.
			get { 
				if ( mFuncs == null )
					mFuncs = new ServiceFunctions( this.CaseSensitive );
				return mFuncs;
			}
			set { mFuncs=value; }
		}
		/// <summary>
		/// 库名
		/// </summary>
		public string LibName
		{
			get { return mLibName; }
			set { mLibName=value; }
		}
		/// <summary>
		/// 库描述
		/// </summary>
		public string Desc
		{
			get { return mDesc; }
			set { mDesc=value; }
		}
		/// <summary>
		/// 命名空间唯一
		/// </summary>
		public string NameSpace
		{
			get { return mNameSpace; }
			set { mNameSpace=value; }
		}
		/// <summary>
		/// ServiceLibrary 的摘要说明。
		/// </summary>
		public ServiceLibrary()
		{
			
		}

		/// <summary>
		/// 根据Xml创建服务函数库
		/// </summary>
		/// <param name="filename">服务函数库xml文件路径</param>
		public void Load(string filename)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(filename);

			BindXml(xmlDoc);
		}
		/// <summary>
		/// 根据Xml创建服务函数库
		/// </summary>
		/// <param name="strXml">服务函数库xml字符串</param>
		public void LoadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			BindXml(xmlDoc);
 
		}
		private void BindXml(XmlDocument xmlDoc)
		{
			// Each field needs its element under the root. A missing one makes SelectSingleNode
			// return null and the read throws, leaving the fields set so far.
			XmlElement root = xmlDoc.DocumentElement ;

			this.LibName = root.SelectSingleNode("LibName").InnerText;
			this.Desc = root.SelectSingleNode("Desc").InnerText;
			this.NameSpace = root.SelectSingleNode("NameSpace").InnerText;
			this.ClassID = root.SelectSingleNode("ClassID").InnerText;
			string nType = root.SelectSingleNode("Type").InnerText;
			this.Version = root.SelectSingleNode("Version").InnerText;
			this.Culture = root.SelectSingleNode("Culture").InnerText;
			this.PublicKeyToken = root.SelectSingleNode("PublicKeyToken").InnerText;
			this.AssemblyName = root.SelectSingleNode("AssemblyName").InnerText;
			// The Type text is parsed as Int16 and cast, so "1" becomes (LibraryType)1;
			// non-numeric text throws FormatException.
			this.Type = (LibraryType)Convert.ToInt16( nType );

			XmlNode xmlFunc = root.SelectSingleNode("Funcs");

			ServiceFunction sfunc;
			// Every element child of Funcs is read as a function; comments and other nodes are skipped. Functions are
			// keyed by FuncName, and repeated names keep the first.
			foreach (XmlNode node in xmlFunc.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				sfunc = new ServiceFunction();

				// Every function element needs all seven children, or the read throws after the
				// earlier functions were added.
				sfunc.Name = node.SelectSingleNode("FuncName").InnerText;
				sfunc.Alias = node.SelectSingleNode("Alias").InnerText;
				sfunc.Desc = node.SelectSingleNode("FuncDesc").InnerText;
				sfunc.Format = node.SelectSingleNode("Format").InnerText;
				sfunc.Method = node.SelectSingleNode("Method").InnerText;
				// ParmCount and ReturnType are numeric text, so "2" becomes 2.
				sfunc.ParmCount = Convert.ToInt16(node.SelectSingleNode("ParmCount").InnerText);
				sfunc.ReturnType = Convert.ToInt16(node.SelectSingleNode("ReturnType").InnerText);
				this.Funcs.Add(sfunc.Name , sfunc);
				sfunc = null;
			}

		}

	}

	/// <summary>
	/// 服务库集合
	/// </summary>
	public class ServiceLibrarys : DictionaryBase
	{
		private bool m_caseSensitive = false; 
		/// <summary>
		/// 大小敏感
		/// </summary>
		public bool CaseSensitive 
		{
			get{return m_caseSensitive;}
			set{m_caseSensitive = value;}
		}
		public ServiceLibrarys(bool bCaseSensitive)
		{ 
			this.CaseSensitive = bCaseSensitive;
		}
		/// <summary>
		/// Overwrites the library's CaseSensitive with the collection's, keys it by LibName, and
		/// skips a name already present.
		/// </summary>
		public void Add(ServiceLibrary obj)
		{ 
			obj.CaseSensitive = this.CaseSensitive;
			if(m_caseSensitive){
				if (!this.Dictionary.Contains(obj.LibName))
					this.Dictionary.Add(obj.LibName,obj); 
			}
			else {
				if (!this.Dictionary.Contains(obj.LibName.ToString().ToUpper()))
					this.Dictionary.Add(obj.LibName.ToString().ToUpper(),obj); }
		}
		public bool Contains(string sLibName)
		{
			if(m_caseSensitive)
				return this.Dictionary.Contains(sLibName);
			else
				return this.Dictionary.Contains(sLibName.ToString().ToUpper());
		}

		/// <summary>
		/// Returns null for an unknown name, since the underlying Hashtable does.
		/// </summary>
		public ServiceLibrary this[string sLibName] 
		{ 
			get 
			{ 
				if(m_caseSensitive)
					return (ServiceLibrary)this.Dictionary[sLibName];
				else
					return (ServiceLibrary)this.Dictionary[sLibName.ToString().ToUpper()];
			}
			set 
			{ 
				if(m_caseSensitive)
					this.Dictionary[sLibName] = value;
				else
					this.Dictionary[sLibName.ToString().ToUpper()] = value;
			}
		}

		public void Remove(string sLibName) 
		{ 
			if(m_caseSensitive)
				this.Dictionary.Remove(sLibName);
			else
				this.Dictionary.Remove(sLibName.ToString().ToUpper());
		}
		public ICollection Keys 
		{
			get{return this.Dictionary.Keys;}
		}
		public int Count
		{
			get{return this.Dictionary.Count;}
		}

		/// <summary>
		/// Yields ServiceLibrary values rather than DictionaryEntry pairs when used directly in
		/// foreach.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return this.Dictionary.Values.GetEnumerator();
		}

	}
}
