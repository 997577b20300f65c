/*
 * Refers to a business entity as a data source. It keeps the entity id in the inherited
 * DataSourceId and the alias in the inherited Alias. Serialize writes a single Entity element with
 * alias and id attributes, and Deserialize reads those two attributes back. Equals and GetHashCode
 * both use alias and id together, so two references are equal only when both values match.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 数据源引用。
    /// Date:2005-6-25
    /// </summary>
    /// 
    [Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRef")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("3D72C212-0A68-49b9-B3E6-AF6A623DF234")]
    public class EntityRef : DataSourceRef
    {
        /// <summary>
        /// 取得或设置实体的标志。
        /// </summary>
        public string EntityID
        {
            // EntityID has no field of its own; it reads and writes the base DataSourceId.
            get { return base.DataSourceId; }
            set { base.DataSourceId = value; }
        }

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public EntityRef()
        {
            // The base default constructor has already set both values to "". These assignments
            // repeat that, and the equal alias returns early in the setter.
            Alias = "";
            EntityID = "";
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="alias">业务实体的别名。</param>
        /// <param name="entityID">业务实体的标志。</param>
        public EntityRef(string alias, string entityID)
        {
            // The base default constructor runs first and sets both values to "", and these
            // assignments then overwrite them.
            Alias = alias;
            EntityID = entityID;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="xml">要进行反序列化的 XML。</param>
        public override void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The root element of the loaded text must be the Entity element.
            this.Deserialize(doc.DocumentElement);
        }

        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="node">要进行反序列化的 XML节点。</param>
        public override void Deserialize(XmlNode node)
        {
            // A missing attribute leaves the current value unchanged. A present alias attribute
            // goes through the Alias setter and can raise its events.
            if (node.Attributes["alias"] != null)
            {
                this.Alias = node.Attributes["alias"].Value;
            }
            if (node.Attributes["id"] != null)
            {
                this.EntityID = node.Attributes["id"].Value;
            }
        }

        /// <summary>
        /// 序列化。
        /// </summary>
        /// <returns>序列化得到XML。</returns>
        public override string Serialize()
        {
            // Produces one Entity element followed by a line break, for example alias "A" and id
            // "E1" give <Entity alias="A" id="E1"/>.
            return string.Format(@"<Entity alias=""{0}"" id=""{1}""/>
", this.Alias, this.EntityID);
        }

        /// <summary>
        /// 判断对象之间是否相等。
        /// </summary>
        /// <param name="obj">要比较的对象。</param>
        /// <returns>如果对象相等返回true，否则返回false。</returns>
        public override bool Equals(object obj)
        {
            // Subclasses also pass this cast. Null or any object that is not an EntityRef returns
            // false.
            EntityRef dsr = obj as EntityRef;
            if (dsr == null) return false;
            if (dsr.Alias == this.Alias && dsr.EntityID == this.EntityID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 哈系表的Key
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is built from the same two values that Equals compares, so equal references
            // produce equal hashes. For example, alias "A" and id "E1" hash the string
            // "EntityRef_A_E1".
            return string.Format("EntityRef_{0}_{1}", Alias, EntityID).GetHashCode();
        }
        #endregion
    }
}
