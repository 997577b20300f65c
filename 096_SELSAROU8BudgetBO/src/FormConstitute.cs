/*
 * Describes one form constituent by item, target, target column, period type and caliber list. It
 * derives a string key from these values for hashtable use and writes part of them out as a
 * Constitute XML element. PeriodCount maps the period type to a number of periods.
 */
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// FormConstitute 的摘要说明。
	/// </summary>
	public class FormConstitute
	{
		private BGEnum.PeriodType ePeriodType;
		private string cItemCode = "";
		private string cTargetCode = "";
		private string cTargetColumnCode = "";
		/// <summary>
		/// Created once and exposed read-only, so callers fill this collection instead of replacing
		/// it.
		/// </summary>
		private FormCaliberCollection calibers = new FormCaliberCollection();



		public FormConstitute()
		{

		}

		public string ItemCode
		{
			get{ return cItemCode;}
			set{ cItemCode = value;}
		}

		public string TargetCode
		{
			get{ return cTargetCode;}
			set{ cTargetCode = value;}
		}

		public string TargetColumnCode
		{
			get{ return cTargetColumnCode;}
			set{ cTargetColumnCode = value;}
		}

		public BGEnum.PeriodType PeriodType
		{
			get{ return ePeriodType;}
			set{ ePeriodType = value;}
		}

		/// <summary>
		/// 返回该构成类型的指标数
		/// </summary>
		public int PeriodCount
		{
			get
			{
				// Month gives 12, Season 4, Year 1, and any other value also 1.
				switch(ePeriodType)
				{
					case BGEnum.PeriodType.Month:
						return 12;
					case BGEnum.PeriodType.Season:
						return 4;
					case BGEnum.PeriodType.Year:
						return 1;
					default:
						return 1;	
				}
			}
		}

		public FormCaliberCollection Calibers
		{
			get{ return calibers;}
	
		}

		/// <summary>
		///生成哈希表的主键
		/// </summary>
		public string HashKey
		{
			get
			{
				// Parts are joined with apostrophes, and each caliber adds its key and code in
				// collection order, so calibers added in a different order give a different key.
				// With item A, target T, column C, Month and one caliber K/01, the key is
				// A'T'C'Month'K'01.
				string key = this.ItemCode + "'" + this.TargetCode + "'" + this.TargetColumnCode + "'" + this.PeriodType;
				foreach(FormCaliber caliber in this.Calibers)
				{
					key = key + "'" + caliber.CaliberKey + "'" + caliber.CaliberCode;
				}
				return key;
			}
		}

		#region 转换为Xml

		public virtual XmlElement ToXmlElement(XmlDocument doc)
		{
			// The element is created in doc but not attached; the caller must append it.
			XmlElement xmlConstitute = doc.CreateElement("Constitute");

			XmlElement xmlChartItem = doc.CreateElement("ItemCode");
			xmlConstitute.AppendChild(xmlChartItem);
			xmlChartItem.InnerText = this.ItemCode;

			XmlElement xmlTargetCode= doc.CreateElement("TargetCode");
			xmlConstitute.AppendChild(xmlTargetCode);
			xmlTargetCode.InnerText = this.TargetCode;

			XmlElement xmlPeriodType = doc.CreateElement("PeriodType");
			xmlConstitute.AppendChild(xmlPeriodType);
			xmlPeriodType.InnerText = this.PeriodType.ToString();

			// Caliber elements are numbered from 1 in collection order, giving cCaliberKey1,
			// cCaliberCode1, cCaliberKey2 and so on.
			int iCaliberIndex = 0;
			foreach(FormCaliber cal in this.Calibers)
			{
				iCaliberIndex ++;
				
				XmlElement xmlCaliberKey = doc.CreateElement("cCaliberKey" + iCaliberIndex.ToString());
				xmlConstitute.AppendChild(xmlCaliberKey);
				xmlCaliberKey.InnerText = cal.CaliberKey;

				XmlElement xmlCaliberCode = doc.CreateElement("cCaliberCode" + iCaliberIndex.ToString());
				xmlConstitute.AppendChild(xmlCaliberCode);
				xmlCaliberCode.InnerText = cal.CaliberCode;
			}
			return xmlConstitute;

		}

		#endregion
	}
}
