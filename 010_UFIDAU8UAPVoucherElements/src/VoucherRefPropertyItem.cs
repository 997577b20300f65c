/*
 * Extends VoucherItem with reference settings read from the same XML node. The base constructor
 * fills the common fields first. This class then reads the referral return field, entity,
 * reference object and referred item, plus four optional pre-reference attributes, and exposes
 * them all read-only.
 */
using System.Xml;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Voucher.Elements.Comm;

namespace UFIDA.U8.UAP.Voucher.Elements {
    public class VoucherRefPropertyItem : VoucherItem {
        /// <summary>
        /// Every field here is set only in the constructor and has no setter.
        /// </summary>
        private string referReturnFieldName;
        private string referReturnField;
        private string entityID;
        private string refObject;
        private string referedItemID;
        private string preEntityID;
        private string preRefObject;
        private string preEntityReturnField;
        private string preReferItem;
        public string ReferReturnFieldName {
            get { return referReturnFieldName; }
        }
        public string ReferReturnField {
            get { return referReturnField; }
        }
        public string EntityID {
            get { return entityID; }
        }
        public string RefObject {
            get { return refObject; }
        }
        public string ReferedItemID {
            get { return referedItemID; }
        }

        public string PreEntityID {
            get { return preEntityID; }
        }
        public string PreRefObject {
            get { return preRefObject; }
        }
        public string PreEntityReturnField {
            get {
                return preEntityReturnField;
            }
        }
        public string PreReferItem {
            get { return preReferItem; }
        }

        public VoucherRefPropertyItem(XmlNode node)
            : base(node)
        {
            // These five attributes are read without a presence check, so their values are
            // whatever XmlHelper returns for an attribute the node lacks.
            referReturnFieldName = XmlHelper.GetXmlNodeAttribute(node, "referreturnfieldname");

            referReturnField = XmlHelper.GetXmlNodeAttribute(node, "referreturnfield");

            entityID = XmlHelper.GetXmlNodeAttribute(node, "entityid");

            refObject = XmlHelper.GetXmlNodeAttribute(node, "refobject");

            referedItemID = XmlHelper.GetXmlNodeAttribute(node, "referitem");

            // Each pre-reference attribute is first checked for presence and is stored as an empty
            // string when absent. Note that PreEntityReturnField comes from the
            // prereferreturnfieldname attribute.
            if (node.Attributes["preentityid"] != null)
                preEntityID = XmlHelper.GetXmlNodeAttribute(node, "preentityid");
            else
                preEntityID = "";

            if (node.Attributes["prereferreturnfieldname"] != null)
                preEntityReturnField = XmlHelper.GetXmlNodeAttribute(node, "prereferreturnfieldname");
            else
                preEntityReturnField = "";

            if (node.Attributes["prerefobject"] != null)
                preRefObject = XmlHelper.GetXmlNodeAttribute(node, "prerefobject");
            else
                preRefObject = "";

            if (node.Attributes["prereferitem"] != null)
                preReferItem = XmlHelper.GetXmlNodeAttribute(node, "prereferitem");
            else
                preReferItem = "";
        }
    }
}
