/*
 * Defines a DataSet that, on construction, holds two empty tables for budget hypotheses.
 * BG_Hypothesis has one row per hypothesis. BG_CaliberHypothesis links a hypothesis code to up to
 * three caliber keys and codes plus a period. The constructor runs BuildTable once, so both tables
 * exist before any caller fills them. The public constants give callers the column names, several
 * of which both tables share.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
    public class HypothesisData : DataSet
    {
        /// <summary>
        /// cHypCode_Field and the three cCaliberKey constants are reused in the second table, so a
        /// hypothesis row and its link rows share those column names.
        /// </summary>
        public const string HypTable = "BG_Hypothesis";
        public const string cHypCode_Field = "cHypCode";
        public const string cHypName_Field = "cHypName";
        public const string iGrade_Field = "iGrade";
        public const string bEnd_Field = "bEnd";
        public const string bCaliber_Field = "bCaliber";
        public const string fHypValue_Field = "fHypValue";
        public const string iSource_Field = "iSource";
        public const string iHypType_Field = "iHypType";
        public const string cHypRemark_Field = "cHypRemark";

        public const string cCaliberKey1_Field = "cCaliberKey1";
        public const string cCaliberKey2_Field = "cCaliberKey2";
        public const string cCaliberKey3_Field = "cCaliberKey3";

	    public HypothesisData()
		{
			BuildTable();
		}

		/// <summary>
		/// BG_Hypothesis is added first and BG_CaliberHypothesis second, so Tables[0] and Tables[1]
		/// index them in that order.
		/// </summary>
		private void BuildTable()
		{
			DataTable objParent = new DataTable(HypTable);

			objParent.Columns.Add(new DataColumn(cHypCode_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn(cHypName_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn(iGrade_Field,typeof(byte)));
			objParent.Columns.Add(new DataColumn(bEnd_Field,typeof(bool)));
			objParent.Columns.Add(new DataColumn(bCaliber_Field,typeof(bool)));
			objParent.Columns.Add(new DataColumn(fHypValue_Field,typeof(double)));

			objParent.Columns.Add(new DataColumn(iSource_Field,typeof(byte)));
			objParent.Columns.Add(new DataColumn(iHypType_Field,typeof(short)));
			objParent.Columns.Add(new DataColumn(cHypRemark_Field,typeof(string)));
                 
            objParent.Columns.Add(new DataColumn(cCaliberKey1_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn(cCaliberKey2_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn(cCaliberKey3_Field,typeof(string)));

            // The three name columns and three bItemBigSort columns have no constants, so callers
            // address them by these literal names.
            objParent.Columns.Add("cCaliberName1", typeof(string));
            objParent.Columns.Add("cCaliberName2", typeof(string));
            objParent.Columns.Add("cCaliberName3", typeof(string));
            objParent.Columns.Add("bItemBigSort1", typeof(bool));
            objParent.Columns.Add("bItemBigSort2", typeof(bool));
            objParent.Columns.Add("bItemBigSort3", typeof(bool));

			//添加到表中
			this.Tables.Add(objParent);

            //假设与口径关联表
            objParent = new DataTable("BG_CaliberHypothesis");

            objParent.Columns.Add(new DataColumn("cCHId", typeof(Guid)));
			objParent.Columns.Add(new DataColumn(cHypCode_Field, typeof(string)));
            objParent.Columns.Add(new DataColumn(cCaliberKey1_Field, typeof(string)));

			objParent.Columns.Add(new DataColumn("cCaliberCode1",typeof(string)));
			objParent.Columns.Add(new DataColumn(cCaliberKey2_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn("cCaliberCode2",typeof(string)));

            objParent.Columns.Add(new DataColumn(cCaliberKey3_Field,typeof(string)));
			objParent.Columns.Add(new DataColumn("cCaliberCode3",typeof(string)));
			objParent.Columns.Add(new DataColumn("cPeriod",typeof(string)));
			objParent.Columns.Add(new DataColumn("iPeriod",typeof(short)));

			// iSource is a short here but a byte in BG_Hypothesis, so a value above 255 stored
			// here does not fit that table's column.
			objParent.Columns.Add(new DataColumn(iSource_Field,typeof(short)));
			// Spelled fHYpValue, which differs in case from fHypValue_Field. A lookup by that
			// constant still finds the column through DataColumnCollection's case-insensitive
			// fallback when there is no exact match.
			objParent.Columns.Add(new DataColumn("fHYpValue",typeof(double)));

            //添加到表中
			this.Tables.Add(objParent);
        }
    }
}
