/*
 * Defines a DataSet with one empty table named AccInformation, the same table LoginData queries
 * for its bm parameters, so rows from it can be loaded here under the same name. The constructor
 * builds the columns, and the constants supply their names.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// 预算选项(OptionData 的摘要说明)
	/// </summary>
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class OptionData : DataSet
	{
        public const string c_AuditAuthID = "01";

        public const string OPTION_TABLE = "AccInformation";

        /// <summary>
        /// The value is "cSysId" with a lower-case d. Name lookups for "cSysID" still match through
        /// DataColumnCollection's case-insensitive fallback.
        /// </summary>
        public const string cSysID_Field = "cSysId";
        public const string cID_Field = "cID";
        public const string cName_Field = "cName";
        public const string cCaption_Field = "cCaption";
        public const string cType_Field = "cType";
        public const string cValue_Field = "cValue";
        public const string cDefault_Field = "cDefault";
        public const string Pubufts_Field = "pubufts";

        public OptionData()
        {
            BuildDataTables();

        }
        private void BuildDataTables()
        {

            DataTable objOption = new DataTable(OPTION_TABLE);

            DataColumnCollection listColumn = objOption.Columns;

            listColumn.Add(cSysID_Field, typeof(string));
            listColumn.Add(cID_Field, typeof(string));
            listColumn.Add(cName_Field, typeof(string));
            listColumn.Add(cCaption_Field, typeof(string));
            listColumn.Add(cType_Field, typeof(string));
            listColumn.Add(cValue_Field, typeof(string));
            listColumn.Add(cDefault_Field, typeof(string));
            // pubufts holds a byte array, while every other column in this table is a string.
            listColumn.Add(Pubufts_Field, typeof(System.Byte[]));

            this.Tables.Add(objOption);
        }

    }
}
