/*
 * Builds the one-table dataset for sample attachment records and exposes that table through the
 * SampleAttrib property. The parameterless constructor creates the empty table with twelve
 * columns. The private serialization constructor leaves tables to the base and is still reachable
 * by deserialization through reflection. The Apply column is a string column, so nothing in this
 * class stores SampleState values directly.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
    #region 样表附件表常量
    [Serializable]
    [DesignerCategory("Code")]
    public class SampleAttribData : DataBase
    {
        /// <summary>
        /// With explicit values, reordering members does not change their numbers;
        /// default(SampleState) is 0, which is Applyed.
        /// </summary>
        public enum SampleState
        {
            /// <summary>
            /// 已启用
            /// </summary>
            Applyed = 0,
            /// <summary>
            /// 未启用
            /// </summary>
            Unapplyed = 1,
            /// <summary>
            /// 停用
            /// </summary>
            Ceased = 2,
        };

        /// <summary>
        /// 样表附件表
        /// </summary>
        public const string SAMPLEATTRIB_TABLE = "SampleAttrib";
        
        /// <summary>
        /// 编号
        /// </summary>
        public const string SAMPLEATTRIBID = "SampleAttribID";
        
        /// <summary>
        /// 表主企业名称
        /// </summary>
        public const string FIRMNAME = "FirmName";
        
        /// <summary>
        /// 表名
        /// </summary>
        public const string SNAME = "SName";
        
        /// <summary>
        /// 表类别
        /// </summary>
        public const string STYPE = "SType";
        
        /// <summary>
        /// 例外
        /// </summary>
        public const string SEXCEPTION = "SException";
        
        /// <summary>
        /// 上传单位名
        /// </summary>
        public const string CREATEFIRMNAME = "CreateFirmName";
        
        /// <summary>
        /// 上传时间
        /// </summary>
        public const string CREATETIME = "CreateTime";
        
        /// <summary>
        /// 备注
        /// </summary>
        public const string MEMO = "Memo";
        
        /// <summary>
        /// 启用标志
        /// </summary>
        public const string APPLY = "Apply";
        
        /// <summary>
        /// 时间戳
        /// </summary>
        public const string SAMPLEATTRIBSTAMP = "SampleAttribStamp";
        
        /// <summary>
        /// GUID
        /// </summary>
        public const string SAMPLEGUID = "SampleGuid";
        
        /// <summary>
        /// 发布单位编码
        /// </summary>
        public const string FIRMCODE = "FirmCode";

        #endregion

        #region 构造函数
        /// <summary>
        /// 样表附件表
        /// </summary>
        public DataTable SampleAttrib
        {
            // Looks the table up by name on each call; the DataTableCollection name indexer
            // returns null rather than throwing when no such table exists.
            get { return Tables[SAMPLEATTRIB_TABLE]; }
        }

        public SampleAttribData()
        {
            this.BuildDataTables();
        }

        /// <summary>
        /// Private, but serialization still invokes it by reflection; it adds no tables itself.
        /// </summary>
        private SampleAttribData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region 样表附件表字段定义
        private void BuildDataTables()
        {
            DataTable dtSampleAttrib = new DataTable(SAMPLEATTRIB_TABLE);

            System.Data.DataColumnCollection dcoll_SampleAttrib = dtSampleAttrib.Columns;
            // Column order here differs from the order in which the constants are declared
            // (FirmCode comes second), which matters only to code reading by ordinal.
            dcoll_SampleAttrib.Add(SAMPLEATTRIBID, typeof(System.Int32));
            dcoll_SampleAttrib.Add(FIRMCODE, typeof(System.String));
            dcoll_SampleAttrib.Add(FIRMNAME, typeof(System.String));
            dcoll_SampleAttrib.Add(SNAME, typeof(System.String));
            dcoll_SampleAttrib.Add(STYPE, typeof(System.String));
            dcoll_SampleAttrib.Add(SEXCEPTION, typeof(System.String));
            dcoll_SampleAttrib.Add(CREATEFIRMNAME, typeof(System.String));
            // CreateTime is a string column, so the DataTable stores times as text and does not
            // compare or sort them as dates.
            dcoll_SampleAttrib.Add(CREATETIME, typeof(System.String));
            dcoll_SampleAttrib.Add(MEMO, typeof(System.String));
            dcoll_SampleAttrib.Add(APPLY, typeof(System.String));
            dcoll_SampleAttrib.Add(SAMPLEATTRIBSTAMP, typeof(System.String));
            dcoll_SampleAttrib.Add(SAMPLEGUID, typeof(System.String));
            this.Tables.Add(dtSampleAttrib);

        }
        #endregion

    }
}
