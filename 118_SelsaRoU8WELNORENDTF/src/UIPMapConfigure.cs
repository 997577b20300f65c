/*
 * Models the mapping XML as an object tree. A Document holds UIPObjects, each with head and detail
 * SetMethods and Properties. A SetMethod holds Parameters, and a Parameter holds DataSources that
 * name a table and column. Each type is built only through its static CreateInstance, which reads
 * required attributes, builds its child elements and returns null instead of throwing on any
 * failure. Parents skip children that come back null, so a bad child element drops only that
 * branch, while a bad attribute on the parent drops the whole parent.
 */
using System;
using System.Xml;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 数据源
	/// </summary>
	internal class UIPMap_DataSource
	{
		// DB Information
		private string __table;			// 数据表名
		private string __column;		// 表字段名

		private UIPMap_DataSource(string tableName, string columnName)
		{
			this.__table = tableName;
			this.__column = columnName; ;
		}

		public string TableName
		{
			get
			{
				return this.__table;
			}
		}
		public string ColumnName
		{
			get
			{
				return this.__column;
			}
		}

		/// <summary>
		/// Table and Column are both required. A missing one throws inside the try, and the method
		/// returns null; null input also returns null.
		/// </summary>
		public static UIPMap_DataSource CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_DataSource instance;
			try
			{
				instance = new UIPMap_DataSource(xml.Attributes["Table"].Value, xml.Attributes["Column"].Value);
			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
	/// <summary>
	/// 
	/// </summary>
	internal class UIPMap_Property
	{
		private string __name;								// 属性名
		private EnumAcceccLevel __acl;						// 访问等级
		// DB Information
		private string __table;
		private string __column;
		/// <summary>
		/// Defaults to int.MinValue, but CreateInstance always replaces it from the required Seq
		/// attribute.
		/// </summary>
		private int __sequence = int.MinValue;

		private UIPMap_Property(string propertyName)
		{
			this.__name = propertyName;
		}

		public string Name
		{
			get
			{
				return this.__name;
			}
		}
		public int Sequence
		{
			get
			{
				return this.__sequence;
			}
			set
			{
				this.__sequence = value;
			}
		}
		public EnumAcceccLevel AccessLevel
		{
			get
			{
				return this.__acl;
			}
			set
			{
				this.__acl = value;
			}
		}
		public string TableName
		{
			get
			{
				return this.__table;
			}
			set
			{
				this.__table = value;
			}
		}
		public string ColumnName
		{
			get
			{
				return this.__column;
			}
			set
			{
				this.__column = value;
			}
		}

		public static UIPMap_Property CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_Property instance;
			try
			{
				instance = new UIPMap_Property(xml.Attributes["Name"].Value);
				// Seq must parse as an Int32, such as "3". Text such as "a" throws FormatException
				// and the whole property becomes null.
				instance.__sequence = Convert.ToInt32(xml.Attributes["Seq"].Value);
				instance.__table = xml.Attributes["Table"].Value;
				instance.__column = xml.Attributes["Column"].Value;
				// AccessLevel is required and matched case-insensitively through ToLower, so
				// "Private" maps to Private. Any unrecognised text falls back to Public.
				switch (xml.Attributes["AccessLevel"].Value.ToLower())
				{
					case "public":
						instance.__acl = EnumAcceccLevel.Public;
						break;
					case "internal":
						instance.__acl = EnumAcceccLevel.Internal;
						break;
					case "protected":
						instance.__acl = EnumAcceccLevel.Protected;
						break;
					case "private":
						instance.__acl = EnumAcceccLevel.Private;
						break;
					default:
						instance.__acl = EnumAcceccLevel.Public;
						break;
				}
			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
	/// <summary>
	/// 
	/// </summary>
	internal class UIPMap_Parameter
	{
		private string __name;									// 输入参数名
		private int __sequence;									// 顺序
		private System.Collections.ArrayList __values = new System.Collections.ArrayList();	// 参数组成

		private UIPMap_Parameter(string name)
		{
			this.__name = name;
		}

		public string Name
		{
			get
			{
				return this.__name;
			}
		}
		public int Sequence
		{
			get
			{
				return this.__sequence;
			}
			set
			{
				this.__sequence = value;
			}
		}
		public UIPMap_DataSource[] ValueSources
		{
			get
			{
				// Returns a new typed copy on each call, so changing the array does not change the
				// parameter.
				return (UIPMap_DataSource[])this.__values.ToArray(typeof(UIPMap_DataSource));
			}
		}

		public static UIPMap_Parameter CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_Parameter instance;
			try
			{
				instance = new UIPMap_Parameter(xml.Attributes["Name"].Value);
				instance.__sequence = Convert.ToInt32(xml.Attributes["Seq"].Value);
				// DataSource children that fail to build are skipped without failing the
				// parameter; with none, ValueSources is an empty array.
				XmlNodeList nodes =  xml.SelectNodes("./DataSource");
				foreach (XmlNode subNode in nodes)
				{
					UIPMap_DataSource source = UIPMap_DataSource.CreateInstance(subNode);
					if (source != null)
						instance.__values.Add(source);
				}

			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
	/// <summary>
	/// 
	/// </summary>
	internal class UIPMap_SetMethod
	{
		private string __name;									// 方法名
		private int __sequence;									// 顺序
		private System.Collections.ArrayList __paras = new System.Collections.ArrayList();// 输入输出参数

		private UIPMap_SetMethod(string name)
		{
			this.__name = name;
		}

		public string Name
		{
			get
			{
				return this.__name;
			}
		}
		public int Sequence
		{
			get
			{
				return this.__sequence;
			}
			set
			{
				this.__sequence = value;
			}
		}
		public UIPMap_Parameter[] Parameters
		{
			get
			{
				// Returns a new array on each call; it is empty when no Parameter element was
				// built.
				return (UIPMap_Parameter[])this.__paras.ToArray(typeof(UIPMap_Parameter));
			}
		}

		public static UIPMap_SetMethod CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_SetMethod instance;
			try
			{
				instance = new UIPMap_SetMethod(xml.Attributes["Name"].Value);
				instance.__sequence = Convert.ToInt32(xml.Attributes["Seq"].Value);
				XmlNodeList nodes = xml.SelectNodes("./Parameter");
				foreach (XmlNode subNode in nodes)
				{
					UIPMap_Parameter paraSet = UIPMap_Parameter.CreateInstance(subNode);
					if (paraSet != null)
						instance.__paras.Add(paraSet);
				}
			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
	/// <summary>
	/// 
	/// </summary>
	internal class UIPMap_UIPObject
	{
		private string __name;									// 对象名
		private string __assemblyName;							// UIP对象的程序集名
		private string __classType;								// UIP对象的程序集的类型名
		/// <summary>
		/// The four lists stay null when their section has no matching elements, so the matching
		/// properties return null rather than empty arrays.
		/// </summary>
		private System.Collections.ArrayList __headSetMethods;	// 表头赋值方法集
		private System.Collections.ArrayList __headProperties;	// 表头属性集
		private System.Collections.ArrayList __detailSetMethods;	// 表体赋值方法集
		private System.Collections.ArrayList __detailProperties;	// 表体属性集

		private UIPMap_UIPObject(string name)
		{
			this.__name = name;
		}

		public string Name
		{
			get
			{
				return this.__name;
			}
		}
		public string AssemblyName
		{
			get
			{
				return this.__assemblyName;
			}
			set
			{
				this.__assemblyName = value;
			}
		}
		public string ClassType
		{
			get
			{
				return this.__classType;
			}
			set
			{
				this.__classType = value;
			}
		}
		public UIPMap_SetMethod[] HeadSetMethods
		{
			get
			{
				if (this.__headSetMethods == null)
					return null;
				return (UIPMap_SetMethod[])this.__headSetMethods.ToArray(typeof(UIPMap_SetMethod));
			}
		}
		public UIPMap_Property[] HeadProperties
		{
			get
			{
				if (this.__headProperties == null)
					return null;
				return (UIPMap_Property[])this.__headProperties.ToArray(typeof(UIPMap_Property));
			}
		}
		public UIPMap_SetMethod[] DetailMethods
		{
			get
			{
				if (this.__detailSetMethods == null)
					return null;
				return (UIPMap_SetMethod[])this.__detailSetMethods.ToArray(typeof(UIPMap_SetMethod));
			}
		}
		public UIPMap_Property[] DetailProperties
		{
			get
			{
				if (this.__detailProperties == null)
					return null;
				return (UIPMap_Property[])this.__detailProperties.ToArray(typeof(UIPMap_Property));
			}
		}

		public static UIPMap_UIPObject CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_UIPObject instance;
			try
			{
				// Name, Assembly and Class are required; a missing one makes the whole object
				// null.
				instance = new UIPMap_UIPObject(xml.Attributes["Name"].Value);
				instance.__assemblyName = xml.Attributes["Assembly"].Value;
				instance.__classType = xml.Attributes["Class"].Value;
				XmlNodeList nodeSetMethods = null;
				// Each section is read from a fixed child path. A list is created only when the
				// path matches at least one element, so a section whose elements all fail to build
				// gives an empty array, not null.
				nodeSetMethods = xml.SelectNodes("./HeadMethods/SetMethod");
				if (nodeSetMethods.Count > 0)
				{
					instance.__headSetMethods = new System.Collections.ArrayList();
					foreach (XmlNode subNode in nodeSetMethods)
					{
						UIPMap_SetMethod setMethod = UIPMap_SetMethod.CreateInstance(subNode);
						if (setMethod != null)
							instance.__headSetMethods.Add(setMethod);
					}
				}
				// The same node-list variable is reused here for Property elements.
				nodeSetMethods = xml.SelectNodes("./HeadProperties/Property");
				if (nodeSetMethods.Count > 0)
				{
					instance.__headProperties = new System.Collections.ArrayList();
					foreach (XmlNode subNode in nodeSetMethods)
					{
						UIPMap_Property setMethod = UIPMap_Property.CreateInstance(subNode);
						if (setMethod != null)
							instance.__headProperties.Add(setMethod);
					}
				}
				nodeSetMethods = xml.SelectNodes("./DetailMethods/SetMethod");
				if (nodeSetMethods.Count > 0)
				{
					instance.__detailSetMethods = new System.Collections.ArrayList();
					foreach (XmlNode subNode in nodeSetMethods)
					{
						UIPMap_SetMethod setMethod = UIPMap_SetMethod.CreateInstance(subNode);
						if (setMethod != null)
							instance.__detailSetMethods.Add(setMethod);
					}
				}
				nodeSetMethods = xml.SelectNodes("./DetailProperties/Property");
				if (nodeSetMethods.Count > 0)
				{
					instance.__detailProperties = new System.Collections.ArrayList();
					foreach (XmlNode subNode in nodeSetMethods)
					{
						UIPMap_Property setMethod = UIPMap_Property.CreateInstance(subNode);
						if (setMethod != null)
							instance.__detailProperties.Add(setMethod);
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
	/// <summary>
	/// 
	/// </summary>
	internal class UIPMap_Document
	{
		private string __name;									// 单据名称
		private System.Collections.ArrayList __uipObject = new System.Collections.ArrayList();	// UIP集合

		private UIPMap_Document(string name)
		{
			this.__name = name;
		}

		public string Name
		{
			get
			{
				return this.__name;
			}
		}
		public UIPMap_UIPObject[] UIPObjects
		{
			get
			{
				// This list always exists, unlike the UIPObject sections, so UIPObjects is empty,
				// never null, when no child is built.
				return (UIPMap_UIPObject[])this.__uipObject.ToArray(typeof(UIPMap_UIPObject));
			}
		}

		public static UIPMap_Document CreateInstance(System.Xml.XmlNode xml)
		{
			if (xml == null)
				return null;
			UIPMap_Document instance;
			try
			{
				// Only Name is required at document level; bad UIPObject children are dropped one
				// by one.
				instance = new UIPMap_Document(xml.Attributes["Name"].Value);
				XmlNodeList nodes = xml.SelectNodes("./UIPObject");
				if (nodes.Count > 0)
				{
					foreach (XmlNode subNode in nodes)
					{
						UIPMap_UIPObject uipObj =  UIPMap_UIPObject.CreateInstance(subNode);
						if (uipObj != null)
							instance.__uipObject.Add(uipObj);
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
			return instance;
		}
	}
}
