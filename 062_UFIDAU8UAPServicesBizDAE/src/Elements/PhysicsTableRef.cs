/*
 * References a physical table by alias, id, name and table type, and reads and writes it as a
 * self-closing <Table> XML element. The Alias setter raises a cancellable AliasChanging event
 * before storing the value and AliasChanged with the old value afterwards, so listeners can veto
 * or react to renames. Equality and hashing use only Alias and TableID, so the same table under
 * two aliases gives two distinct references. _owner is internal, so other types in the assembly
 * can set the owner directly.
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
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PhysicsTableRef")]
	[Guid("D3F08EFE-3003-4fff-8D4C-7FCA4A114FF7")]
	[Serializable]
	public class PhysicsTableRef : IXmlFormatter
	{

		/// <summary>
		/// Raised before Alias changes. A handler that sets Cancel keeps the old alias.
		/// </summary>
		public event CancelEventHandler AliasChanging;
		public event EventHandler AliasChanged;

		private string _alias;

		public string Alias
		{
			get
			{
				return _alias;
			}
			set
			{
				// Assigning the current value returns before any event fires, so handlers see only
				// real changes.
				if(_alias == value)
					return;
				if(AliasChanging != null)
				{
					PropertyChangingArgs e = new PropertyChangingArgs(this,value);

					AliasChanging(this, e);
					if(e.Cancel)
						return;
				}
				// The old alias is captured before it is overwritten so that AliasChanged can
				// report it.
				string oldValue = _alias;
				_alias = value;
				if(AliasChanged != null)
				{
                    PropertyChangedArgs e = new PropertyChangedArgs(this, oldValue);
					AliasChanged(this, e);
				}
			}
		}

		private string _tableID;

		public string TableID
		{
			get
			{
				return _tableID;
			}
			set
			{
				_tableID = value;
			}
		}

		private string _tableName;

		public string TableName
		{
			get
			{
				return _tableName;
			}
			set
			{
				_tableName = value;
			}
		}

		private TableTypeEnum _type;
		public TableTypeEnum Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		private string _xpath;
		private ArrayList _secDevItems;
		internal IXmlFormatter _owner;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		
		/// <summary>
		/// Defaults to an empty alias, id and name, with type UnKnown.
		/// </summary>
		public PhysicsTableRef():this("","","",TableTypeEnum.UnKnown)
		{
		
		}

		public PhysicsTableRef(string alias, 
			string tableID,
			string tableName, 
			TableTypeEnum type)   
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			// Alias goes through its property. No handler can be attached during construction, so
			// no event fires here.
			this.Alias = alias;
			this.TableID = tableID;
			this.Type = type;
			this.TableName = tableName;
		}

        #region IXmlFormatter Members

        IXmlFormatter IXmlFormatter.Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                _owner = value;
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
                // Null, empty and whitespace-only values count as unset, so the owner's number is
                // used, or "" when there is no owner.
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

        public void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null stops LoadXml from resolving external resources such as
            // DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

		public void Deserialize(XmlNode node)
		{
			if(node.Attributes["alias"] != null)
			{
				this.Alias = node.Attributes["alias"].Value;
			}
			if(node.Attributes["id"] != null)
			{
				this.TableID = node.Attributes["id"].Value;
			}
            if (node.Attributes["tableName"] != null)
            {
                this.TableName = node.Attributes["tableName"].Value;
            }
			if(node.Attributes["type"] != null)
			{
				// The type attribute is parsed ignoring case, so "unknown" maps to UnKnown. A
				// value matching no member makes Enum.Parse throw.
				this.Type = (TableTypeEnum)Enum.Parse(typeof(TableTypeEnum),
					node.Attributes["type"].Value,true);
			}
		}

		public string Serialize()
		{
			// Type is written by its enum member name, which Deserialize parses back.
			string xml = "<Table alias=\"{0}\" id=\"{1}\" tableName=\"{2}\" type=\"{3}\"/>\r\n";
			return  string.Format(xml,Alias,TableID,TableName, Type);
		}

        #endregion

        /// <summary>
        /// Two references are equal when Alias and TableID both match with ordinal, case-sensitive
        /// string comparison. TableName and Type are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            PhysicsTableRef t = obj as PhysicsTableRef;
            if (t == null)
            {
                return false;
            }
            if (t.Alias == this.Alias && t.TableID == this.TableID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes Alias and TableID joined together, so equal references always share a hash. For
        /// example, alias "a" with id "bc" and alias "ab" with id "c" hash alike but are not Equal.
        /// </summary>
        public override int GetHashCode()
        {
            return string.Format("{0}{1}", 
                this.Alias, this.TableID).GetHashCode();
        }
        
      }
}
