/*
 * Extends FormConstitute with an item-group string and a list of cell coordinates, one per period,
 * and appends those coordinates to the element the base class serializes. ItemGroup has no setter
 * here and starts empty. PeriodCoordinates must be assigned before ToXmlElement is called, because
 * the loop enumerates it directly.
 */
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 表单坐标构成;
	/// </summary>
	public class FormCoordinateConstitute:FormConstitute
	{
		private string cItemGroup = "";
		private CoordinateCollection listPeriodCoordinate;
		
		/// <summary>
		/// itemgroup：用于确定要替换的参照区域;
		/// </summary>
		public string ItemGroup
		{
			get
			{
				return cItemGroup;
			}
		}

		/// <summary>
		/// periodcoordinates：必须与参照区域一一对应处理设定;当构成参照区域为时间参照时需要设置;
		/// 用于确定要提取的字段时按照时间维度推进的变化关系;
		/// </summary>
		public CoordinateCollection PeriodCoordinates
		{
			get
			{
				return this.listPeriodCoordinate;
			}
			set
			{
				listPeriodCoordinate = value;
			}
		}

		/// <summary>
		/// 构造函数;
		/// </summary>
		public FormCoordinateConstitute()
		{
		}

		#region ISerializableCell 成员

		/// <summary>
		/// 序列化对象为XML形式;
		/// </summary>
		public override XmlElement ToXmlElement(XmlDocument doc)
		{			
			XmlElement elConstitute = base.ToXmlElement(doc );
			XmlElement elCoordinates = doc.CreateElement("Coordinates");
			elConstitute.AppendChild (elCoordinates);
			// Periods are numbered from 1 in list order: three coordinates give iPeriod 1, 2 and
			// 3, and each Coordinate element holds its Col and Row as child text.
			int period = 0;
			XmlElement elCoordinate;
			XmlElement elCol;
			XmlElement elRow;
			foreach (Coordinate coordinate in this.listPeriodCoordinate)
			{
				period ++;
				elCoordinate = doc.CreateElement("Coordinate");
				elCoordinate.SetAttribute("iPeriod", period.ToString());
				elCoordinates.AppendChild (elCoordinate);
				
				elCol = doc.CreateElement("Col");
				elCol.InnerText = coordinate.Col.ToString();
				elCoordinate.AppendChild (elCol);
			
				elRow =doc.CreateElement("Row");
				elRow.InnerText = coordinate.Row.ToString();
				elCoordinate.AppendChild (elRow);
			}
			return elConstitute;
		}
		#endregion
	}
}
