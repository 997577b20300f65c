/*
 * Defines a serializable DataSet with one table named by CONSOLIDATESORT_TABLE, built by the
 * parameterless constructor and keyed by the public column-name constants. Integer identifiers,
 * text fields and one Boolean flag share that table. The serialization constructor builds nothing
 * itself and leaves table restoration to the base DataSet constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// Summary description for ConsolidateSortData.
    /// </summary>
    [DesignerCategory("Code")]
    [Serializable]
    public class ConsolidateSortData : DataBase
    {
        public const string CONSOLIDATESORT_TABLE = "ConsolidateSort";
        public const string ID = "ID";
        public const string NAME = "SortName";
        /// <summary>
        /// The constant is named SAMPEL_ID, but its value "SampleID" is the column name that rows
        /// use.
        /// </summary>
        public const string SAMPEL_ID = "SampleID";
        public const string SAMPLE_NAME = "SampleName";
        public const string SAMPLE_TYPE = "SampleType";
        public const string CREATER = "Creater";
        public const string CREATETIME = "CreateTime";
        public const string MEMO = "Memo";
        public const string SORTSTAMP = "SortStamp";
        public const string FIRMSORTID = "FirmSortID";
        public const string FIRMNAME = "FirmName";
        public const string FIRMSORTNAME = "FirmSortName";
        public const string FIRMCODE = "FirmCode";
        public const string HASREPORTFIRSTDATA = "HasReportFirstData";


        /// <summary>
        /// 构造函数
        /// </summary>
        public ConsolidateSortData(
            SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConsolidateSortData()
        {
            // This is the only place the table is created; an instance made this way always holds
            // exactly one table.
            BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable ConsolidateSort = new DataTable(CONSOLIDATESORT_TABLE);

            DataColumnCollection columns = ConsolidateSort.Columns;

            DataColumn column;

            // ID, SampleID and FirmSortID are Int32, so assigning text that is not an integer
            // throws.
            column = columns.Add(ID, typeof(Int32));
            columns.Add(NAME, typeof(String));

            columns.Add(SAMPEL_ID, typeof(Int32));
            columns.Add(SAMPLE_NAME, typeof(String));
            columns.Add(SAMPLE_TYPE, typeof(String));
            columns.Add(CREATER, typeof(String));
            // CreateTime is a String column, so the table stores whatever text is assigned and
            // does no date parsing or checking.
            columns.Add(CREATETIME, typeof(String));

            columns.Add(MEMO, typeof(String));
            columns.Add(SORTSTAMP, typeof(String));

            columns.Add(FIRMSORTID, typeof(Int32));
            columns.Add(FIRMSORTNAME, typeof(String));
            columns.Add(FIRMNAME, typeof(String));
            // FirmCode is text even though FirmSortID is numeric.
            columns.Add(FIRMCODE, typeof(String));              //单位编码。
            
            // A new row holds DBNull in this Boolean column until it is set, not false, so readers
            // must check for DBNull before casting.
            columns.Add(HASREPORTFIRSTDATA, typeof(Boolean));

            // Added last, after every column is defined.
            Tables.Add(ConsolidateSort);
        }
    }
}
