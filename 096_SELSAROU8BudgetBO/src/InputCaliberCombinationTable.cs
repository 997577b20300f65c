using System.Data;
using System.IO;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 录入控制组合表，为了导入导出录入控制组合
	/// </summary>
	public class InputCaliberCombinationTable: DataTable
	{
		public const string cFormCode = "cFormCode";
		public const string cCaliberCode1 = "cCaliberCode1";
		public const string cCaliberCode2 = "cCaliberCode2";
		public const string cCaliberCode3 = "cCaliberCode3";
		public const string bInput = "bInput";
		public InputCaliberCombinationTable()
		{
			BuildTable();
		}
		private void BuildTable()
		{
			Columns.Add(cFormCode,typeof(string));
			Columns.Add(cCaliberCode1,typeof(string));
			Columns.Add(cCaliberCode2,typeof(string));
			Columns.Add(cCaliberCode3,typeof(string));
			Columns.Add(bInput,typeof(short));
		}
		/// <summary>
		/// 获得数据集合的XML
		/// </summary>
		/// <returns>数据对象的XML集合</returns>
		public string GetXml()
		{
			DataSet ds = new DataSet("Data");
			// A DataTable can belong to one DataSet only, so it is removed again once the XML
			// has been produced.
			ds.Tables.Add(this);
            string xml = ds.GetXml();
			ds.Tables.Remove(this);
			return xml;
		}
		/// <summary>
		/// 读入数据集合的XML
		/// </summary>
		/// <param name="xml">数据对象的XML集合</param>
		public void ReadXml(string xml)
		{
			DataSet ds = new DataSet("Data");
			ds.Tables.Add(this);
			StringReader reader = new StringReader(xml);
			XmlReaderSettings settings = new XmlReaderSettings();
			// DTDs are ignored and no resolver is set, so external content in the input is not
			// fetched.
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			// Rows are appended to the existing ones; columns are matched by the constant names
			// above.
			try
			{
				ds.ReadXml(XmlReader.Create(reader, settings));
			}
			finally
			{
				ds.Tables.Remove(this);
			}
		}
	}
}
