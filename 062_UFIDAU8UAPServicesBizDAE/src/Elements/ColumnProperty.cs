/*
 * Describes a property that maps to one physical column of a database table, holding the table
 * name and column name beside the inherited name, data type and descriptions. Property.Serialize
 * embeds the string from SerializeContent inside its Property element. Property.Deserialize passes
 * the element's inner XML to DeserializeContent, which reads the Column element's value attribute.
 * That attribute carries the table and column names combined into one string by
 * AssembliedNameUtil, which also splits it back apart.
 */
using System.Runtime.InteropServices;
using System.Xml;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 物理列。此类型的属性是一个实体要单值唯一确定的标志，在存储的物理数据表上物理
    /// 存储。如：物料编码，这个传统意义上正常（从标准实体设计能力的角度上来看）应该
    /// 存在物料信息数据表上的物理列。
    /// Date:2005-6-21
    /// </summary>
    /// 
    [System.Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ColumnProperty")]
    [System.Runtime.InteropServices.Guid("8BDF4015-02DE-454d-AA4C-9F446B849491")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ColumnProperty : Property
    {
        #region Field
        /// <summary>
        /// Backing field for ColumnName. DeserializeContent passes it by ref to
        /// AssembliedNameUtil.ParseName, so it is filled directly and not through the setter.
        /// </summary>
        private string _calumnName;
        private string _tableName;
        #endregion

        #region Properties
        /// <summary>
        /// 列名称
        /// </summary>
        public string ColumnName
        {
            get { return _calumnName; }
            set { _calumnName = value; }
        }

        /// <summary>
        /// 数据库内的表名称
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ColumnProperty()
        {
            // Both names start as empty strings rather than null, so a default-built instance
            // serializes with defined names.
            TableName = "";
            ColumnName = "";
            // Marks the kind as a physical column; Property.Serialize writes this value into the
            // type attribute.
            this._type = PropertyTypeEnum.PhysicsColumn;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="tableName">物理列所在的表的名称</param>
        /// <param name="columnName">物理列的名称</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="description">描述</param>
        public ColumnProperty(string name,
            string tableName,
            string columnName,
            DataTypeEnum dataType,
            string description
            )
            : base(name, dataType, description)
        {
            // The base constructor has already set Name and Description. Reassigning the same
            // value returns early in the Name setter because the old and new values are equal, so
            // no change events fire here.
            this.Name = name;
            this.TableName = tableName;
            this.ColumnName = columnName;
            this._type = PropertyTypeEnum.PhysicsColumn;
            this.Description = description;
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
            // The incoming text is the inner XML of the original element, which may hold several
            // sibling elements or none. Wrapping it in one root element lets LoadXml accept it.
            // Empty content becomes "<Property></Property>", which loads, matches nothing and
            // leaves both names unchanged.
            doc.LoadXml(string.Format("<Property>{0}</Property>", contentXml));
            //反序列化Column中的属性
            string xpath = "//Property/Column/@value";
            XmlNode valueAttr = doc.SelectSingleNode(xpath);
            // Only a Column element with a value attribute updates the names; otherwise TableName
            // and ColumnName keep their current values.
            if (valueAttr != null)
                AssembliedNameUtil.ParseName(valueAttr.Value, ref this._tableName, ref this._calumnName);
        }

        /// <summary>
        /// 序列化属性的内容。
        /// </summary>
        /// <returns>序列化的内容</returns>
        protected override string SerializeContent()
        {
            // Produces a single Column element whose value attribute is the combined table and
            // column name. ParseName in DeserializeContent splits this value back into the two
            // names.
            return string.Format(@"<Column value=""{0}""/>", AssembliedNameUtil.AssemblyName(this.TableName, this.ColumnName));
        }
        #endregion
    }
}
