/*
 * Builds the one-table dataset of assignment records. The parameterless constructor creates an
 * empty SampleOperate table with twelve columns named by the constants, and the serialization
 * constructor takes tables from the base instead. Callers read and write rows through these
 * constants, so it is the constant values, not their identifiers, that must match stored column
 * names.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// 样表下发数据集
    /// </summary>
    #region 样表下发数据集常量
    [Serializable]
    [DesignerCategory("Code")]
    public class SampleAssignData : DataBase
    {
        /// <summary>
        /// ~定义样表下发表
        /// </summary>
        public const string SAMPLE_OPERATOR_TABLE = "SampleOperate";

        /// <summary>
        /// ~编号
        /// </summary>
        public const string SAMPLE_OPERATE_ID = "SampleOperateID";

        /// <summary>
        /// ~发送企业编码
        /// </summary>
        public const string ASSIGN_FIRM_CODE = "AssignFirmCode";

        /// <summary>
        /// ~发送企业名称
        /// </summary>
        public const string ASSIGN_FIRM_NAME = "AssignFirmName";

        /// <summary>
        /// ~用户编号
        /// </summary>
        public const string OPERATOR_ID = "OperatorID";

        /// <summary>
        /// ~样表编号
        /// </summary>
        public const string SAMPLE_ID = "SampleID";

        /// <summary>
        /// ~样表GUID
        /// </summary>
        public const string SAMPLE_GUID = "SampleGUID";

        /// <summary>
        /// ~样表名
        /// </summary>
        public const string SAMPLE_NAME = "SName";

        /// <summary>
        /// ~表类别
        /// </summary>
        public const string STYPE = "SType";

        /// <summary>
        /// ~下发时间
        /// </summary>
        public const string ASSIGN_TIME = "AssignTime";

        /// <summary>
        /// ~上报通知
        /// </summary>
        public const string REPORT_NOTICE = "ReportNotice";

        /// <summary>
        /// S~审核标识
        /// </summary>
        public const string IS_MUST_AUDITE = "IsMustAudite";

        /// <summary>
        /// ~时间戳字段
        /// </summary>
        public const string TABLESTAMP = "TableStamp";

        #endregion


        /// <summary>
        /// BuildDataTables runs only from the parameterless constructor, so a deserialized instance
        /// holds only what the base restored.
        /// </summary>
        public SampleAssignData(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public SampleAssignData()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable dt_sampleAssign = new DataTable(SAMPLE_OPERATOR_TABLE);
            DataColumnCollection dcoll_sampleAssign = dt_sampleAssign.Columns;
            // Column order follows these Add calls, not the order of the constants. Code reading
            // by ordinal must match this list; for example SAMPLE_NAME is the column 'SName' at
            // zero-based position 6.
            dcoll_sampleAssign.Add(SAMPLE_OPERATE_ID, typeof(System.Int32));
            dcoll_sampleAssign.Add(ASSIGN_FIRM_CODE, typeof(System.String));
            dcoll_sampleAssign.Add(ASSIGN_FIRM_NAME, typeof(System.String));
            dcoll_sampleAssign.Add(OPERATOR_ID, typeof(System.String));
            dcoll_sampleAssign.Add(SAMPLE_ID, typeof(System.Int32));
            dcoll_sampleAssign.Add(SAMPLE_GUID, typeof(System.String));
            dcoll_sampleAssign.Add(SAMPLE_NAME, typeof(System.String));
            dcoll_sampleAssign.Add(STYPE, typeof(System.String));
            // AssignTime is the only DateTime column; a value assigned here is converted to
            // DateTime, and one that cannot be converted makes the row setter throw.
            dcoll_sampleAssign.Add(ASSIGN_TIME, typeof(System.DateTime));
            dcoll_sampleAssign.Add(REPORT_NOTICE, typeof(System.String));
            dcoll_sampleAssign.Add(IS_MUST_AUDITE, typeof(System.String));
            dcoll_sampleAssign.Add(TABLESTAMP, typeof(System.String));
            this.Tables.Add(dt_sampleAssign);
        }
    }
}
