/*
 * Records one piece of serialized XML that belongs to a project number other than its owner's,
 * together with the XPath where it sits. ToString writes the item as an `<Item projectNo=…
 * xpath=…>` element around its content. Equals and GetHashCode are both built on that string, so
 * two items are equal exactly when their project number, XPath and content all match.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 加密狗项（记录可能需要加密的节点）
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6B857379-51C5-4c2b-800D-51140FAC641B")]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.SecDevItem")]
    [Serializable]
    public class SecDevItem
    {
        private string _projectNo;
        /// <summary>
        /// 属性:ProjectNo
        /// </summary>
        public string ProjectNo
        {
            get
            {
                return this._projectNo;
            }
            set
            {
                this._projectNo = value;
            }
        }

        private string _xpath;
        /// <summary>
        /// 属性:XPath
        /// </summary>
        public string XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        private string _contentXml;
        /// <summary>
        /// 属性:节点的Xml
        /// </summary>
        public string ContentXml
        {
            get { return _contentXml; }
            set { _contentXml = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SecDevItem()
            : this("", "", null)
        {
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="projectNo">加密狗号</param>
        /// <param name="xpath">项的xpath路径</param>
        /// <param name="contextXml">项节点的xml</param>
        public SecDevItem(string projectNo, string xpath, string contextXml)
        {
            this.ProjectNo = projectNo;
            this.XPath = xpath;
            this.ContentXml = contextXml;
        }

        /// <summary>
        /// 重写说明
        /// </summary>
        /// <returns>节点xml</returns>
        public override string ToString()
        {
            // Only the XPath goes through XmlEncodingUtil. The project number is inserted into the
            // attribute as it is, and ContentXml is inserted as raw markup, so it must already be
            // well-formed XML.
            return string.Format("<Item projectNo=\"{0}\" xpath=\"{1}\">{2}</Item>", this.ProjectNo, XmlEncodingUtil.Encode(this.XPath), this.ContentXml);
        }
        /// <summary>
        /// 重写Equals
        /// </summary>
        /// <param name="obj">项</param>
        /// <returns>是否相同</returns>
        public override bool Equals(object obj)
        {
            SecDevItem item = obj as SecDevItem;
            if (item == null) return false;
            // Comparing the rendered strings means that items which print the same text are equal,
            // including any difference in case.
            return (item.ToString() == this.ToString());
        }

        /// <summary>
        /// 重写GetHashCode
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Built from the same string that Equals compares, so equal items always get equal
            // hash codes.
            return this.ToString().GetHashCode();
        }
    }

}
