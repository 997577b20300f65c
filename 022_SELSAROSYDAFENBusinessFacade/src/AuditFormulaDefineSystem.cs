/*
 * Facade for audit formulas held in the HB_AuditFormula table. Reads open an
 * AuditFormulaDefineAccess per call and dispose it before returning. Create and update take the
 * formula as an XML string, load it into an AuditFormulaData and pass it to an AuditFormulaDefine
 * rules object. Before either write, the private name lookup checks whether the same report
 * already has a formula with that name. The outcome comes back as a string code instead of an
 * exception: "-2" for a name clash and "-1" for a failed write. Only row 0 of the XML is used for
 * the name check, but the whole dataset is passed on.
 */
using System;
using System.IO;
using System.Data;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Data;


namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面AuditFormulaDefineSystem类
    /// </summary>
    public class AuditFormulaDefineSystem : SystemBase
    {
        public AuditFormulaDefineSystem(string AccConnStr) : base(AccConnStr)
        {
        }
        #region 根据报表ID获取用于审计公式数据记录
        /// <summary>
        /// 读取指定报表ID的用于审计公式
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <returns>DataSet 审计公式数据集</returns>
        public AuditFormulaData GetAuditFormulaDataBySampleID(string  sampleID)
        {
            // The pre-built instance is only a starting value; it is overwritten inside the using
            // block, and the access object is disposed before the return.
            AuditFormulaData auditFormulaData = new AuditFormulaData();
            using(AuditFormulaDefineAccess afa = new AuditFormulaDefineAccess(this.GetAccConnStr()))
            {
                auditFormulaData = afa.GetAuditFormulaDataBySampleID(sampleID);
            }
            return auditFormulaData;
        }
        #endregion
        #region 根据公式ID获取用于审计公式数据记录
        /// <summary>
        /// 读取指定公式ID的用于审计公式
        /// </summary>
        /// <param name="formulaID">公式ID</param>
        /// <returns>DataSet 审计公式数据集</returns>
        public AuditFormulaData GetAuditFormulaDataByID(string formulaID)
        {
            AuditFormulaData auditFormulaData = new AuditFormulaData();
            using(AuditFormulaDefineAccess afa = new AuditFormulaDefineAccess(this.GetAccConnStr()))
            {
                auditFormulaData = afa.GetAuditFormulaDataByID(formulaID);
            }
            return auditFormulaData;
        }
        #endregion
        #region 根据公式ID获取用于审计公式数据记录
        /// <summary>
        /// 读取指定公式ID列表 为 ',id1,id2,id3,' 格式对应的用于审计公式
        /// </summary>
        /// <param name="formulaIDList">公式ID列表</param>
        /// <returns>DataSet 审计公式数据集</returns>
        public AuditFormulaData GetAuditFormulaDataByIDList(string formulaIDList)
        {
            AuditFormulaData auditFormulaData = new AuditFormulaData();
            using(AuditFormulaDefineAccess afa = new AuditFormulaDefineAccess(this.GetAccConnStr()))
            {
                // formulaIDList is expected in the ',id1,id2,id3,' form given in the summary, with
                // commas at both ends; it is passed through without parsing.
                auditFormulaData = afa.GetAuditFormulaDataByIDList(formulaIDList);
            }
            return auditFormulaData;
        }
        #endregion
        #region 根据报表名称和公式名称获取用于审计公式数据记录
        /// <summary>
        /// 根据报表名称和公式名称获取用于审计公式数据记录
        /// </summary>
        /// <param name="sampleID">报表名称</param>
        /// <param name="formulaID">公式ID</param>
        /// <param name="formulaName">公式名称</param>
        /// <returns>DataSet 审计公式数据集</returns>
        private AuditFormulaData GetAuditFormulaDataByName(string sampleID,string formulaID,string formulaName)
        {
            AuditFormulaData auditFormulaData = new AuditFormulaData();
            using(AuditFormulaDefineAccess afa = new AuditFormulaDefineAccess(this.GetAccConnStr()))
            {
                // formulaID may be null: create passes null, while update passes the formula's own
                // ID, and the access layer decides how that ID limits the match.
                auditFormulaData = afa.GetAuditFormulaDataByName(sampleID,formulaID,formulaName);
            }
            return auditFormulaData;
        }
        #endregion
        #region 创建审计公式数据记录
        /// <summary>
        /// 创建自定义审计公式
        /// </summary>
        /// <param name="auditDataXml">包含新建的公式数据记录</param>
        /// <returns>"-1"为创建出错 "-2"为公式名称已经存在 "0"操作成功</returns>
        public string CreateAuditFormulaData(string auditDataXml)
        {
            AuditFormulaData auditFormulaData=new AuditFormulaData();
            StringReader reader=new StringReader(auditDataXml);
            // ReadXml fills the typed dataset; the check below reads row 0 of HB_AuditFormula, so
            // XML without such a row makes the indexer throw rather than return a code.
            auditFormulaData.ReadXml(reader);
            reader.Close();
            //增加公式之前，先检查同样的报表中有无名称相同的公式
            if(GetAuditFormulaDataByName(Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["SampleID"]),null,Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["FormulaName"])).Tables["HB_AuditFormula"].Rows.Count>0)
            {
                // Reached when the lookup by row 0's SampleID and FormulaName finds one or more
                // rows; nothing is inserted.
                return "-2";
            }
            
            AuditFormulaDefine afd = new AuditFormulaDefine(this.GetAccConnStr());

            // Insert receives the whole parsed dataset, with its rows still in the Added state
            // because nothing has called AcceptChanges.
            bool isSuccessed = afd.Insert(auditFormulaData);
            // true maps to "0" and false to "-1"; an exception thrown by Insert is not turned into
            // a code and reaches the caller.
            if (isSuccessed != false)
                return "0";
            else
                return "-1";
        }
        #endregion
        #region 更新审计公式数据记录
        /// <summary>
        /// 更新审计公式
        /// </summary>
        /// <param name="auditDataXml">包含修改过的公式数据记录</param>
        /// <returns>非负的时间戳表示成功 "-1"表示更新出错 "-2"表示已经存在相同名称公式</returns>
        public string UpdateAuditFormulaData(string auditDataXml)
        {
            AuditFormulaData auditFormulaData=new AuditFormulaData();
            StringReader reader=new StringReader(auditDataXml);
            auditFormulaData.ReadXml(reader);
            reader.Close();
            //更新公式之前，先检查同样的报表中有无名称相同的其他公式
            if(GetAuditFormulaDataByName(Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["SampleID"]),Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["FormulaID"]),Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["FormulaName"])).Tables["HB_AuditFormula"].Rows.Count>0)
            {
                // Same clash rule as create, but the row's own FormulaID is also passed, so the
                // lookup can leave out the formula being edited.
                return "-2";
            }
            // AcceptChanges moves the parsed rows from Added to Unchanged, so they count as
            // existing records rather than new ones.
            auditFormulaData.Tables["HB_AuditFormula"].AcceptChanges();
            string formulaName=Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["FormulaName"]);
            // Writing FormulaName back with its own value marks row 0 as Modified again after
            // AcceptChanges; only that row changes state, so any further rows in the XML stay
            // Unchanged.
            auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["FormulaName"]=formulaName;

            AuditFormulaDefine afd = new AuditFormulaDefine(this.GetAccConnStr());
            bool isSuccessed = afd.Update(auditFormulaData);
            if (isSuccessed != false)
                return Convert.ToString(auditFormulaData.Tables["HB_AuditFormula"].Rows[0]["Stamp"]);
            else
                return "-1";
        }
        #endregion
        #region 删除审计公式
        /// <summary>
        /// 删除审计公式
        /// </summary>
        /// <param name="formulaID">审计公式编码</param>
        /// <param name="stamp">时间戳</param>
        /// <returns>false 表示失败 true 表示成功 调用者应该检查此参数</returns>
        public bool DeleteAuditFormulaData(string formulaID,string stamp)
        {
            bool isSuccessed=false;
            using(AuditFormulaDefineAccess afda=new AuditFormulaDefineAccess(this.GetAccConnStr()))
            {
                // The stamp is passed with the formula ID, as in update; the access layer's bool
                // is returned unchanged.
                isSuccessed = afda.DeleteAuditFormulaData(formulaID,stamp);
            }
            return isSuccessed;
        }
        #endregion
        #region 审计方法
        /// <summary>
        /// 审计方法
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <param name="reportFirmCode">报表单位编码</param>
        /// <param name="period">当前期</param>
        /// <returns>审计出的结果</returns>
        public AuditResultData Audit(string sampleID, string reportFirmCode, string period)
        {
            return new AuditResultData();
        }
        #endregion

        #region
        /// <summary>
        /// 批量审计
        /// </summary>
        /// <param name="sampleID">报表编码</param>
        /// <param name="period">当前期</param>
        /// <param name="firmList">企业编码列表</param>
        /// <returns>审计结果</returns>
        public AuditResultData BatAudit(string sampleID, string period, string[] firmList)
        {
            return new AuditResultData();
        }
        #endregion

    }
}
