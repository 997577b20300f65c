/*
 * Property whose value comes from a formula, marked with the CalcProperty type. Its XML content is
 * a single Formula element; serialization encodes the formula text, and deserialization reads it
 * back.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// CalcProperty 的摘要说明。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.CalcProperty")]
	[Guid("70D7AB37-0D3B-4bee-AEB4-6BBD1522E830")]
	public class CalcProperty:Property
	{
		#region Accessor
		public string CalcFormula
		{
			get{return _calcFormula;}
			set{_calcFormula=value;}
		}
		#endregion

		#region Outter Data
		string _calcFormula;
		#endregion

		public CalcProperty()
		{
			CalcFormula="";
			_type=PropertyTypeEnum.CalcProperty;
		}

		public CalcProperty(string name, DataTypeEnum dataType,string calcFormula,string description):base(name,dataType,description)
		{
			CalcFormula=calcFormula;
            _type = PropertyTypeEnum.CalcProperty;
		}

		/// <summary>
		/// The fragment is wrapped in a Property root so that content without a single root element
		/// still loads; if no Formula element exists, the current formula is kept.
		/// </summary>
		protected override void DeserializeContent(string contentXml)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			
			doc.LoadXml(string.Format("<Property>{0}</Property>",contentXml));
			string xpath="//Property/Formula";
			XmlNode node=doc.SelectSingleNode(xpath);
			if(node!=null)
			{
				CalcFormula=node.InnerText;
			}
		}

		protected override string SerializeContent()
		{
			// Encoding keeps characters such as < and & in the formula from breaking the
			// surrounding XML.
			return string.Format("<Formula>{0}</Formula>",XmlEncodingUtil.Encode(CalcFormula));
		}
	}
}
