/*
 * Pairs an Archive with its ArchiveColumnData and serializes them together as one ArchiveContent
 * element; reading rebuilds both from the Archive and ColumnData children.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class ArchiveContent:IXmlSerialization
	{
		private Archive archive;
		private ArchiveColumnData columnData;

		public Archive Archive
		{
			get
			{
				return archive;
			}
			set
			{
				this.archive=value;
			}
		}

		public ArchiveColumnData ColumnData
		{
			get
			{
				return columnData;
			}
			set
			{
				columnData = value;
			}
		}

		public ArchiveContent()
		{
		}

		#region IXmlSerialization 成员


		public string GetXml()
		{
			// Archive and ColumnData must both be set before this is called; their XML is nested
			// in the order Archive, then ColumnData.
			return "<ArchiveContent>"+this.Archive.GetXml()+this.ColumnData.GetXml()+"</ArchiveContent>";
		}

		public void ReadXml(string xml)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.LoadXml(xml);
			// The string overload parses once and passes the root element to the node overload, so
			// both overloads read the same way.
			this.ReadXml(xmlDoc.DocumentElement);
		}

		public void ReadXml(XmlNode node)
		{
			XmlNode archiveNode=node.SelectSingleNode("Archive");
			XmlNode colDataNode=node.SelectSingleNode("ColumnData");
			//读取基础数据
			this.archive=new Archive();
			this.archive.ReadXml(archiveNode);
			//读取列数据
			this.columnData=new ArchiveColumnData();
			this.columnData.ReadXml(colDataNode);
		}

		#endregion
	}
}
