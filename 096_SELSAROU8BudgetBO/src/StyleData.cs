/*
 * Wraps a Form together with its style option markup, an optional binary style file, a dynamic
 * refresh row and a dirty flag, and serializes them as one XML document. GetXmlDoc starts from the
 * form's own XML and appends the extra elements. ReadXml(XmlNode) works the other way: a new Form
 * reads the same node first, and then the extra elements are read. ReadXml(string) parses the text
 * and passes it on. The parameterless constructor leaves form null, so a Form must be set before
 * calling GetXml.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// StyleData 的摘要说明。
	/// </summary>
	public class StyleData:IXmlSerialization
	{
		private Form form=null;
		private string styleOption="";
		private byte[] styleFile=null;
		/// <summary>
		/// The value is -1 until it is set or read from XML.
		/// </summary>
		private int dynamicRefRow=-1;
        private bool bStyleDirty=false;
		//载入面向初始表页的样式数据结构
		public StyleData()
		{
		}
		//样式数据结构
		public StyleData(Form _form ,string _styleOption,byte[] _styleFile)
		{
			this.form=_form;
			this.styleOption=_styleOption;
			this.styleFile=_styleFile;
		}

        /// <summary>
        /// 设定样式是否经过修改过
        /// </summary>
        public bool IsStyleDirty
        {
            get { return bStyleDirty; }
            set { bStyleDirty = value; }
        }
		public Form Form
		{
			set
			{
				form=value;
			}
			get
			{
				return form;
			}

		}
		/// <summary>
		/// 数据源刷新模板的动态的分界行
		/// </summary>
		public int DynamicRefRow
		{
			set
			{
				dynamicRefRow=value;
			}
			get
			{
				return dynamicRefRow;
			}
		}
		public string StyleOption
		{
			set
			{
				styleOption=value;
			}
			get
			{
				return styleOption;
			}
		}
		public byte[] StyleFile
		{
			set
			{
				styleFile=value;
			}
			get
			{
				return styleFile;
			}
		}


		/// <summary>
		/// 获取对象XML文档
		/// </summary>
		/// <returns></returns>
		public XmlDocument GetXmlDoc()
		{
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.LoadXml(form.GetXml());

			// StyleOption is added as raw markup to the root's inner XML, so it must be
			// well-formed, such as "<StyleOption>...</StyleOption>". Setting InnerXml this way
			// reparses all of the root's existing children.
			if(StyleOption!="")
				xmldoc.DocumentElement.InnerXml+=StyleOption;
			else
			{
				XmlElement xe=xmldoc.CreateElement("StyleOption");
				xe.InnerText="";
				xmldoc.DocumentElement.AppendChild(xe);
			}

			XmlElement xeDynamicRefRow=xmldoc.CreateElement("DynamicRefRow");
			xeDynamicRefRow.InnerText=dynamicRefRow.ToString();
			xmldoc.DocumentElement.AppendChild(xeDynamicRefRow);
            
            //记录该样式是否被修改过
            XmlElement xeIsStyleDirty = xmldoc.CreateElement("IsStyleDirty");
            xmldoc.DocumentElement.AppendChild(xeIsStyleDirty);
            // The flag is written in lowercase, "true" or "false", and ReadXml accepts that
            // through Convert.ToBoolean.
            xeIsStyleDirty.InnerText = IsStyleDirty.ToString().ToLower();

			XmlElement xeStyleFile=xmldoc.CreateElement("StyleFile");
			xmldoc.DocumentElement.AppendChild(xeStyleFile);
			// With no file the StyleFile element stays empty, and ReadXml treats that as "no
			// file". For example, the bytes 1, 2, 3 are written as "AQID".
			if(styleFile!=null)
			{
				xeStyleFile.InnerText=System.Convert.ToBase64String(styleFile);
			}
			return xmldoc;
		}
		/// <summary>
		/// 获取样式对象XML
		/// </summary>
		/// <returns></returns> 
		public string GetXml()
		{
			return this.GetXmlDoc().InnerXml;
		}

		#region IXmlSerialization 成员

		public void ReadXml(System.Xml.XmlNode formNode)
		{
			this.form=new Form();
			this.form.ReadXml(formNode);
            // IsStyleDirty must be present, or reading InnerText on the null result throws.
            this.bStyleDirty = System.Convert.ToBoolean(formNode.SelectSingleNode("IsStyleDirty").InnerText);
			// For list forms the StyleOption element is rebuilt. If it has no text, its inner
			// markup is wrapped in a new StyleOption tag; otherwise its text is inserted raw, so
			// text "a" becomes "<StyleOption>a</StyleOption>". Other forms keep the whole element
			// as it is.
			if(this.form.IsListForm)
			{
				if(formNode.SelectSingleNode("StyleOption").InnerText=="")
				{
					this.styleOption="<StyleOption>"+formNode.SelectSingleNode("StyleOption").InnerXml+"</StyleOption>";
				}
				else
				{
					this.styleOption="<StyleOption>"+formNode.SelectSingleNode("StyleOption").InnerText+"</StyleOption>";
				}
			}
			else
				this.styleOption=formNode.SelectSingleNode("StyleOption").OuterXml;
			// DynamicRefRow must parse as a 32-bit integer.
			this.dynamicRefRow=System.Convert.ToInt32(formNode.SelectSingleNode("DynamicRefRow").InnerText);
			XmlNode xmlstylefile=formNode.SelectSingleNode("StyleFile");
			// An empty StyleFile leaves styleFile as it was, which is null for a newly built
			// object.
			if (xmlstylefile.InnerText!="")
			{
				this.styleFile=System.Convert.FromBase64String(xmlstylefile.InnerText);
			}
		}
		public void ReadXml(string xml)
		{
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.LoadXml(xml);
			this.ReadXml(xmldoc.DocumentElement);
		}
		#endregion
	}
}
