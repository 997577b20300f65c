/*
 * A DataTable whose schema is fixed in the constructor: eleven typed columns that place an element
 * by direction and position and name its item, target, column, period and three caliber codes.
 * ReadXml and GetXml both go through the DataSet that contains the table. If the table is not yet
 * in one, they create a DataSet named CoordinateConstituteData, so the table's XML form is that of
 * the DataSet.
 */
using System;
using System.Data;
using System.IO;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 维度要素组织成表
	/// </summary>
	public class CoordinateConstituteTable : DataTable
	{
		public const string iDirection="iDirection";
		public const string iPosition="iPosition";
		public const string cItemGroup="cItemGroup";
		public const string cItemCode="cItemCode";
		public const string cTargetCode="cTargetCode";
		public const string cColumnCode="cColumnCode";
		public const string iPeriodType="iPeriodType";
		public const string iPeriod="iPeriod";
		public const string cCaliberCode1="cCaliberCode1";
		public const string cCaliberCode2="cCaliberCode2";
		public const string cCaliberCode3="cCaliberCode3";

		public CoordinateConstituteTable()
		{
			BuildTable();
		}

		private void BuildTable()
		{
			// Clearing first makes the schema exactly these eleven columns.
			Columns.Clear();
			Columns.Add(iDirection,typeof(Int16));
			Columns.Add(iPosition	 ,typeof(Int32));
			Columns.Add(cItemGroup ,typeof(string));
			Columns.Add(cItemCode	 ,typeof(string));
			Columns.Add(cTargetCode,typeof(string));
			Columns.Add(cColumnCode,typeof(string));
			Columns.Add(iPeriodType,typeof(Int16));
			Columns.Add(iPeriod,typeof(Int16));
			Columns.Add(cCaliberCode1,typeof(string));
			Columns.Add(cCaliberCode2,typeof(string));
			Columns.Add(cCaliberCode3,typeof(string));
		}

		public void ReadXml(string xml)
		{
			// The table is put into a DataSet named CoordinateConstituteData unless it already
			// belongs to a DataSet, which is then reused.
			if(this.DataSet == null)
			{
				DataSet ds = new DataSet("CoordinateConstituteData");
				ds.Tables.Add(this);
			}
			StringReader sr = new StringReader(xml);
			// Rows read here are added to any rows the table already holds.
			this.DataSet.ReadXml(sr);
		}

		public string GetXml()
		{
			if(this.DataSet == null)
			{
				DataSet ds = new DataSet("CoordinateConstituteData");
				ds.Tables.Add(this);
			}
			// Returns the XML of the whole DataSet, so any other tables in a reused DataSet are
			// included.
			return this.DataSet.GetXml();
		}
	}
}
