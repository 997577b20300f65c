/*
 * Models a named query with multilingual descriptions, parameters, a result table, filter
 * conditions, a Distinct flag and free-form content XML, and converts it to and from a <Query>
 * element. Deserialize reads the attributes and builds XPath keys from the owner path and Name. It
 * then sends each child element to the result table, the filter or parameter readers, the Distinct
 * flag or the content buffer, and last adds parameters taken from the secondary-development items
 * under the parameter path. Serialize goes the other way, leaving out parameters and conditions
 * flagged as secondary development unless IncludeSecDevInfo is on. The owner is the QueryFunction
 * in _function, which cannot be assigned through the interface.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.QuerySetting")]
	[Guid("024EDB13-CE48-4bfe-87D6-00DB8680DE64")]
	[Serializable]
	public class QuerySetting : IQuerySetting,
		IXmlFormatter
	{
		private string _name;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		private string _description;

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		
		private string _descriptionCN;
		public string DescriptionCN
		{
			get 
			{ 
				if(this._descriptionCN == null || this._descriptionCN == "" )
				{
					if(this._description != "")
					{
						return this._description;
					}
				}
				return this._descriptionCN; 
			}
			set { this._descriptionCN = value; }
		}
		
		private string _descriptionTW;
		public string DescriptionTW
		{
			get { return _descriptionTW; }
			set { _descriptionTW = value; }
		}
		
		private string _descriptionUS;
		public string DescriptionUS
		{
			get { return _descriptionUS; }
			set { _descriptionUS = value; }
		}

		

		/// <summary>
		/// Read-only to callers through QueristName. It is filled from the querist attribute or by
		/// code in the assembly.
		/// </summary>
		protected internal string _queristName;



		/// <summary>
		/// Raw XML of every child element that is not recognised, appended in document order by
		/// DeserializeContent and written back last inside &lt;Query&gt;.
		/// </summary>
		protected string _content;

		private ParameterCollection _parameters;

		/// <summary>
		/// Created in the constructor with this setting passed in, so the result table can reach
		/// back to its query.
		/// </summary>
		protected internal QueryResultTable _resultTable;

		public QueryResultTable QueryResultTable
		{
			get
			{
				return _resultTable;
			}
		}

		/// <summary>
		/// Owning query function. IXmlFormatter.Owner returns it, so a blank SecDevProjectNo is
		/// taken from it. It is null after construction.
		/// </summary>
		protected internal QueryFunction _function;

        protected FilterConditionCollection _filterConditions;

		public virtual FilterConditionCollection FilterConditions
		{
			get
			{
				return _filterConditions;
			}
		}

		public virtual string QueristName
		{
			get
			{
				return _queristName;
			}
		}

		public virtual string Content
		{
			get
			{
				return _content;
			}
			set
			{
				_content = value;
			}
		}

		private bool _distinct;
		public bool Distinct
		{
			get
			{
				return _distinct;
			}
			set
			{
				_distinct = value;
			}
		}

		
		public QueryFunction Function
		{
			get
			{
				return _function;
			}
		}

		public ParameterCollection Parameters
		{
			get
			{
				return _parameters;
			}
		}

		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		
		public QuerySetting():this("","","")
		{
		}

		/// <summary>
		/// The three collections are created last and each receives this setting. _function stays
		/// null until it is assigned elsewhere in the assembly.
		/// </summary>
		public QuerySetting(string name, string content, string description)   
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			this.Name = name;
			this.Description = description;
			this.Content = content;
			this._function = null;
            _queristName = "";

            Distinct = false;

            _resultTable = new QueryResultTable(this);
			_parameters = new ParameterCollection(this);
            _filterConditions = new FilterConditionCollection(this);
		}


        #region IXmlFormatter Members
        /// <summary>
        /// Owner mirrors _function. Assigning Owner through the interface throws
        /// NotSupportedException, so the owner changes only when _function is set.
        /// </summary>
        IXmlFormatter IXmlFormatter.Owner
        {
            get
            {
                return _function;
            }
            set
            {
                throw new NotSupportedException("Error QuerySetting Owner.Set Invoke!");
            }
        }
        string IXmlFormatter.XPath
        {
            get
            {
               return _xpath;
            }
            set
            {
                _xpath = value;
            }
        }
        ArrayList IXmlFormatter.SecDevItems
        {
            get
            {
                return _secDevItems;
            }
            set
            {
                _secDevItems = value;
            }
        }
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // Null, empty and whitespace-only values count as unset, so the function's number
                // is used, or "" when there is no function.
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    //the owner is null N/A.
                    if (((IXmlFormatter)this).Owner != null)
                    {
                        return ((IXmlFormatter)this).Owner.SecDevProjectNo;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return _secDevProjectNo;
                }
            }
            set
            {
                _secDevProjectNo = value;
            }
        }
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get
            {
                return _includeSecDevInfo;
            }
            set
            {
                _includeSecDevInfo = value;
            }
        }
        public virtual void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

		public virtual void Deserialize(XmlNode node)
		{
            // Typed as the interface so the explicit members, such as SecDevItems, can be reached
            // and the setting can be passed as owner when extra parameters are read.
            IXmlFormatter owner = this;
			if(node.Attributes["name"] != null)
			{
				this.Name = node.Attributes["name"].Value;
			}
			if(node.Attributes["querist"] != null)
			{
				this._queristName = node.Attributes["querist"].Value;
			}
			if(node.Attributes["description"] != null)
			{
				this.Description = node.Attributes["description"].Value;
			}

			
			if(node.Attributes["descriptionCN"] != null)
			{
				this.DescriptionCN = node.Attributes["descriptionCN"].Value;
			}

			if(node.Attributes["descriptionTW"] != null)
			{
				this.DescriptionTW = node.Attributes["descriptionTW"].Value;
			}

			if(node.Attributes["descriptionUS"] != null)
			{
				this.DescriptionUS = node.Attributes["descriptionUS"].Value;
			}
            // The paths are keyed on Name, so they are built after the name attribute is read
            // above.
            string tablexpath = GetTableXPath();
            string paramsxpath = this.GetParamXPath();
            string filterxpath = this.GetFilterXPath();
			
			//all child node
			foreach(XmlNode child in node.ChildNodes)
			{
				// Only element children are dispatched; text, comment and whitespace nodes are
				// skipped.
				if(child is XmlElement)
				{
					if(child.Name == "ResultTable")
					{
						this.QueryResultTable.Deserialize(child);
					}
                    else if (child.Name == "FilterConditions")
                    {
                        DeserializeFilterConditions(child, filterxpath);
                    }
					else if(child.Name == "Parameters")
					{
						DeserializeParameters(child, paramsxpath);
					}
					else if (child.Name == "Distinct" && child.Attributes["value"] != null)
					{
						// Boolean.Parse accepts "True" or "false" in any case. An unparsable value
						// is swallowed, and Distinct keeps its current value.
						try
						{
							Distinct = Boolean.Parse(child.Attributes["value"].Value);
						} 
						catch {}
					}
					else//must be content/////////
					{
						// Any other element is appended to Content. Several unrecognised children
						// therefore concatenate, and repeated Deserialize calls keep adding to the
						// existing Content.
						DeserializeContent(child);
					}
				}//eofif  		
			}//eofforeach

			//added extended parameters information.
			SecDevItem[] tmps = SecDevUtil.FindByXPath(
				((IXmlFormatter)this).SecDevItems,paramsxpath);
			// Runs after the Parameters element has been read. Each secondary-development item
			// stored under the parameter XPath becomes a new Parameter, added together with that
			// item's project number.
			foreach(SecDevItem item in tmps)
			{
				Parameter tmpParameter = new Parameter();
				IXmlFormatter owner1 = tmpParameter;
				SecDevUtil.Deserialize(owner1,owner,paramsxpath,item.ContentXml);
				this.Parameters.Add(tmpParameter,item.ProjectNo);
			}
		}

        public virtual string Serialize()
        {
            string resultValue = "";
            IXmlFormatter owner = this;
            string tablexpath = this.GetTableXPath();
            string paramsxpath = this.GetParamXPath();
            string filterxpath = this.GetFilterXPath();
           

            // The result table is serialized first, but its text goes into the output after the
            // parameters.
            if(this.QueryResultTable != null)
            {
                resultValue += this.QueryResultTable.Serialize();
            }

            //support security develop.
            string serializedParameters = "";
            // The Parameters wrapper is written only when at least one parameter exists. If every
            // parameter is filtered out, an empty wrapper is still written.
            if(this.Parameters.Count > 0)
            {
                foreach(Parameter node in this.Parameters)
                {
                    IXmlFormatter owner1 = node;
                    bool contains = false;
                    string _xml = SecDevUtil.Serialize(owner1,owner,paramsxpath,ref contains);
                    // A parameter is kept when SecDevUtil reports it is not secondary development,
                    // or when it is and IncludeSecDevInfo is on. For example, contains true with
                    // the flag off drops the parameter.
                    if(contains == true && owner.IncludeSecDevInfo 
                        || contains == false )
                    {
                        serializedParameters += _xml;
                    }
                }
                serializedParameters = string.Format(
                    "<Parameters>{0}</Parameters>",serializedParameters);
            }

            //support security develop.
            string serializedConditions = "";
            // Filter conditions follow the same rules as parameters: a wrapper only when the
            // collection is non-empty, and secondary-development entries only when
            // IncludeSecDevInfo is on.
            if(this.FilterConditions.Count > 0)
            {            
                foreach(FilterCondition node in this.FilterConditions)
                {
                    IXmlFormatter owner1 = node;
                    bool contains = false;
                    string _xml = SecDevUtil.Serialize(owner1,owner,filterxpath,ref contains);
                    if(contains == true && owner.IncludeSecDevInfo 
                        || contains == false )
                    {
                        serializedConditions += _xml;
                    }
                }
                serializedConditions = string.Format(
                    "<FilterConditions>{0}</FilterConditions>",serializedConditions);
            }

            // Children are written in the order Distinct, Parameters, ResultTable,
            // FilterConditions, content. Distinct formats as True or False, which Boolean.Parse
            // reads back.
            string serializedStr = 
                    "<Query name=\"{0}\" querist=\"{1}\" description=\"{2}\" " +
                "descriptionCN=\"{3}\" descriptionTW=\"{4}\" descriptionUS=\"{5}\">\r\n{6}{7}{8}{9}{10}</Query>";
            return string.Format(serializedStr,Name,QueristName, 
                XmlEncodingUtil.Encode(Description),
                XmlEncodingUtil.Encode(DescriptionCN),
                XmlEncodingUtil.Encode(DescriptionTW),
                XmlEncodingUtil.Encode(DescriptionUS),
				string.Format("<Distinct value=\"{0}\"/>",this.Distinct),
                serializedParameters,
                resultValue,
                serializedConditions,
                this.SerializeContent());
        }//eofmethod

        /// <summary>
        /// Only Parameter elements are read. SecDevUtil fills each new Parameter using this setting
        /// as owner and the given XPath, and the parameter is then appended.
        /// </summary>
        protected virtual void DeserializeParameters(XmlNode node,string xpath)
        {
            foreach(XmlNode child in node.ChildNodes)
            {
                if(child is XmlElement && child.Name == "Parameter")
                {
                    Parameter tmpp = new Parameter();
                    //add security supporting.
                    SecDevUtil.Deserialize(tmpp,this,xpath,child);
                    this.Parameters.Add(tmpp);
                }
            }//eofforeach
        }

        /// <summary>
        /// Only FilterCondition elements are read. SecDevUtil fills each one using this setting as
        /// owner and the filter XPath, and it is then appended.
        /// </summary>
        protected virtual void DeserializeFilterConditions(XmlNode node,string xpath)
        {
            foreach(XmlNode child in node.ChildNodes)
            {
                if(child is XmlElement && child.Name == "FilterCondition")
                {
                    FilterCondition tmpf = new FilterCondition();
                    //add security supporting.
                    SecDevUtil.Deserialize(tmpf,this,xpath,child);
                    this.FilterConditions.Add(tmpf);
                }
            }//eofforeach
        }

        /// <summary>
        /// Appends rather than replaces, so multiple content elements are joined in document order.
        /// </summary>
        protected virtual void DeserializeContent(XmlNode node)
        {
            Content += node.OuterXml;
        }

        protected virtual string SerializeContent()
        {
            return Content;
        }

        protected string GetFilterXPath()
        {
            return string.Format("{0}[@Name='{1}']/FilterConditions/FilterCondition",
                ((IXmlFormatter)this).XPath,Name);
        }

        protected string GetParamXPath()
        {
            return string.Format("{0}[@Name='{1}']/Parameters/Parameter",
                ((IXmlFormatter)this).XPath,Name);
        }

		internal string GetTableXPath()
		{
			return string.Format("{0}[@Name='{1}']/ResultTable",
				((IXmlFormatter)this).XPath,Name);
		}
        #endregion
    }
}
