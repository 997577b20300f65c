/*
 * Holds a query whose source is either a SQL script split into clauses or a plain text value such
 * as a stored procedure name, chosen by DataSourceType. Every public constructor goes through the
 * protected one, which tags the setting with the SQL querist name and starts the tool type at
 * Manual. SerializeContent writes one Content element; its type attribute tells DeserializeContent
 * whether to parse child clause elements or take the inner text whole. Enum names are written and
 * parsed back, so both attributes round-trip.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	using System;
	using System.Xml;
	using System.Runtime.InteropServices;

	/// <summary>
	/// <CSCD_Class name="SQLQuerySetting" group="DataObject">
	///		<CSCD_Desc>
	///			<Abstract>
	///				This is a class in Data Object Group, used to create a data 
	///				source object according to the sql script,store procedure or 
	///				view. 
	///			</Abstract>
	///			<Uasge>
	///				new SQLQuerySetting(sql);
	///			</Uasge>
	///			<Remarks>
	///				None
	///			</Remarks>
	///		</CSCD_Desc>
	///	</CSCD_Class>
	/// </summary>
	[Serializable, ClassInterface(ClassInterfaceType.AutoDual),ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.SQLQuerySetting"),Guid("3BBAA35E-B3E5-43d3-B344-77B0DD54CF44")]
	public class SQLQuerySetting : QuerySetting
	{
        

		#region private
		private DataSourceTypeEnum _dataSourceType;
		private SQLScript _script;
		private SqlStrToolType _sqlToolType;

		/// <summary>
		/// Public static and not readonly; each construction copies its current value into
		/// _queristName.
		/// </summary>
		public static string QUERIST = "SQLQuerist";
		#endregion

		#region  public properties
		public SQLScript Script
		{
			set { _script=value; }
			get { return _script; }
		}

		/// <summary>
		/// Shares the inherited Content string, which SerializeContent writes only when
		/// DataSourceType is not Script.
		/// </summary>
		public string ProcedureName
		{
			get { return Content;}
			set { Content=value;}
		}

		public virtual DataSourceTypeEnum DataSourceType
		{
			set { _dataSourceType=value; }
			get { return _dataSourceType; }
		}
        public SqlStrToolType SqlToolType
        {
            set { _sqlToolType = value; }
            get { return _sqlToolType; }
        }
		#endregion

		/// <summary>
		/// 构造函数.
		/// </summary>
		public SQLQuerySetting():this("",DataSourceTypeEnum.Script,"",new SQLScript(),"")
		{            
		}

		/// <summary>
		/// 根据脚本进行构造.
		/// </summary>
		/// <param name="script">脚本.</param>
        public SQLQuerySetting(string name, SQLScript script, string description)
            : this(name, DataSourceTypeEnum.Script, "", script, description)
		{            
		}

        
		/// <summary>
		/// 根据存储过程名称构造.
		/// </summary>
		/// <param name="procedureName">存储过程名称.</param>
        public SQLQuerySetting(string name, string procedureName, string description)
            : this(name, DataSourceTypeEnum.Procedure, procedureName, new SQLScript(), description)
		{
            
		}



		/// <summary>
		/// The base gets an empty second argument and Content is assigned afterwards, so script
		/// settings end with Content "" and procedure settings with the procedure name.
		/// </summary>
		protected SQLQuerySetting(string name,DataSourceTypeEnum dataSourceType,string content,
			SQLScript script, string description) : base(name,"",description)
		{
			DataSourceType = dataSourceType;
			_queristName = SQLQuerySetting.QUERIST;
			Script = script;
			Content = content;
            SqlToolType = SqlStrToolType.Manual;
		}

		#region IXmlFormatter overrides

		protected override void DeserializeContent(XmlNode node)
		{
            // Elements with any other name are ignored, so subclasses must handle their own
            // elements before delegating here.
            if (node.Name == "Content")
            {
                if ((node as XmlElement).Attributes["type"] != null)
                {
                    // Parsing ignores case, so "script" matches Script; an unknown name throws
                    // ArgumentException, and a missing attribute keeps the value set by the
                    // constructor.
                    DataSourceType = (DataSourceTypeEnum)Enum.Parse(typeof(DataSourceTypeEnum), (node as XmlElement).Attributes["type"].Value, true);
                }
                if ((node as XmlElement).Attributes["ToolType"] != null)
                {
                    SqlToolType = (SqlStrToolType)Enum.Parse(typeof(SqlStrToolType), (node as XmlElement).Attributes["ToolType"].Value, true);
                }
                // Script reads the clause child elements; any other type takes the node's whole
                // inner text as Content.
                if (DataSourceType == DataSourceTypeEnum.Script)
                {
                    DeserializeSQLScript(node);
                }
                else
                {
                    Content = node.InnerText;
                }
			}
		}

		private void DeserializeSQLScript(XmlNode node)
		{
			// A fresh SQLScript replaces the old one, so clauses absent from the XML are not
			// carried over from the previous script.
			Script = new SQLScript();
			foreach(XmlNode nodeChild in node.ChildNodes)
			{
				if (nodeChild is XmlElement)
				{
					// Matching is by element name, so clause order does not matter; unknown names
					// are skipped and a repeated name keeps its last value.
					if (nodeChild.Name == "Select")
					{
						Script.SelectPart = nodeChild.InnerText;
					}
					else if (nodeChild.Name == "Where")
					{
						Script.WherePart = nodeChild.InnerText;
					}
					else if (nodeChild.Name == "OrderBy")
					{
						Script.OrderByPart = nodeChild.InnerText;
					}
					else if (nodeChild.Name == "GroupBy")
					{
						Script.GroupByPart = nodeChild.InnerText;
					}
					else if (nodeChild.Name == "Having")
					{
						Script.HavingPart = nodeChild.InnerText;
					}
					else if (nodeChild.Name == "From")
					{
						Script.FromPart = nodeChild.InnerText;
					}
				}
			}
		}

		protected override string SerializeContent()
		{
			string str = "";
			// Each clause becomes its own XML-encoded element; null clauses are left out.
			if (DataSourceType == DataSourceTypeEnum.Script)
			{
				if (Script.SelectPart != null && Script.SelectPart.Trim() != null)
				{
					str += string.Format("<Select>{0}</Select>\r\n",XmlEncodingUtil.Encode(Script.SelectPart));
				}
				if (Script.WherePart != null && Script.WherePart.Trim() != null)
				{
					str += string.Format("<Where>{0}</Where>\r\n",XmlEncodingUtil.Encode(Script.WherePart));
				}
				if (Script.OrderByPart != null && Script.OrderByPart.Trim() != null)
				{
					str += string.Format("<OrderBy>{0}</OrderBy>\r\n",XmlEncodingUtil.Encode(Script.OrderByPart));
				}
				if (Script.GroupByPart != null && Script.GroupByPart.Trim() != null)
				{
					str += string.Format("<GroupBy>{0}</GroupBy>\r\n",XmlEncodingUtil.Encode(Script.GroupByPart));
				}
				if (Script.HavingPart != null && Script.HavingPart.Trim() != null)
				{
					str += string.Format("<Having>{0}</Having>\r\n",XmlEncodingUtil.Encode(Script.HavingPart));
				}
				if (Script.FromPart != null && Script.FromPart.Trim() != null)
				{
					str += string.Format("<From>{0}</From>\r\n",XmlEncodingUtil.Encode(Script.FromPart));
				}
			}
			else
			{
				// Non-script sources write only the encoded Content text; the Script object is not
				// written.
				str = XmlEncodingUtil.Encode(Content);
			}

            // For example, a procedure setting built by the constructors gives type="Procedure"
            // ToolType="Manual" with the encoded name inside.
            return string.Format("<Content type=\"{0}\" ToolType=\"{1}\">{2}</Content>\r\n", DataSourceType, SqlToolType, str);
		}
		#endregion
	}
}
