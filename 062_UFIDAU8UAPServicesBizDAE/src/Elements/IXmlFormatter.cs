/*
 * Contract for objects that round-trip to XML. It also carries an owner link, an XPath,
 * secondary-development items and the include flag that QueryFunction reads while serializing and
 * deserializing.
 */
using System.Collections;
using System.Xml;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region IXmlFormatter Interface

	/// <summary>
	/// IXMLFormatter 的摘要说明。
	/// </summary>
	public interface IXmlFormatter
	{
		IXmlFormatter Owner { get; set;}
		string XPath {get; set;}
		ArrayList SecDevItems {get; set;}
		string SecDevProjectNo {get; set;}
		bool IncludeSecDevInfo {get; set;}
		void Deserialize(string xml);
		void Deserialize(XmlNode node);
		string Serialize();
	}

	#endregion IXmlFormatter Interface
}
