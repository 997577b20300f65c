/*
 * Describes a reference column of a voucher table. On top of what the base item reads from the
 * same XML node, it keeps the referenced entity, object, display value and key, plus the optional
 * pre-reference attributes, as read-only strings. VoucherTable builds one for each item node whose
 * item type is BasicProperty. The table's reference helpers then match this item's ItemID against
 * the ReferedItemID of reference-property items.
 */
using System.Xml;
using UFIDA.U8.UAP.Voucher.Elements.Comm;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    public class VoucherRefItem : VoucherItem
    {

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node"></param>
        public VoucherRefItem(XmlNode node) : base(node)
        {
            this.entityID = XmlHelper.GetXmlNodeAttribute(node, "entityid");
            this.refObjectName = XmlHelper.GetXmlNodeAttribute(node, "refobjectname");
            this.refObjectID = XmlHelper.GetXmlNodeAttribute(node, "refobject");
            this.refDisplayvalue = XmlHelper.GetXmlNodeAttribute(node, "refdisplayvalue");
            this.entityprimarykey = XmlHelper.GetXmlNodeAttribute(node, "entityprimarykey");
            // The base constructor has already run, so FieldName is set here. A field cInvCode
            // referring to object inv gets the alias cInvCode_inv, so two fields referring to the
            // same object get different aliases.
            this.aliasEntityName = this.FieldName + "_" + this.refObjectID;
            //前参照属性
            if (node.Attributes["preentityid"] != null) this.preEntityID = XmlHelper.GetXmlNodeAttribute(node, "preentityid"); else this.preEntityID = "";
            if (node.Attributes["preentityprimarykey"] != null) this.preEntityPK = XmlHelper.GetXmlNodeAttribute(node, "preentityprimarykey"); else this.preEntityPK = "";
            if (node.Attributes["prerefobject"] != null) this.preRefObject = XmlHelper.GetXmlNodeAttribute(node, "prerefobject"); else this.preRefObject = "";
        }
        #endregion

        #region 成员变量

        /// <summary>
        /// All values are set once in the constructor and exposed only through getters.
        /// </summary>
        private string entityID;
        private string refObjectName;
        private string refObjectID;
        private string refDisplayvalue;
        private string entityprimarykey;
        private string aliasEntityName;
        private string preEntityID;
        private string preRefObject;
        private string preEntityPK;
        #endregion
        #region 属性

        /// <summary>
        /// 关联的实体ID
        /// </summary>
        public string EnityID
        {
            get { return entityID; }
        }

        /// <summary>
        /// 关联的对象名称
        /// </summary>
        public string RefObjectName
        {
            get { return refObjectName; }
        }

        /// <summary>
        /// 关联的对象id
        /// </summary>
        public string RefObjectID
        {
            get { return refObjectID; }
        }

        /// <summary>
        /// 参照带出的字段
        /// </summary>
        /// 
        public string RefDisplayValue
        {
            get { return refDisplayvalue; }
        }
        
        /// <summary>
        /// 实体主键
        /// </summary>
        public string EntityPrimaryKey
        {
            get { return entityprimarykey; }
        }

        /// <summary>
        /// 实际关联实体的名称
        /// </summary>
        public string AliasEntityName
        {
            get { return aliasEntityName; }
        }
        //前参照属性
        public string PreEntityID
        {
            get { return preEntityID; }
        }

        public string PreRefObject
        {
            get { return preRefObject; }
        }
        public string PreEntityPK
        {
            get { return preEntityPK; }
        }


        #endregion
    }
}
