using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// A FilterRule instance indicates a filter condition that queryobject can use.
	/// </summary>
	[Serializable]
    [Guid("09D1B6EB-39E8-4E64-B242-D58992662383")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.FilterCondition")]
    public class FilterCondition : IXmlFormatter
	{
        #region "私有成员变量"
        private string _name;
        private string _content;
        private string _description;
        private string _descriptionCN;
        private string _descriptionTW;
        private string _descriptionUS;
        private ArrayList _secDevItems;
        private string _secDevProjectNo;
        private bool _includeSecDevInfo;
        private string _xpath;
        private IXmlFormatter _owner;
        #endregion

        #region "公共属性"
        /// <summary>
        /// Gets or sets the name of this FilterRule instance.
        /// </summary>
        public string Name
		{
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the content(sql formatter) of this FterRule instance.
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Gets or sets the description of this FilterRule instance.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the simple chinese description of this FilterRule instance.
        /// </summary>
        public string DescriptionCN
        {
            get 
            {
                // An empty CN description falls back to Description; if both are empty, the stored
                // CN value is returned as is.
                if (_descriptionCN == null || _descriptionCN == "")
                {
                    if (_description != "")
                        return _description;
                }
                return _descriptionCN; 
            }
            set { _descriptionCN = value; }
        }

        /// <summary>
        /// Gets or sets the traditional chinese description of this FilterRule instance.
        /// </summary>
        public string DescriptionTW
        {
            get { return _descriptionTW; }
            set { _descriptionTW = value; }
        }

        /// <summary>
        /// Gets or sets the american english description of this FilterRule instance.
        /// </summary>
        public string DescriptionUS
        {
            get { return _descriptionUS; }
            set { _descriptionUS = value; }
        }
        #endregion

        #region "内部成员"
        /// <summary>
        /// implement the interface.
        /// </summary>
        IXmlFormatter IXmlFormatter.Owner
        {
            get { return this._owner; }
            set { this._owner = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // A blank project number is inherited from the owner set through the interface;
                // with no owner, the result is "".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if ((this as IXmlFormatter).Owner != null)
                        return (this as IXmlFormatter).Owner.SecDevProjectNo;
                    else
                        return "";
                }

                return _secDevProjectNo;
            }
            set { _secDevProjectNo = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }
        #endregion

        #region "构造函数"
        /// <summary>
		/// Create a FilterRule instance.
		/// </summary>
		public FilterCondition()
            : this("", "","")
		{
        }

        /// <summary>
        /// Create a FilterRule instance.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="content"></param>
        /// <param name="description"></param>
        public FilterCondition(string name, string content, string description)
        {
            // Starts with an empty project number and XPath, and with secondary-development info
            // included.
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";
            this.Content = content;
            this.Name = name;
            this.Description = description;
        }
        #endregion

        #region "公共方法"
        /// <summary>
        /// Deserialize the FilterRule.
        /// </summary>
        /// <param name="xml"></param>
        public void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

        /// <summary>
        /// Only attributes that are present overwrite the current values, so a partial node leaves
        /// the other fields unchanged.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            if (node.Attributes["name"] != null)
                this.Name = node.Attributes["name"].Value;
            if (node.Attributes["description"] != null)
                this.Description = node.Attributes["description"].Value;
            if (node.Attributes["descriptionCN"] != null)
                this.DescriptionCN= node.Attributes["descriptionCN"].Value;
            if (node.Attributes["descriptionTW"] != null)
                this.DescriptionTW= node.Attributes["descriptionTW"].Value;
            if (node.Attributes["descriptionUS"] != null)
                this.DescriptionUS = node.Attributes["descriptionUS"].Value;
            if (node.Attributes["content"] != null)
                this.Content = node.Attributes["content"].Value;
            
        }

        public string Serialize()
        {
            // Every attribute is written, including empty ones, so a round trip restores all six
            // values.
            string str = "<FilterCondition name=\"{0}\" content=\"{1}\" description=\"{2}\" descriptionCN=\"{3}\" descriptionTW=\"{4}\" descriptionUS=\"{5}\"/>\r\n";
            // Name is the only value inserted without XmlEncodingUtil.Encode.
            string xml = string.Format(str, Name, XmlEncodingUtil.Encode(Content), XmlEncodingUtil.Encode(Description), 
                XmlEncodingUtil.Encode(DescriptionCN), XmlEncodingUtil.Encode(DescriptionTW), XmlEncodingUtil.Encode(DescriptionUS));
            return xml;
        }
        #endregion
	}
}
