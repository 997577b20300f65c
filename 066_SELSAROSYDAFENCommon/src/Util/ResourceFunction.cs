/*
 * Holds XML resource text in a static field and looks up messages in it by code. A caller stores
 * the text through ResourceFileContext, can test it with IsResourceFileContext, and then calls
 * GetStringContext. That call parses the whole text each time and returns the Context attribute of
 * the first root child whose Code attribute matches. The stored text is shared by the whole
 * process.
 */
using System;
using System.Xml;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// ResourceFunction 的摘要说明。
	/// </summary>
	public class ResourceFunction
	{

		//--------------本人定义常量---------------
		public const string SAMPLE_ATTRIBID_NOT_EMPTY="SAMPLE_ATTRIBID_NOT_EMPTY";
		public const string PARAM1_SAMPLE_ATTRIBID_ERROR="PARAM1_SAMPLE_ATTRIBID_ERROR";
		public const string PARAM2_SAMPLE_ATTRIBID_ERROR="PARAM2_SAMPLE_ATTRIBID_ERROR";
		public const string PARAM3_SAMPLE_ATTRIBID_ERROR="PARAM3_SAMPLE_ATTRIBID_ERROR";
			
		public const string CREATE_SHEET_ATTRIB_ERROR="CREATE_SHEET_ATTRIB_ERROR";
		public const string UPDATE_SHEET_ATTRIB_ERROR="UPDATE_SHEET_ATTRIB_ERROR";

		public const string CREATE_SAMPLE_CODEAREA_ERROR="CREATE_SAMPLE_CODEAREA_ERROR";
		public const string UPDATE_SAMPLE_CODEAREA_ERROR="UPDATE_SAMPLE_CODEAREA_ERROR";

		public const string CREATE_SAMPLE_ALIAS_ERROR="CREATE_SAMPLE_ALIAS_ERROR";
		public const string UPDATE_SAMPLE_ALIAS_ERROR="UPDATE_SAMPLE_ALIAS_ERROR";


		//---------------------------------------
		
		static private string strFileContext;

		public ResourceFunction()
		{
			
		}

		static public string ResourceFileContext
        {
			set {
				ResourceFunction.strFileContext = value;
			}

			get {
				return ResourceFunction.strFileContext;
			}
        }

		/// <summary>
		/// Besides reporting, it replaces a null value with an empty string.
		/// </summary>
		static public bool IsResourceFileContext()
		{
			if (strFileContext==null || "".Equals(strFileContext))
			{
				strFileContext="";
				return false;
			}
			else 
				return true;
		}
		
		/// <summary>
		/// Returns an empty string for a null or empty id and when no element matches.
		/// </summary>
		static public string GetStringContext(string id)
		{
			if (id == null || "".Equals(id))
			{
				return "";
			}
			
			string CodeStr="";
			string TextStr="";
			string PersonStr="";
			string TypeStr="";
			
			string CodeCurrentValue=id;

			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps LoadXml from fetching external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(ResourceFunction.strFileContext);
			XmlElement xmlRoot = xmlDoc.DocumentElement; 
			XmlElement xmlCurrent;
			//遍历根节点的子节点
			for (int i = 0; i < xmlRoot.ChildNodes.Count; i++)
			{
				// Each child of the root is cast to XmlElement, so the root may contain only
				// elements; a comment or processing instruction there throws InvalidCastException.
				xmlCurrent=(XmlElement)xmlRoot.ChildNodes.Item(i);

				String tmpStr;
				if(xmlCurrent.HasAttribute("Code"))
					tmpStr=((XmlAttribute)xmlCurrent.Attributes.GetNamedItem("Code")).InnerXml.Trim();
				else
					tmpStr="";

				// Elements without a Code attribute, or with one that is blank after trimming, are
				// skipped.
				if (tmpStr==null || "".Equals(tmpStr))
				{
					continue;
				}
				else if (tmpStr.Equals(CodeCurrentValue))
				{
					//Code
					if(xmlCurrent.HasAttribute("Code"))
						CodeStr=((XmlAttribute)xmlCurrent.Attributes.GetNamedItem("Code")).InnerXml.Trim();
					else
						CodeStr="";

					//Text
					if(xmlCurrent.HasAttribute("Context"))
						TextStr=((XmlAttribute)xmlCurrent.Attributes.GetNamedItem("Context")).InnerXml.Trim();
					else
						TextStr="";

					//Person
					if(xmlCurrent.HasAttribute("Person"))
						PersonStr=((XmlAttribute)xmlCurrent.Attributes.GetNamedItem("Person")).InnerXml.Trim();
					else
						PersonStr="";
					
					//Type
					if(xmlCurrent.HasAttribute("Type"))
						TypeStr=((XmlAttribute)xmlCurrent.Attributes.GetNamedItem("Type")).InnerXml.Trim();
					else
						TypeStr="";
					
					// Stops at the first match, so a duplicated Code returns the earliest
					// element's text; the comparison is case-sensitive, and the id is not trimmed
					// although the attribute is.
					break;
				}
			}
			return TextStr;
		}
		
	}
}
