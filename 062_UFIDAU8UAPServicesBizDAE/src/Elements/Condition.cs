/*
 * Represents a query filter or grouping condition as text content plus a system-condition flag. It
 * implements IXmlFormatter so it can sit in a tree of formatter nodes that share an owner and a
 * secure-development project number. Serialize writes a single Condition element with the flag as
 * an attribute and the content as escaped text. Deserialize reads that attribute and the element's
 * inner text back. The project-number getter falls back to the owner's value whenever the local
 * value is blank.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    #region 条件
    /// <summary>
    /// Condition represents the filter condition or group condition of the query scheme.
    /// </summary>
    [Guid("1CC4B70F-ABBA-4256-8E9E-8EFD0F0C5E87"),
    ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Condition"),
    ClassInterface(ClassInterfaceType.AutoDual),
    Serializable]
    public class Condition : IXmlFormatter
    {
        #region 字段

        private bool _beSystemCondition;
        private String _content;

        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置 指示该条件是否为系统条件
        /// </summary>
        public bool BeSystemCondition
        {
            get { return _beSystemCondition; }
            set { _beSystemCondition = value; }
        }

        /// <summary>
        /// 获取或设置 条件的内容
        /// </summary>
        public System.String Content
        {
            get { return _content; }
            set { _content = value; }
        }

        #endregion

        #region  IXmlFormatter 成员

        #region  日志
        private string _xpath;
        private ArrayList _secDevItems;
        /// <summary>
        /// These members are explicit interface implementations, so they are reachable only through
        /// an IXmlFormatter reference.
        /// </summary>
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
        #endregion

        #region 安全开发项目编号

        private string _secDevProjectNo;
        /// <summary>
        /// 当前模型所有节点序列化时都是序列化自身的安全开发项目编号项的值。
        /// </summary>
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // Blank means null or whitespace only. In that case the owner's value is returned,
                // or "" when there is no owner. For example, a local value of "  " under an owner
                // returning "P1" yields "P1".
                if (this._secDevProjectNo == null || this._secDevProjectNo.Trim() == "")
                {
                    if (((IXmlFormatter)this).Owner != null)
                        return ((IXmlFormatter)this).Owner.SecDevProjectNo;
                    else
                        return "";
                }
                else
                {
                    return this._secDevProjectNo;
                }
            }
            set
            {
                this._secDevProjectNo = value;
            }
        }

        #endregion

        #region 表明是否序列化Secdev信息

        private bool _includeSecDevInfo;
        //由于内部的Property和Group节点不可能包含(二期放开个)，也不需要Secdev相关信息，因此，将该值默认为true
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get
            {
                return this._includeSecDevInfo;
            }
            set
            {
                this._includeSecDevInfo = value;
            }
        }

        #endregion

        /// <summary>
        /// The constructor does not set this field. It stays null until a collection or caller
        /// assigns an owner, so until then a blank project number reads as "".
        /// </summary>
        IXmlFormatter _owner;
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

        #endregion

        #region 构造函数
        /// <summary>
        /// Chains to the main constructor with empty content and the flag set to false.
        /// </summary>
        public Condition()
            : this("", false)
        {
        }
        public Condition(String content, bool beSystemCondition)
        {
            // The local project number starts empty, so reads go through to the owner until a
            // value is assigned.
            _includeSecDevInfo = true;
            _secDevItems = new System.Collections.ArrayList();
            _secDevProjectNo = "";
            _xpath = "";

            Content = content;
            BeSystemCondition = beSystemCondition;

        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Parses the string with external resolution turned off, then hands the root element to
        /// the node overload.
        /// </summary>
        public virtual void Deserialize(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

        public virtual void Deserialize(System.Xml.XmlNode node)
        {
            // The attribute name beSystemCondion matches what Serialize writes. The value is
            // trimmed and lowercased before comparison, so "True" and " yes " both count.
            if (node.Attributes["beSystemCondion"] != null && (node.Attributes["beSystemCondion"].Value.ToLower().Trim() == "yes" || node.Attributes["beSystemCondion"].Value.ToLower().Trim() == "true"))
            {
                this.BeSystemCondition = true;
            }
            // InnerText returns unescaped text, so content written through WriteString reads back
            // unchanged.
            this.Content =  node.InnerText;
        }

        public virtual string Serialize()
        {
            StringWriter sw = new StringWriter();
            // WriteString escapes markup characters in Content. No WriteStartDocument call is
            // made, so the output is a bare element with no XML declaration.
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.WriteStartElement("Condition");

            xw.WriteAttributeString("beSystemCondion", this.BeSystemCondition.ToString());
            xw.WriteString(this.Content);

            // Always produces a separate end tag, never a self-closing element, even when the
            // content is empty.
            xw.WriteFullEndElement();
            // Flush pushes any buffered writer output into the StringWriter before its text is
            // read.
            xw.Flush();
            return sw.ToString();
        }
        #endregion


    }
    #endregion
}
