/*
 * Builds a DataSet with one table of opening values, keyed by an id and a code plus three key/code
 * pairs. Each row also holds a period as both text and an Int16, an Int16 source, and a double
 * value. The constructor names the set and builds the table, so an instance is ready to fill as
 * soon as it exists. Columns are created through Type.GetType with full type names, which gives
 * the same types as typeof(string), typeof(short) and typeof(double).
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.Data;
    
    /// <summary>
    /// 预算期初数存储DataSet
    /// </summary>
    public class CaliberHypothesisData : DataSet
    {
        /// <summary>
        /// 预算期初数据表
        /// </summary>
        public const string TableName = "BG_CaliberHypothesis";
        /// <summary>
        /// ID
        /// </summary>
        public const string cCHId_Field = "cCHId";
        /// <summary>
        /// 期初编码
        /// </summary>
        public const string cHypCode_Field = "cHypCode";
        /// <summary>
        /// 刻度1 Key
        /// </summary>
        public const string cCaliberKey1_Field = "cCaliberKey1";
        /// <summary>
        /// 刻度1 Code
        /// </summary>
        public const string cCaliberCode1_Field = "cCaliberCode1";
        /// <summary>
        /// 刻度1 Name
        /// </summary>
        public const string cCaliberName1_Field = "cCaliberName1";
        /// <summary>
        /// 刻度2 Key
        /// </summary>
        public const string cCaliberKey2_Field = "cCaliberKey2";
        /// <summary>
        /// 刻度2 Code
        /// </summary>
        public const string cCaliberCode2_Field = "cCaliberCode2";
        /// <summary>
        /// 刻度2 Name
        /// </summary>
        public const string cCaliberName2_Field = "cCaliberName2";
        /// <summary>
        /// 刻度3 Key
        /// </summary>
        public const string cCaliberKey3_Field = "cCaliberKey3";
        /// <summary>
        /// 刻度3 Code
        /// </summary>
        public const string cCaliberCode3_Field = "cCaliberCode3";
        /// <summary>
        /// 刻度3 Name
        /// </summary>
        public const string cCaliberName3_Field = "cCaliberName3";
        /// <summary>
        /// 期初月份文本
        /// </summary>
        public const string cPeriod_Field = "cPeriod";
        /// <summary>
        /// 期初会计月
        /// </summary>
        public const string iPeriod_Field = "iPeriod";
        /// <summary>
        /// 数据来源
        /// </summary>
        public const string iSource_Field = "iSource";
        /// <summary>
        /// 期初值
        /// </summary>
        public const string fHypValue_Field = "fHypValue";

        /// <summary>
        /// Names the DataSet before building the table, so the name is already set if the set is
        /// written to or read from XML.
        /// </summary>
        public CaliberHypothesisData()
        {
            // DataSetName becomes the root element name when the set is written as XML, and it
            // replaces the default "NewDataSet".
            this.DataSetName = "CaliberHypothesisData";
            this.BuildTable();
        }

		/// <summary>
		/// 建立表
		/// </summary>
		private void BuildTable()
		{
            // The table takes its name from the TableName constant, so callers can reach it with
            // Tables[TableName].
            DataTable hypothesisTable = new DataTable(TableName);
            // The id is stored as a string, not a Guid, so any text is accepted and no format
            // check runs on assignment.
            hypothesisTable.Columns.Add(new DataColumn(cCHId_Field,
                 System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cHypCode_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberKey1_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberCode1_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberKey2_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberCode2_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberKey3_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(cCaliberCode3_Field,
                System.Type.GetType("System.String")));
            // The period is kept twice: cPeriod holds it as text for display, and iPeriod, the
            // next column, holds it as an Int16 for comparing and sorting.
            hypothesisTable.Columns.Add(new DataColumn(cPeriod_Field,
                System.Type.GetType("System.String")));
            hypothesisTable.Columns.Add(new DataColumn(iPeriod_Field,
                System.Type.GetType("System.Int16")));
            // The source is an Int16 code, so an assigned value outside -32768 to 32767 fails
            // conversion when it is set.
            hypothesisTable.Columns.Add(new DataColumn(iSource_Field,
                System.Type.GetType("System.Int16")));
            // The opening value is a double, unlike the decimal period amounts in BudgetData, so
            // sums can carry binary rounding error.
            hypothesisTable.Columns.Add(new DataColumn(fHypValue_Field,
                    System.Type.GetType("System.Double")));

			// The table joins the set only after all twelve columns exist.
			this.Tables.Add( hypothesisTable );
		}
    }
}
