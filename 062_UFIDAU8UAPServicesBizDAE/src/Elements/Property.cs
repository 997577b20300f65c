/*
 * Describes one property of a business entity, with its name, data type, property kind,
 * description texts in several languages and owning Entity. Setting Name first raises the
 * cancellable NameChanging event, then stores the value, then raises NameChanged with the old
 * value. Serialize writes a Property element from this class's attributes and inserts the inner
 * XML returned by the virtual SerializeContent. Deserialize reads those attributes and passes the
 * element's inner XML to DeserializeContent. EnumProperty and ColumnProperty override that pair to
 * handle their own child element. The IXmlFormatter members are explicit: Owner is the owning
 * entity and cannot be set, and SecDevProjectNo falls back to the owner's value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 属性或列。属性的类型决定了属性本身返回值的类型。
    /// Date:2005-6-21
    /// </summary>
    /// 
    [Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Property")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("8269B9CD-FDCE-421c-9117-DB4EFAB70D5C")]
    public class Property : IXmlFormatter, IComparable
    {
        #region Event
        /// <summary>
        /// Backing delegate for NameChanging. The Name setter invokes it before changing the value,
        /// so any handler can veto the change.
        /// </summary>
        private CancelEventHandler _nameChanging;

        private EventHandler _nameChanged;

        public event CancelEventHandler NameChanging
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _nameChanging += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _nameChanging -= value; }
        }

        public event EventHandler NameChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _nameChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _nameChanged -= value; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 取得或设置属性的名称。
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                if (_name != value && _nameChanging != null)
                {
                    // The args carry the proposed name. A handler that sets Cancel keeps the old
                    // name, and NameChanged is not raised.
                    PropertyChangingArgs ce = new PropertyChangingArgs(this, value);
                    _nameChanging(this, ce);
                    if (ce.Cancel) return;
                }
                // The previous name is kept so that NameChanged handlers receive it.
                string oldValue = _name;
                _name = value;
                if (_nameChanged != null)
                {
                    PropertyChangedArgs ce = new PropertyChangedArgs(this, oldValue);
                    _nameChanged(this, ce);
                }
            }
        }

        /// <summary>
        /// 取得属性的类型。
        /// </summary>
        public PropertyTypeEnum Type
        {
            // Type has no public setter. It changes only through subclass constructors or the type
            // attribute read in Deserialize.
            get { return _type; }
        }

        /// <summary>
        /// 取得或设置属性的数据类型。
        /// </summary>
        public DataTypeEnum DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// 取得或设置属性说明。
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// 取得或设置属性说明。
        /// </summary>
        public string DescriptionCN
        {
            get
            {
                // An empty or null Chinese description falls back to Description whenever
                // Description is not "". For example, an unset DescriptionCN with Description
                // "Code" returns "Code". Serialize reads this getter, so the fallback text is
                // written out as descriptionCN and becomes an explicit value after deserializing.
                if ((_descriptionCN == null || _descriptionCN == ""))
                {
                    if (_description != "")
                        return _description;
                }
                return _descriptionCN;
            }
            set { _descriptionCN = value; }
        }

        /// <summary>
        /// 取得或设置属性说明。
        /// </summary>
        public string DescriptionTW
        {
            get { return _descriptionTW; }
            set { _descriptionTW = value; }
        }

        /// <summary>
        /// 取得或设置属性说明。
        /// </summary>
        public string DescriptionUS
        {
            get { return _descriptionUS; }
            set { _descriptionUS = value; }
        }

        /// <summary>
        /// 取得所属的业务实体对象。
        /// </summary>
        public Entity Entity
        {
            // The owner is read-only here. The field is protected internal, so it is assigned from
            // elsewhere in the assembly.
            get { return _entity; }
        }
        #endregion

        #region Fields
        private string _name;
        private string _description;
        DataTypeEnum _dataType;
        /// <summary>
        /// Protected so that subclasses can set their own kind after the base constructor runs.
        /// </summary>
        protected PropertyTypeEnum _type;
        //业务实体对象
        protected internal Entity _entity;

        private string _xpath;
        private string _descriptionCN;
        private string _descriptionTW;
        private string _descriptionUS;

        private ArrayList _secDevItems;
        private string _secDevProjectNo;
        private bool _includeSecDevInfo;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public Property()
            : this("", DataTypeEnum.Object, "")
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">属性的名称</param>
        /// <param name="dataType">属性的数据类型</param>
        /// <param name="description">属性的说明</param>
        public Property(string name, DataTypeEnum dataType, string description)
        {
            // No handlers can be attached during construction, so setting Name here raises no
            // events.
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";
            this.DataType = dataType;
            this.Name = name;
            this.Description = description;
            // Every property starts as a physical column; EnumProperty overwrites this after the
            // base constructor returns.
            _type = PropertyTypeEnum.PhysicsColumn;
            _entity = null;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="xml">要进行反序列化的 XML。</param>
        public virtual void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="node">要进行反序列化的 XML。</param>
        public virtual void Deserialize(XmlNode node)
        {
            // Each attribute is optional, and a missing one leaves the current value unchanged.
            if (node.Attributes["name"] != null)
            {
                this.Name = node.Attributes["name"].Value;
            }
            if (node.Attributes["description"] != null)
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
            if (node.Attributes["dataType"] != null)
            {
                // Parse accepts both the enum names written by Serialize and SQL type names. An
                // unrecognized name becomes Object rather than throwing.
                this.DataType = DataTypeUtil.Parse(node.Attributes["dataType"].Value);
            }
            if (node.Attributes["type"] != null)
            {
                // The type is parsed case-insensitively, and an unknown name throws
                // ArgumentException.
                this._type = (PropertyTypeEnum)Enum.Parse(typeof(PropertyTypeEnum), node.Attributes["type"].Value, true);
            }
            // The content is read last, after the attributes, from the element's inner XML; an
            // element with no children passes "".
            this.DeserializeContent(node.InnerXml);
        }

        /// <summary>
        /// 反序列化属性的内容。
        /// </summary>
        /// <param name="contentXml">属性的内容</param>
        protected virtual void DeserializeContent(string contentXml)
        {
        }

        /// <summary>
        /// 序列化。
        /// </summary>
        /// <returns>序列化得到XML。</returns>
        public virtual string Serialize()
        {
            string xml =
@"<Property name=""{0}"" dataType=""{1}"" type=""{2}"" description=""{3}"" descriptionCN=""{4}"" descriptionTW=""{5}"" descriptionUS=""{6}"">{7}</Property>
";
            // DataType and Type are printed by enum name, which Parse and Enum.Parse read back.
            // The description texts pass through XmlEncodingUtil.Encode. The subclass content
            // fills the element body.
            xml = string.Format(xml,
                this.Name, this.DataType, this.Type, XmlEncodingUtil.Encode(this.Description),
                XmlEncodingUtil.Encode(this.DescriptionCN), XmlEncodingUtil.Encode(this.DescriptionTW), XmlEncodingUtil.Encode(this.DescriptionUS), this.SerializeContent());
            return xml;
        }

        /// <summary>
        /// 序列化属性的内容。
        /// </summary>
        /// <returns>序列化的内容</returns>
        protected virtual string SerializeContent()
        {
            // The base kind has no content, so its element body stays empty.
            return "";
        }

        /// <summary>
        /// 升序比较。
        /// </summary>
        /// <param name="obj">要比较的对象。</param>
        public int CompareTo(object obj)
        {
            // Returning 1 places this instance after null or after any object that is not a
            // Property. Otherwise the order is string.Compare of the two names.
            if (obj == null) return 1;
            Property r = obj as Property;
            if (r == null) return 1;
            return string.Compare(this.Name, r.Name);
        }
        #endregion

        #region IXmlFormatter 成员

        IXmlFormatter IXmlFormatter.Owner
        {
            get { return this._entity; }
            // The owner can only come from _entity. Setting Owner through the interface always
            // throws NotSupportedException.
            set { throw new NotSupportedException("Error Property Owner.Set Invokde!"); }
        }

        string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // A null, empty or whitespace-only local number defers to the owning entity. With
                // no entity the result is "".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if ((this as IXmlFormatter).Owner != null)
                        return (this as IXmlFormatter).Owner.SecDevProjectNo;
                    return "";
                }
                else return _secDevProjectNo;
            }
            set { _secDevProjectNo = value; }
        }

        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }

        #endregion
    }

    /// <summary>
    /// 枚举属性。属性的值取自枚举或指定的枚举值数据表列。
    /// Date:2005-6-21
    /// </summary>
    /// 
    [Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.EnumProperty")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("AE23EA63-0125-4c47-BEBF-7881B2E69DD5")]
    public class EnumProperty : Property
    {
        #region Field
        /// <summary>
        /// These three fields are written together by SerializeContent. _enumValueTable and
        /// _enumValueColumn are filled by ref from one combined attribute.
        /// </summary>
        private string _enumId;
        private string _enumValueTable;
        private string _enumValueColumn;
        #endregion

        #region Properties
        /// <summary>
        /// Enum的唯一标志
        /// </summary>
        public string EnumID
        {
            get { return _enumId; }
            set { _enumId = value; }
        }

        /// <summary>
        /// 枚举值数据表，用于存储枚举值（系统编码）的数据表，和EnumID互斥指定
        /// </summary>
        public string EnumValueTable
        {
            get { return _enumValueTable; }
            set { _enumValueTable = value; }
        }

        /// <summary>
        /// 枚举值数据列表，用于存储枚举值（系统编码）的数据列表，和EnumID互斥指定
        /// </summary>
        public string EnumValueColumn
        {
            get { return _enumValueColumn; }
            set { _enumValueColumn = value; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Property() runs first and sets the kind to PhysicsColumn; this constructor then replaces
        /// it with EnumProperty.
        /// </summary>
        public EnumProperty()
        {
            _type = PropertyTypeEnum.EnumProperty;
            this.EnumValueTable = "";
            this.EnumValueColumn = "";
            this.EnumID = "";
        }

        /// <summary>
        /// The data type is always String for this constructor, whatever the enum source.
        /// </summary>
        public EnumProperty(string name, string enumID, string enumValueTable, string enumValueColumn, string description)
            : base(name, DataTypeEnum.String, description)
        {
            _type = PropertyTypeEnum.EnumProperty;
            this.EnumID = enumID;
            this.EnumValueTable = enumValueTable;
            this.EnumValueColumn = enumValueColumn;
        }
        #endregion

        #region 操作

        /// <summary>
        /// 反序列化属性的内容。
        /// </summary>
        /// <param name="contentXml">属性的内容</param>
        protected override void DeserializeContent(string contentXml)
        {
            XmlDocument doc = new XmlDocument();
            // The content is wrapped in one root element as in ColumnProperty. Empty content
            // matches nothing and leaves every field unchanged.
            doc.LoadXml(string.Format("<Property>{0}</Property>", contentXml));
            //反序列化EnumSet中的属性
            string xpath = "//Property/EnumSet/@valueColumn";
            XmlNode valueColumnAttr = doc.SelectSingleNode(xpath);
            // valueColumn holds the table and column as one combined string, which is split
            // directly into the two fields.
            if (valueColumnAttr != null)
                AssembliedNameUtil.ParseName(valueColumnAttr.Value, ref this._enumValueTable, ref this._enumValueColumn);
            //反序列化EnumID
            xpath = "//Property/EnumSet/@enumID";
            XmlNode enumIDAttr = doc.SelectSingleNode(xpath);
            // EnumID changes only when the enumID attribute is present.
            if (enumIDAttr != null)
                EnumID = enumIDAttr.Value;
        }

        /// <summary>
        /// 序列化属性的内容。
        /// </summary>
        /// <returns>序列化的内容</returns>
        protected override string SerializeContent()
        {
            // Both the enumID and valueColumn attributes are written on every call, including when
            // one of them is empty.
            return string.Format(@"<EnumSet enumID=""{0}"" valueColumn=""{1}""/>", this.EnumID, AssembliedNameUtil.AssemblyName(this.EnumValueTable, this.EnumValueColumn));
        }
        #endregion
    }
}
