/*
 * A string entity attribute whose value comes from a reference object. The property grid shows the
 * reference name read-only and edits it through ReferUIEditor. ToXmlString first writes the base
 * attributes and then adds the reference's id, name and entity id to the same element.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 基础资料类型的实体属性：值取自参照对象。
    /// </summary>
    public class AttributeBaseInfo : AttributeString
    {
        /// <summary>
        /// Starts as an empty RefInfo, so RefObjectSetting and ToXmlString can read its members
        /// before any reference is chosen. The setter must not assign null.
        /// </summary>
        private RefInfo _refObject = new RefInfo();
        private string _refConStr;

        /// <summary>参照对象，ReferUIEditor 打开的对话框设置它。</summary>
        [Browsable(false)]
        public RefInfo RefObject
        {
            get { return _refObject; }
            set { _refObject = value; }
        }

        /// <summary>参照对象所在的元数据库连接串。</summary>
        [Browsable(false)]
        public string RefConStr
        {
            get { return _refConStr; }
            set { _refConStr = value; }
        }

        [Category("高级")]
        [DisplayText("参照对象")]
        [Description("基础资料类型实体属性所参照的对象。")]
        [ReadOnly(true)]
        [Editor(typeof(ReferUIEditor), typeof(UITypeEditor))]
        public string RefObjectSetting
        {
            // The grid shows the name, but RefID and RefEntityID are what get saved.
            get { return _refObject.RefName; }
        }

        public override void ToXmlString(XmlElement itemElement)
        {
            base.ToXmlString(itemElement);
            itemElement.SetAttribute("refobject", _refObject.RefID);
            itemElement.SetAttribute("refobjectname", _refObject.RefName);
            itemElement.SetAttribute("refentityid", _refObject.RefEntityID);
        }
    }
}
