/*
 * Holds FormHypothesis objects in a plain ordered list and converts them to and from XML. GetXml
 * writes a FormHypothesises root with one Hyp element per item, holding HypCode, Dimension, Col
 * and Row. ReadXml clears the list and rebuilds it from the same shape. Dimension is written as
 * its number and read back through BGEnum.ToHypothesisDimension, which accepts only 0 to 2.
 */
using System;
using System.Xml;
using U8Budget=SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for FormHypothesisCollection.
	/// </summary>
	public class FormHypothesisCollection : IXmlSerialization
	{
		/// <summary>
		/// Keeps the order of Add; duplicates are allowed.
		/// </summary>
		private System.Collections.ArrayList items = new System.Collections.ArrayList();

		public FormHypothesisCollection()
		{
			
		}

		public void Add(FormHypothesis obj)
		{
			items.Add(obj);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public FormHypothesis this[int index]
		{
			get
			{
				return (FormHypothesis)items[index];
			}
		}

		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}

		#region IXmlSerialization 成员

		public string GetXml()
		{
			//Data_FormHypothesises 返回的Xml
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<FormHypothesises/>");
			// foreach works through the public GetEnumerator method, even though the class does
			// not declare IEnumerable.
			foreach(FormHypothesis hyp in this)
			{
				XmlElement xmlHyp = xmlDoc.CreateElement("Hyp");
				xmlDoc.DocumentElement.AppendChild(xmlHyp);

				XmlElement xmlCode = xmlDoc.CreateElement("HypCode");
				xmlCode.InnerText = hyp.HypCode;
				xmlHyp.AppendChild(xmlCode);

				XmlElement xmlDimension= xmlDoc.CreateElement("Dimension");
				// The enum is written as its number, for example ColHyp becomes "1".
				xmlDimension.InnerText = Convert.ToInt16(hyp.Dimension).ToString();
				xmlHyp.AppendChild(xmlDimension);

				XmlElement xmlCol= xmlDoc.CreateElement("Col");
				xmlCol.InnerText = hyp.Col.ToString();
				xmlHyp.AppendChild(xmlCol);

				XmlElement xmlRow= xmlDoc.CreateElement("Row");
				xmlRow.InnerText = hyp.Row.ToString();
				xmlHyp.AppendChild(xmlRow);
				
			}
			return xmlDoc.InnerXml;
		}

		public void Clear()
		{
			items.Clear();
		}

		public void ReadXml(string xml)
		{
			// Clearing first makes ReadXml replace the contents; if parsing fails partway, the
			// list holds only the items read before the failure.
			this.Clear();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xml);
			// Only Hyp elements directly under the root are read; any other elements are ignored.
			XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("Hyp");
			FormHypothesis hyp;
			short sDimension;
			foreach(XmlNode node in nodes)
			{
				hyp = new FormHypothesis();
				hyp.HypCode = node.SelectSingleNode("HypCode").InnerText;

				sDimension = Convert.ToInt16(node.SelectSingleNode("Dimension").InnerText);
				// A number outside 0 to 2 throws AppException here.
				hyp.Dimension = SELSARO.U8.Budget.BO.BGEnum.ToHypothesisDimension(sDimension);
				hyp.Col = Convert.ToInt32(node.SelectSingleNode("Col").InnerText);
				// Col and Row are parsed as Int32; text that is not a number throws
				// FormatException.
				hyp.Row = Convert.ToInt32(node.SelectSingleNode("Row").InnerText);
				this.Add(hyp);
			}
		}

		#endregion
	}
}
