/*
 * Describes a named, typed table column with multilingual descriptions and converts it to and from
 * a self-closing <Column> XML element. Name changes go through a cancellable NameChanging event
 * and a NameChanged event that carries the old name. The owning Table is held in a protected
 * internal field set elsewhere in the assembly. It serves as the IXmlFormatter owner and as the
 * fallback for a blank project number. Columns are equal when their names match ignoring case, and
 * they sort by name, so collections can find and order them.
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
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.TableColumn")]
	[Guid("BBDB1843-3074-47c5-B50F-48684FE587F7")]
	[Serializable]
	public class TableColumn : IXmlFormatter, IComparable
	{
		/// <summary>
		/// Raised before Name changes. A handler that sets Cancel leaves the old name in place.
		/// </summary>
		public event CancelEventHandler NameChanging;
		public event EventHandler NameChanged;

		private string _name;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Assigning the current name returns early, so no events are raised.
				if(_name == value)
					return;
				if(NameChanging != null)
				{
					PropertyChangingArgs e = new PropertyChangingArgs(this,value);

					NameChanging(this, e);
					if(e.Cancel)
						return;
				}
				// The previous name is kept so that NameChanged can report it after the store.
				string oldValue = _name;
				_name = value;
				if(NameChanged != null)
				{
					PropertyChangedArgs e = new PropertyChangedArgs(this, oldValue);
					
					NameChanged(this, e);
				}
			}
		}

		private DataTypeEnum _dataType;

		public DataTypeEnum DataType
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
		/// Owning table, null until code in the assembly sets it. Callers read it through the Table
		/// property.
		/// </summary>
		protected internal  Table _table;

        public Table Table
        {
            get
            {
                return _table;
            }
        }

		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		
		public TableColumn()   
		{
			this.Description = "";
			this.Name = "";
			this.DataType = DataTypeEnum.Object;
			_table = null;
		}

		/// <summary>
		/// Sets up the secondary-development state as the other element classes do, with
		/// IncludeSecDevInfo on and no owning table.
		/// </summary>
		public TableColumn(string name,DataTypeEnum dataType,string description)   
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			this.Name = name;
			this.DataType = dataType;
			this.Description = description;
			_table = null;
		}

        #region IXmlFormatter Members

		/// <summary>
		/// Owner is the owning Table. Assigning Owner through the interface throws
		/// NotSupportedException.
		/// </summary>
		IXmlFormatter IXmlFormatter.Owner
        {
            get
            {
                return this.Table;
            }
			set
			{
				throw new NotSupportedException("Error TableColumn Owner.Set Invoke!");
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
                // A null, empty or whitespace value defers to the owning table's project number,
                // or gives "" when there is no table.
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    //the owner is null N/A.
                    if (_table != null)
                    {
                        return ((IXmlFormatter)_table).SecDevProjectNo;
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

        /// <summary>
        /// Each attribute is optional, and a missing one keeps the current value. Name goes through
        /// its setter, so a NameChanging handler can veto a name read from XML.
        /// </summary>
        public virtual void Deserialize(XmlNode node)
		{
			if(node.Attributes["name"] != null)
			{
				this.Name = node.Attributes["name"].Value;
			}
			if(node.Attributes["dataType"] != null)
			{
				this.DataType = DataTypeUtil.Parse(node.Attributes["dataType"].Value);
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
		}
        public virtual void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null stops LoadXml from resolving external resources such as
            // DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

        public virtual string Serialize()
		{
			// DescriptionCN falls back to Description, so a column that has only a description
			// writes it into both attributes.
			string xml = 
				"<Column name=\"{0}\" dataType=\"{1}\" description=\"{2}\" descriptionCN=\"{3}\" descriptionTW=\"{4}\" descriptionUS=\"{5}\"/>\r\n";
			return string.Format(xml,Name,DataType,
				XmlEncodingUtil.Encode(Description),
				XmlEncodingUtil.Encode(DescriptionCN),
				XmlEncodingUtil.Encode(DescriptionTW),
				XmlEncodingUtil.Encode(DescriptionUS));
		}
        #endregion

		public override bool Equals(object obj)
		{
			TableColumn t =obj as TableColumn ;
			if(t == null)
			{
				return false;
			}
			// Names are compared after ToLower, so "Amount" equals "AMOUNT". DataType and
			// descriptions are ignored.
			return t.Name.ToLower() == this.Name.ToLower();
		}

		/// <summary>
		/// A null argument or one that is not a column returns 1, which places this column after
		/// it. Otherwise the order follows string.Compare on Name.
		/// </summary>
		public int CompareTo(object obj)
		{
			if(obj == null)
			{
				return 1;
			}
			TableColumn t = obj as TableColumn;
			if(t == null)
			{
				return 1;
			}
			return string.Compare(this.Name,t.Name);
		}
    }//eof class
}
