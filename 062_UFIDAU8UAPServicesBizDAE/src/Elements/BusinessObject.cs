/*
 * Holds the metadata of one business object and converts it to and from a BusinessObject XML
 * element. The metadata is a name, an entity ID, descriptions in several languages and a
 * collection of functions. Deserialize gets the secondary-development items from the node through
 * SecDevUtil, reads the attributes, adds each local Function child, and then adds the functions
 * found among those items. Serialize clears the item list, has SecDevUtil render each function,
 * and builds the element text with string formatting. Both directions use the same XPath from
 * GetFunctionXPath to tie functions to secondary-development items.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	// <summary>
	// 业务对象元数据
	// </summary>
	[Serializable]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.BusinessObject")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FAED8127-E8C7-4866-9082-7FCFF7F396E3")]
	public class BusinessObject : IXmlFormatter
	{
		/// <summary>
		/// Uniquely identifier
		/// </summary>
		private string _metaID;

		/// <summary>
		///Development id
		/// </summary>
		private string _subNo; 

		/// <summary>
		/// 业务对象名
		/// </summary>
		private string _name;

        /// <summary>
        /// 实体对象名
        /// </summary>
        private string _entityID;
        
		/// <summary>
		/// 业务对象功能集合
		/// </summary>
		private FunctionCollection _functions; // Business object function

		/// <summary>
		/// 业务对象描述
		/// </summary>
		private string _description;
		/// <summary>
		/// Kept apart from _description and written out as the descriptionCN, descriptionTW and
		/// descriptionUS attributes.
		/// </summary>
		private string _descriptionCN;
		private string _descriptionTW;
		private string _descriptionUS;

		public string Name
		{
			get{return _name;}
			set{_name=value;}
		}
        public string EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }
		public FunctionCollection Functions
		{
			get{return _functions;}
		}

		public string Description
		{
			get{return _description;}
			set{_description=value;}
		}

		public string DescriptionCN
		{
			get
			{
				// When the CN text is null or empty, the base description is returned, unless that
				// is also the empty string. For example, with _descriptionCN "" and _description
				// "Order" the getter gives "Order". Serialize reads this getter, so a missing
				// descriptionCN attribute comes back written out as the base description.
				if(_descriptionCN==null || _descriptionCN=="")
				{
					if(_description!="")
						return _description;
				}
				return _descriptionCN;
			}
			set{_descriptionCN=value;}
		}
		public string DescriptionTW
		{
			get{return _descriptionTW;}
			set{_descriptionTW=value;}
		}
		public string DescriptionUS
		{
			get{return _descriptionUS;}
			set{_descriptionUS=value;}
		}
        #region  实现IXmlFormatter
        /// <summary>
        /// Uniquely identifier
        /// </summary>
        public string MetaID
        {
            get { return _metaID; }
            set { _metaID = value; }
        }
        

        /// <summary>
        /// 产品项目号
        /// </summary>
        public string ProjectNo
        {
            // Reads and writes the same field as the explicit SecDevProjectNo, but without its
            // fallback to the Owner.
            get { return _secDevProjectNo; }
            set { _secDevProjectNo = value; }
        }
        
        /// <summary>
        /// 子项目号
        /// </summary>
        public string SubNo
        {
            get { return _subNo; }
            set { _subNo = value; }
        }

        #endregion


        #region 显示实现IXmlFormatter
        /// <summary>
        /// 所有者(INode)
        /// </summary>
        IXmlFormatter _owner;
        IXmlFormatter IXmlFormatter.Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// Xpath定位字符串
        /// </summary>
        string _xpath;
        string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        /// <summary>
        /// 二次开发过程管理对象
        /// </summary>
        ArrayList _secDevItems;
        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        /// <summary>
        /// 产品项目号
        /// </summary>
        string _secDevProjectNo;
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // A null, empty or whitespace-only project number is taken from the Owner, which
                // may in turn ask its own owner. With no owner the result is "".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if (((IXmlFormatter)this).Owner != null)
                        return ((IXmlFormatter)this).Owner.SecDevProjectNo;
                    else
                        return "";
                }
                else
                    return _secDevProjectNo;
            }
            set{_secDevProjectNo = value;}
        }

        /// <summary>
        /// 是否包含二次开发信息
        /// </summary>
        bool _includeSecDevInfo;
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造器.
        /// </summary>
        public BusinessObject():this(System.Guid.NewGuid().ToString(),"","","","","")
		{}

        public BusinessObject(string name, string entityID, string description)
            : this(System.Guid.NewGuid().ToString(), "", "", name, entityID, description)
        {
		}

        public BusinessObject(string metaID, string projectNo, string subNo, string description)
            : this(metaID, projectNo, subNo, "", "", description)
        {
		}

        public BusinessObject(string metaID, string projectNo, string subNo, 
                                string name, string entityID, string description)
        {
            this.MetaID  = metaID;
            this.Name      = name;            
            // ProjectNo writes _secDevProjectNo, so this sets the project number that
            // SecDevProjectNo reports.
            this.ProjectNo = projectNo;
            this.SubNo     = subNo;
            this.EntityID  = entityID;
            this.Description= description;

            // The collection is given this object, so that functions added to it can be linked
            // back to their business object.
            _functions = new FunctionCollection(this);
            // When true, Serialize also writes functions that SecDevUtil flags as
            // secondary-development content.
            _includeSecDevInfo = true;

            _secDevItems = new ArrayList();
            _xpath = "";
        }

        #endregion

        #region 显示实现IXmlFormatter
        public void Deserialize(string xml)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched while the text is parsed.
            document.XmlResolver = null;
            document.LoadXml(xml);
            XmlElement node = document.DocumentElement;

            this.Deserialize(node);
        }

        public void Deserialize(System.Xml.XmlNode node)
        {
            IXmlFormatter iFomatter = this;
            // The items must be loaded before the function loop below, because
            // SecDevUtil.FindByXPath searches this list.
            iFomatter.SecDevItems = SecDevUtil.GetSecDevItemFromXml(node);

            // Each attribute is applied only when present, so an absent attribute keeps the value
            // set by the constructor or by an earlier call.
            if (node.Attributes["name"] != null)
                this.Name = node.Attributes["name"].Value;
            if (node.Attributes["description"] != null)
                this.Description = node.Attributes["description"].Value;
            if (node.Attributes["descriptionCN"] != null)
                this.DescriptionCN = node.Attributes["descriptionCN"].Value;
            if (node.Attributes["descriptionTW"] != null)
                this.DescriptionTW = node.Attributes["descriptionTW"].Value;
            if (node.Attributes["descriptionUS"] != null)
                this.DescriptionUS = node.Attributes["descriptionUS"].Value;

            if (node.Attributes["entityID"] != null)
                this.EntityID = node.Attributes["entityID"].Value;

            // 获取Function 的Xpath表达式
            string functionXPath = GetFunctionXPath();

            //1. 加载本地元数据中Function节点
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Only element children named exactly "Function" are read, and other child nodes
                // are skipped. Functions is added to and not replaced, so calling Deserialize
                // twice appends the functions again.
                if (childNode is XmlElement && childNode.Name == "Function")
                {
                    Functions.Add(this.DeserializeFunction(childNode, functionXPath));
                }
            }

            // 加载二次开发项中的Function节点
            {
                // Each matching item carries a complete Function element in ContentXml. It is
                // parsed on its own and added with the item's project number.
                SecDevItem[] items = SecDevUtil.FindByXPath(iFomatter.SecDevItems, functionXPath);
                foreach (SecDevItem item in items)
                {
                    //2. 反系列化为查询对象
                    XmlDocument document  = new XmlDocument();
                    document.XmlResolver = null;
                    document.LoadXml(item.ContentXml);
                    
                    Function function = this.DeserializeFunction(document.DocumentElement, functionXPath);
                    Functions.Add(function,item.ProjectNo);
                }
            }
        }

        public string Serialize()
        {            
            IXmlFormatter iFormatter = this;

            // The list is emptied first so that it can be rebuilt while each function is
            // serialized below.
            iFormatter.SecDevItems.Clear();                 

            string functionXPath   = GetFunctionXPath();


            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Function function in Functions)
            {
                IXmlFormatter item = function;
                bool isDevSp = false;
                // SecDevUtil returns the function's XML and sets isDevSp when the function counts
                // as secondary-development content.
                string content = SecDevUtil.Serialize(item, iFormatter, functionXPath, ref isDevSp);

                // Ordinary functions are always written. Flagged ones are written only while
                // IncludeSecDevInfo is true.
                if ((isDevSp && iFormatter.IncludeSecDevInfo) || !isDevSp)
                {
                    sb.Append(content);
                }
            }

            // 取得格式化字符串
            string xml = string.Format(
                "<BusinessObject name=\"{0}\" description=\"{1}\" descriptionCN=\"{2}\" descriptionTW=\"{3}\" descriptionUS=\"{4}\" entityID=\"{5}\">\r\n{6}</BusinessObject>",
                System.Security.SecurityElement.Escape(Name),
                XmlEncodingUtil.Encode(Description),
                XmlEncodingUtil.Encode(DescriptionCN),
                XmlEncodingUtil.Encode(DescriptionTW),
                XmlEncodingUtil.Encode(DescriptionUS),
                this.EntityID,
                sb.ToString()
                );

            return xml;
            
        }

        private Function DeserializeFunction(XmlNode node, string xpath)
        {
            Function function = null;

            // 初始化
            FunctionTypeEnum type = FunctionTypeEnum.Query;
            // Without a type attribute the function defaults to a query. The name match ignores
            // case, and Enum.Parse throws ArgumentException on a name the enum does not define.
            if (node.Attributes["type"] != null)
            {
                type = (FunctionTypeEnum)Enum.Parse(typeof(FunctionTypeEnum), node.Attributes["type"].Value, true);
            }

            switch (type)
            {
                // Only Query gives a QueryFunction, and every other enum value gives a
                // PersistFunction.
                case FunctionTypeEnum.Query:
                    function = new QueryFunction();
                    break;
                default:
                    function = new PersistFunction();
                    break;
            }
            
            // SecDevUtil fills the new function from the node, with this object and the XPath as
            // context.
            SecDevUtil.Deserialize(function, this, xpath, node);
            return function;
        }
        #endregion

        private string GetFunctionXPath()
        {
            // This one fixed path is used both when loading and when saving, so that
            // secondary-development items line up with the Function elements.
            return "//BusinessObject/Function";
            
        }
    }
}
