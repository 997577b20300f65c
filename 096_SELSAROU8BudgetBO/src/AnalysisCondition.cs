/*
 * Holds the settings of one budget analysis (a version code, a period type, a start month, an end
 * month and a flag for hiding zero values) and turns them into XML and back. GetXml builds an
 * <AnalysisCondition> root with one child element per property. ReadXml(string) parses the text
 * and passes the root element to ReadXml(XmlNode), which reads the same child names back. The two
 * directions match only while the element names written and read are the same.
 */
using System;
using PeriodType = SELSARO.U8.Budget.BO.BGEnum.PeriodType;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// AnalysisCondition 的摘要说明。
	/// </summary>
	public class AnalysisCondition : IXmlSerialization
	{
		private string cVersionCode;
		private PeriodType periodType;
		private int iStartMonth;
		private int iEndMonth;
		private bool bNeedHidenZero;
		public string VersionCode 
		{
			get {return cVersionCode;}
			set {cVersionCode = value;}
		}
		public PeriodType PeriodType 
		{
			get {return periodType;}
			set {periodType = value;}
		}
		public int StartMonth 
		{
			get {return iStartMonth;}
			set {iStartMonth = value;}
		}

		public int EndMonth 
		{
			get {return iEndMonth;}
			set {iEndMonth = value;}
		}

		public bool NeedHidenZero 
		{
			get {return bNeedHidenZero;}
			set {bNeedHidenZero = value;}
		}

		public AnalysisCondition()
		{}
		/// <summary>
		/// 序列化为XML
		/// </summary>
		/// <returns></returns>
		public string GetXml ()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml("<AnalysisCondition/>");
			System.Xml.XmlElement item = doc.CreateElement("VersionCode");
			item.InnerText = this.VersionCode;
			doc.DocumentElement.AppendChild(item);

			item = doc.CreateElement("PeriodType");
			// The enum is written as its underlying integer, not its member name. ReadXml turns
			// the number back into a PeriodType through BGEnum.ToPeriodType.
			item.InnerText = Convert.ToInt32(this.PeriodType).ToString();
			doc.DocumentElement.AppendChild(item);

			item = doc.CreateElement("StartMonth");
			item.InnerText = this.StartMonth.ToString();
			doc.DocumentElement.AppendChild(item);

			item = doc.CreateElement("EndMonth");
			item.InnerText = this.EndMonth.ToString();
			doc.DocumentElement.AppendChild(item);

			item = doc.CreateElement("NeedHidenZero");
			// bool.ToString gives "True" or "False", and Convert.ToBoolean in ReadXml accepts
			// either case.
			item.InnerText = this.NeedHidenZero.ToString();
			doc.DocumentElement.AppendChild(item);
			return doc.InnerXml;
		}

		/// <summary>
		/// 由XML返回结果构建对象
		/// </summary>
		/// <param name="xml"></param>
		public void ReadXml(string xml)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();	
			doc.LoadXml(xml);

			this.ReadXml(doc.DocumentElement);
		}

		/// <summary>
		/// 由XML将数据读入
		/// </summary>
		/// <param name="root"></param>
		public void ReadXml(System.Xml.XmlNode root)
		{
			// SelectSingleNode finds a direct child by name. If an element is missing it returns
			// null, and reading InnerText then throws a NullReferenceException.
			this.VersionCode = root.SelectSingleNode ("VersionCode").InnerText;
			// The text is parsed as a 16-bit integer before BGEnum.ToPeriodType maps it to the
			// enum.
			this.PeriodType = BGEnum.ToPeriodType(Convert.ToInt16(root.SelectSingleNode("PeriodType").InnerText));
			this.StartMonth = Convert.ToInt32(root.SelectSingleNode("StartMonth").InnerText);
			this.EndMonth = Convert.ToInt32(root.SelectSingleNode("EndMonth").InnerText);
			this.NeedHidenZero = Convert.ToBoolean(root.SelectSingleNode("NeedHidenZero").InnerText);
		}

	}
}
