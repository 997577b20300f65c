/*
 * Adds a set of target columns and an analysis condition to the base form content, and stores both
 * inside the form's "Constitute" element. The base class decides when the two overrides run. The
 * write side adds one TargetColumn element, with a TargetColumnDetail child per column, and then
 * appends the condition's XML. The read side rebuilds the columns from those same paths and the
 * condition from an AnalysisCondition child.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable]
	public class AnalysisFormContent:FormContent
	{
		private TargetColumnCollection targetColumns;
		private AnalysisCondition condition;

		public TargetColumnCollection TargetColumns
		{
			get
			{
				return targetColumns;
			}
			set
			{
				targetColumns = value;
			}
		}

		public AnalysisCondition Condition
		{
			get
			{
				return condition;
			}
			set
			{
				condition =value;
			}
		}

		public AnalysisFormContent()
		{
		}

		protected override void SetOtherXmlData(XmlDocument doc)
		{
			// The document root must already hold a Constitute child; without one,
			// SelectSingleNode returns null and the appends below throw.
			XmlNode xmlNode=doc.DocumentElement.SelectSingleNode("Constitute");
			XmlNode targetColumnsNode=doc.CreateElement("TargetColumn");
			xmlNode.AppendChild(targetColumnsNode);
			foreach(TargetColumn targetColumn in targetColumns)
			{
				XmlNode targetColumnNode=doc.CreateElement("TargetColumnDetail");
				targetColumnsNode.AppendChild(targetColumnNode);
				XmlAttribute targetColumnCode=xmlNode.OwnerDocument.CreateAttribute("Code");
				targetColumnCode.Value=targetColumn.Code;
				targetColumnNode.Attributes.Append(targetColumnCode);

				XmlAttribute targetColumnName=xmlNode.OwnerDocument.CreateAttribute("Name");
				targetColumnName.Value=targetColumn.Name;
				targetColumnNode.Attributes.Append(targetColumnName);
			}
			// The condition's XML is added as raw markup after the TargetColumn element, so it
			// must be well-formed.
			xmlNode.InnerXml += condition.GetXml();
		}

		protected override void ReadOrtherXmlData(XmlNode formNode)
		{
			XmlNode xmlNode=formNode.SelectSingleNode("Constitute");
			// Starts a new collection instead of merging, so each read keeps only that document's
			// columns; a detail element missing Code or Name throws.
			this.targetColumns = new TargetColumnCollection();
			XmlNodeList list = xmlNode.SelectNodes("TargetColumn/TargetColumnDetail");
			foreach(XmlNode node in list)
			{
				string targetColumnCode = node.Attributes["Code"].Value;
				string targetColumnName = node.Attributes["Name"].Value;
				TargetColumn targetColumn = new TargetColumn(targetColumnCode,targetColumnName);
				this.targetColumns.Add(targetColumn);
			}
			condition = new AnalysisCondition();
			condition.ReadXml(xmlNode.SelectSingleNode("AnalysisCondition"));
		}	
	}
}
