/*
 * A query-type Function that holds query settings alongside the inherited parameters and
 * data-process settings, and round-trips all three through XML. Deserialize reads the name and
 * description attributes, then the Parameters, DataProcesses and DataQueries child elements. It
 * then appends secondary-development items found under section XPaths built from the owner XPath
 * and Name. Serialize writes the reverse and keeps secondary-development entries only when
 * IncludeSecDevInfo is set. Concrete query and process setting types are looked up by attribute
 * value through ConfigurationUtil and created by reflection.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Class QueryFunction

	/// <summary>
	/// 查询的方法类
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.QueryFunction")]
	[Guid("5C5AE65C-50EC-4714-A669-DA2F72226967")]
    [Serializable]
	public class QueryFunction : Function
	{
		#region Properties

		

		/// <summary>
		/// Created in both constructors with this function as its owner, and only exposed through a
		/// getter.
		/// </summary>
		private QuerySettingCollection _querySettings;
		public QuerySettingCollection QuerySettings
		{
			get{ return _querySettings;}
		}
		#endregion Properties

		#region Public Methods

		public QueryFunction()
		{
			_querySettings = new QuerySettingCollection(this);
			// Sets the inherited function kind so that this object reports itself as a query
			// function.
			_type = FunctionTypeEnum.Query;
		}

		public QueryFunction(string name, string description) : base(name, description)
		{
			_querySettings = new QuerySettingCollection(this);
			_type = FunctionTypeEnum.Query;
		}

		#endregion Public Methods


		#region IXMLAbleObject 成员


		/// <summary>
		/// 反序化
		/// </summary>
		/// <param name="xml"></param>
		public override void Deserialize(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// LoadXml throws on malformed text; only the root element is passed on.
			doc.LoadXml(xml);
			this.Deserialize(doc.DocumentElement);
		}

		/// <summary>
		/// 反序化
		/// </summary>
		/// <param name="node"></param>
		public override void Deserialize(XmlNode node)
		{
			//name 
			if( node.Attributes["name"]!= null)
			{
				// An absent attribute leaves the property as it was, and the same holds for each
				// description variant below.
				this.Name = node.Attributes["name"].Value;
			}
			
			//description
			if( node .Attributes["description"] != null)
			{
				this.Description = node.Attributes["description"].Value;
			}
            if (node.Attributes["descriptionCN"] != null)
            {
                this.DescriptionCN = node.Attributes["descriptionCN"].Value;
            }
            if (node.Attributes["descriptionTW"] != null)
            {
                this.DescriptionTW = node.Attributes["descriptionTW"].Value;
            }
            if (node.Attributes["descriptionUS"] != null)
            {
                this.DescriptionUS = node.Attributes["descriptionUS"].Value;
            }
			//secdev
			string paramXPath = this.GetParamXPath();
			// These paths, like the parameter path above, are built after Name has been read, so
			// they use the loaded name. For example, XPath F with Name Q1 gives
			// F[@Name='Q1']/QuerySetting.
			string processXPath = this.GetDataProcessXPath();
			string queryXPath = this.GetQueryXPath();

			//参数
			foreach(XmlNode subNode in node.ChildNodes)
			{
				// Comments and whitespace nodes are skipped, and elements with other names are
				// ignored.
				if(subNode is XmlElement)
				{
					if(subNode.Name == "Parameters")
					{
						foreach(XmlNode paramNode in subNode.ChildNodes)
						{
							if((paramNode is XmlElement) && (paramNode.Name == "Parameter") )								
							{								
								// Items are added to whatever the collections already hold;
								// nothing here clears them first.
								this.Parameters.Add(this.DeserializeParameter(paramNode, paramXPath)); 
							}
						}
					}
						//数据处理
					else if( subNode.Name == "DataProcesses")
					{
						foreach(XmlNode processNode in subNode.ChildNodes)
						{
							if((processNode is XmlElement) && processNode.Name == "Process")
							{
								this.ProcessSettings.Add(this.DeserializeProcess(processNode, processXPath));
							}
						}
					}
						//查询
					else if( subNode.Name == "DataQueries")
					{
						foreach(XmlNode query in subNode.ChildNodes)
						{
							if((query is XmlElement) && query .Name == "Query")
							{
								this.QuerySettings.Add(this.DeserializeQuery(query, queryXPath));
							}
						}
					}
				}
			}

			//secdev
			//参数
			SecDevItem[] devItems = SecDevUtil.FindByXPath( ((IXmlFormatter)this).SecDevItems, paramXPath);
			// Secondary-development entries are added after the inline ones. Each entry's
			// ContentXml is parsed as its own document and tagged with its project number.
			foreach(SecDevItem devItem in devItems)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(devItem.ContentXml);
				this.Parameters.Add(
					this.DeserializeParameter(doc.DocumentElement, paramXPath), 
					devItem.ProjectNo );
			}

			//数据处理
			devItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems, processXPath);
			foreach(SecDevItem devItem in devItems)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(devItem.ContentXml);
				this.ProcessSettings.Add(
					this.DeserializeProcess(doc.DocumentElement, processXPath),
					devItem.ProjectNo);
			}

			//查询
			devItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems, queryXPath);
			foreach(SecDevItem devItem in devItems)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(devItem.ContentXml);
				this.QuerySettings.Add(
					this.DeserializeQuery(doc.DocumentElement, queryXPath), 
					devItem.ProjectNo);
			}
		}

		/// <summary>
		/// 序化
		/// </summary>
		/// <returns></returns>
		public override string Serialize()
		{
			// Placeholder 0 is the name, 1 to 4 are the encoded descriptions, and 5 to 7 are the
			// parameter, process and query sections.
			const string formatString = 
@"<Function type=""Query"" name=""{0}"" description=""{1}"" descriptionCN=""{2}"" descriptionTW=""{3}"" descriptionUS=""{4}"">
{5}{6}{7}</Function>";

			IXmlFormatter owner = this;
			string strParams = "";
			//SecDev
			string paramXPath = this.GetParamXPath();
			string processXPath = this.GetDataProcessXPath();
			string queryXPath = this.GetQueryXPath();

			// An empty collection leaves the string empty, so the whole section element is left
			// out.
			if(this.Parameters.Count > 0)
			{
				strParams = "<Parameters>";
				foreach(Parameter param in this.Parameters)
				{	
					IXmlFormatter format = param;
					bool bDevItem = false;
					// SecDevUtil reports through bDevItem whether the item is
					// secondary-development. Because && binds tighter than ||, an item is written
					// if it is not one, or if the owner includes that information.
					string temp = SecDevUtil.Serialize(format, owner, paramXPath, ref bDevItem);

					//包含二次开发信息或者不是二次开发项
					if(bDevItem && owner.IncludeSecDevInfo || !bDevItem)
					{					
						strParams += temp;
					}
				}
				strParams += "</Parameters>";
			}

			string strProcesses = "";
			if(this.ProcessSettings.Count > 0)
			{
				strProcesses = "<DataProcesses>";
				foreach(DataProcessSetting process in this.ProcessSettings)
				{	
					IXmlFormatter format = process;
					bool bDevItem = false;
					string temp = SecDevUtil.Serialize(format, owner, processXPath, ref bDevItem);

					//包含二次开发信息或者不是二次开发项
					if(bDevItem && owner.IncludeSecDevInfo || !bDevItem)
					{
						strProcesses += temp;
					}
				}
				strProcesses += "</DataProcesses>";
			}

			string strQuires = "";
			if(this.QuerySettings.Count > 0)
			{
				strQuires = "<DataQueries>";
				foreach(QuerySetting query in this.QuerySettings)
				{	
					IXmlFormatter format = query;
					bool bDevItem = false;
					string temp = SecDevUtil.Serialize(format, owner, queryXPath, ref bDevItem);

					if(bDevItem && owner.IncludeSecDevInfo || !bDevItem)
					{
						strQuires += temp;
					}
				}
				strQuires += "</DataQueries>";
			}
			return String.Format(formatString, 
				this.Name, 
				XmlEncodingUtil.Encode(Description),
                XmlEncodingUtil.Encode(DescriptionCN),
                XmlEncodingUtil.Encode(DescriptionTW),
                XmlEncodingUtil.Encode(DescriptionUS),
				strParams, 
				strProcesses, 
				strQuires);
		}
	

		private QuerySetting DeserializeQuery(XmlNode node, string xpath)
		{
			// A missing querist attribute makes Attributes return null, and reading Value then
			// throws NullReferenceException.
			string strType = node.Attributes["querist"].Value;
			Type type = ConfigurationUtil.Instance.GetQuerySettingType(strType);
			if(type == null)
			{
				throw new NotSupportedException(strType);
			}
			// CreateInstance needs a public parameterless constructor, and the cast throws
			// InvalidCastException unless the configured type derives from QuerySetting.
			QuerySetting setting = (QuerySetting)Activator.CreateInstance(type);
			SecDevUtil.Deserialize( setting, this, xpath, node);

			return setting;
		}

		private Parameter DeserializeParameter(XmlNode node, string xpath)
		{
			Parameter parameter = new Parameter();

			SecDevUtil.Deserialize(parameter, this, xpath, node);

			return parameter;
		}

		private DataProcessSetting DeserializeProcess(XmlNode node, string xpath)
		{
			// Works like DeserializeQuery but keys on the processor attribute and the process
			// setting type map.
			string strType = node.Attributes["processor"].Value;
			DataProcessSetting setting = null;
			Type type = ConfigurationUtil.Instance.GetProcessSettingType(strType);
			if(type == null)
			{
				throw new NotSupportedException(strType);
			}
			setting = (DataProcessSetting)Activator.CreateInstance(type);
			SecDevUtil.Deserialize(setting, this, xpath, node);

			return setting;
		}

		#endregion

		#region IXmlFormatter 成员


		private string GetDataProcessXPath()
		{
			return string.Format("{0}[@Name='{1}']/DataProcesses/DataProcesse",
				((IXmlFormatter)this).XPath,
				this.Name);
		}

		private string GetParamXPath()
		{
			return string.Format("{0}[@Name='{1}']/Parameters/Parameter",
				((IXmlFormatter)this).XPath,
				this.Name);
		}

		private string GetQueryXPath()
		{
			return String.Format("{0}[@Name='{1}']/QuerySetting",
				((IXmlFormatter) this).XPath,
				this.Name);
		}

		public virtual QueryFunction Clone()
		{
			// Only what Serialize writes survives the copy, so secondary-development items left
			// out by IncludeSecDevInfo are not carried over.
			QueryFunction function = new QueryFunction();
			function.Deserialize(this.Serialize());
			// The XML holds no business object, so the reference is set directly after the round
			// trip.
			function._businessObject = this.BusinessObject;
			return function;
		}
		#endregion
	}
	#endregion Class QueryFunction
}
