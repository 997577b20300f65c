/*
 * Defines a DataSet that holds one table of report filing status rows. The parameterless
 * constructor builds the ReportState table with eleven columns named by the public constants. The
 * serialization constructor only passes the stored data to the base class, so the table then comes
 * from the serialized payload. Callers reach rows through the ReportState property and address
 * columns by the same constants.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using System;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary> 上报状态数据集 </summary>
    [Serializable()]
    [DesignerCategoryAttribute("Code")]		// 该特性应写在此文件中
    public class ReportStateData : System.Data.DataSet
    {
        /// <summary>
        /// Runs when the DataSet is deserialized; BuildDataTables is not called here, so the table
        /// must be present in the serialized data.
        /// </summary>
        public ReportStateData(SerializationInfo info, StreamingContext context):base(info,context)
        {
        }
        /// <summary>报表状态表</summary>
        public DataTable ReportState
        {
            // Looks the table up by name on each call; if no table of that name exists, the
            // DataTableCollection indexer yields null.
            get { return Tables[REPORT_STATE_TABLE]; }
        }

        public ReportStateData()
        {
            // Without this step the DataSet has no tables and ReportState returns null.
            this.BuildDataTables();
        }

        /// <summary> 表名 </summary>
        public const string REPORT_STATE_TABLE = "ReportState";
        /// <summary> 日期列 </summary>
        public const string PERIOD = "TypeValue";
        public const string TYPENAME = "TypeName";
        /// <summary> 方案id列 </summary>
        public const string SURFACE_ID = "SurfaceID";
        /// <summary> 填报机构代码列 </summary>
        public const string REPORT_FIRM_CODE = "ReportFirmCode";
        /// <summary> 填报机构名称列 </summary>
        public const string REPORT_FIRM_NAME = "ReportFirmName";
        /// <summary> 样表id列 </summary>
        public const string SAMPLE_ID = "SampleID";
        /// <summary> 样表名称列 </summary>
        public const string SAMPLE_NAME = "SName";
        /// <summary> 口径类型列 </summary>
        public const string SAMPLE_TYPE = "SType";
        /// <summary> 报表状态列 </summary>
        public const string STATUS = "State";
        /// <summary>
        /// The timestamp column is typed as string, not DateTime, so its values are kept as text.
        /// </summary>
        public const string STAMP = "STimeStamp";
        /// <summary> 建筑企业分类码 </summary>
        public const string CONS_CLASS_CODE = "SortID";
        /// <summary> 建筑企业分类名称 </summary>
        public const string CONS_CLASS_NAME = "SortName";
        public const string INVALID_FIELD = "此字段无效！";
        public const string INVALID_FIELDS = "多个字段无效！";
        
        
        private void BuildDataTables()
        {
            DataTable dt = new DataTable(REPORT_STATE_TABLE);
            DataColumnCollection dcc = dt.Columns;
            dcc.Add(PERIOD, typeof(string));
            dcc.Add(TYPENAME, typeof(string));
            // SurfaceID, SampleID and State are the only int columns and the other eight are
            // strings, so values stored in these three must convert to int.
            dcc.Add(SURFACE_ID, typeof(int));
            dcc.Add(REPORT_FIRM_CODE, typeof(string));
            dcc.Add(REPORT_FIRM_NAME, typeof(string));
            dcc.Add(SAMPLE_ID, typeof(int));
            dcc.Add(SAMPLE_NAME, typeof(string));
            dcc.Add(STATUS, typeof(int));
            dcc.Add(STAMP, typeof(string));
            dcc.Add(CONS_CLASS_CODE, typeof(string));
            dcc.Add(CONS_CLASS_NAME, typeof(string));
            this.Tables.Add(dt);
        }

    }
}
