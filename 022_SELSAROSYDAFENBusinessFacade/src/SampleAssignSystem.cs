/*
 * Facade for report assignment records in the SampleOperate table. The update builds one row in
 * memory and sends it to a SampleAssign rules object. The reads open a SampleAssignAccess per call
 * and either return the dataset or pick a single column from its first row. nLineNumPerPage is
 * loaded from the system parameters when the facade is built.
 */
using System;
using System.Data;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Data;



namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面SampleAssignSystem类
    /// </summary>
    public class SampleAssignSystem:SystemBase
    {
        /// <summary>
        /// Page size taken from the system parameters and filled in the constructor.
        /// </summary>
        private int nLineNumPerPage;
        public SampleAssignSystem(string AccConnStr) : base(AccConnStr)
        {
            nLineNumPerPage = new SYDAFENSysParaSystem(GetAccConnStr()).LineNumPerPage;
        }
        #region 更新报表催要信息
        /// <summary>
        /// 更新报表催要信息及报表是否提交
        /// </summary>
        /// <param name="sampleID">报表编码</param>
        /// <param name="operatorID">经办人编码</param>
        /// <param name="reportNotice">是否已催要报表，为真时表示已经催要报表</param>
        /// <param name="isMustAudit">是否必须审核</param>
        /// <param name="tableStamp">服务器端数据集实体的时间戳</param>
        /// <returns>string 类型非空时表示成功</returns>
        public string UpdateSampleAssign(string sampleID, string operatorID, string reportNotice, string isMustAudit, string tableStamp)
        {
            //构建一个新的报表分派数据记录
            SampleAssignData sad = new SampleAssignData();
            DataTable dt = sad.Tables["SampleOperate"];
            DataRow newRow = dt.NewRow();
            newRow["SampleID"] = sampleID;
            newRow["OperatorID"] = operatorID;
            newRow["ReportNotice"] = reportNotice;
            // The column is named IsMustAudite, and RetrieveIsMustAudit reads the same spelling.
            newRow["IsMustAudite"] = isMustAudit;
            // tableStamp is the server-side stamp described in the parameter note, copied into the
            // row as given.
            newRow["TableStamp"] = tableStamp;
            dt.Rows.Add(newRow);
            // AcceptChanges makes the new row Unchanged so it is treated as an existing
            // assignment; the next line then marks it Modified.
            dt.AcceptChanges();
            newRow["SampleID"] = sampleID;//如果不进行这一行赋值，则会丢失更新
            SampleAssign sa = new SampleAssign(GetAccConnStr());
            // The rules object's string is returned as it is; the summary treats a non-empty value
            // as success.
            return sa.Update(sad);
        }
        #endregion
        #region 读取报表编码为sampleID的报表分派数据记录
        /// <summary>
        /// 读取报表编码为sampleID的报表分派数据记录
        /// </summary>
        /// <param name="sampleID">报表编码</param>
        /// <returns>DataSet 符合此条件的报表分派数据记录集合</returns>
        public SampleAssignData RetrieveSampleAssignByID(string sampleID)
        {
            using(SampleAssignAccess sa = new SampleAssignAccess(GetAccConnStr()))
            {
                return sa.GetAssignData(sampleID);
            }
        }

        /// <summary>
        /// 检索指定报表的催要信息
        /// </summary>
        /// <param name="sampleID">报表编码</param>
        /// <returns>报表的催要信息</returns>
        public string RetrieveReportNotice(string sampleID)
        {
            using(SampleAssignAccess sa = new SampleAssignAccess(GetAccConnStr()))
            {
                SampleAssignData sad = sa.GetAssignData(sampleID);
                // Convert.ToString turns a DBNull ReportNotice into an empty string; a report with
                // no assignment row makes Rows[0] throw.
                return Convert.ToString(sad.Tables["SampleOperate"].Rows[0]["ReportNotice"]);
            }

        }

        
        /// <summary>
        /// 检索指定报表是否必须审核
        /// </summary>
        /// <param name="sampleID">报表编码</param>
        /// <returns>报表是否必须审核</returns>
        public string RetrieveIsMustAudit(string sampleID)
        {
            using(SampleAssignAccess sa = new SampleAssignAccess(GetAccConnStr()))
            {
                SampleAssignData sad = sa.GetAssignData(sampleID);
                // Unlike RetrieveReportNotice, this uses a direct cast, so a DBNull IsMustAudite
                // throws InvalidCastException instead of yielding an empty string.
                return (string)sad.Tables["SampleOperate"].Rows[0]["IsMustAudite"];
            }
        }
        #endregion

        #region 读取所有的报表分派数据记录
        /// <summary>
        /// 读取所有的报表分派数据记录
        /// </summary>
        /// <returns>DataSet 所有的报表分派数据记录集合</returns>
        public SampleAssignData RetrieveAllAssignList()
        {
            using(SampleAssignAccess sa = new SampleAssignAccess(GetAccConnStr()))
            {
                // All assignment records come back, with no filter.
                return sa.GetAllAssignData();
            }
        }

        #endregion
        #region 读取报表分派给某个特定企业的报表
        /// <summary>
        /// 读取报表分派给某个特定企业的报表
        /// </summary>
        /// <returns>DataSet 符合此条件的报表</returns>
        public SampleAssignData RetrieveAssignByAssignFirm(string firmCode)
        {
            using(SampleAssignAccess sa = new SampleAssignAccess(GetAccConnStr()))
            {
                // firmCode goes to GetAssignDataByAssighFirm unchanged, with no check for an empty
                // code.
                return sa.GetAssignDataByAssighFirm(firmCode);
            }
        }
        #endregion

    }
}
