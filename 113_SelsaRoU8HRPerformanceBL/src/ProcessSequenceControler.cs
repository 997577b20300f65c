/*
 * Saves, loads and deletes the workflow options of one evaluation table in hr_pf_ProcessSequence,
 * keyed by the table's primary key. The options are the five public integer fields.
 * SaveProcessSequenceSetting writes the current field values for the key in ObjectGUID.
 * LoadProcessSequenceByTableId copies a stored row back into the same fields, so callers read the
 * loaded values from the fields after a successful call. Save and Load catch exceptions and report
 * them through ResultInfo, while Remove does not.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual gives COM clients a generated dual interface over the public members, including the
    /// public fields below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ProcessSequenceControler : BaseBL
    {
        public const string sMainTableCode = "hr_pf_ProcessSequence";//主表 ProcessSequence（流程顺序）
        public const string sMainTablePK = "PK_hr_pf_ProcessSequence";//主表 ProcessSequenced 的PK 
        /// <summary>
        /// These five fields hold the values that Save writes and that Load overwrites. The
        /// defaults stay in place when Load finds no row.
        /// </summary>
        public int iPrincipal = 2;		//审批多层级，当前为2，实现
        public int iTableDetail = 2;	//可调签，已实现
        public int iWorkReport = 1;		//工作执行情况 未实现
        public int iFeedBack = 1;	//绩效沟通情况 未实现
        public int iInterView = 1;		//绩效改进面谈 未实现
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="TableID"></param>
        public ProcessSequenceControler(GuidEX TableID)
        {
            // SaveProcessSequenceSetting reads the table key from ObjectGUID, so use this
            // constructor, or set ObjectGUID, before saving.
            ObjectGUID = TableID;
        }
        public ProcessSequenceControler()
        {
        }

        /// <summary>
        /// 保存流程设置信息
        /// </summary>
        /// <returns></returns>
        public ResultInfo SaveProcessSequenceSetting()
        {
            ResultInfo updatestatus = new ResultInfo();
            PersistBroker pb = new PersistBroker();
            string sql = "";
            try
            {
                // The key is turned into text with its single quotes doubled, so it fits inside
                // the '...' literals used below.
                string tablePK = SqlText(ObjectGUID.Value);
                string strcname = "blastflag,";
                // blastflag is written as '1' only on insert, because the update list in strupdate
                // does not include it.
                string strdvalue = "'" + "1" + "',";
                string strupdate = "";
                strcname += "iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,";
                strdvalue = strdvalue + iPrincipal + "," + iTableDetail + "," + iWorkReport + "," + iFeedBack + "," + iInterView + ",";
                strupdate += ("iPrincipal=" + iPrincipal + ",iTableDetail=" + iTableDetail + ",iWorkReport=" + iWorkReport + ",iFeedBack=" + iFeedBack + ",iInterView=" + iInterView);
                // A single batch inserts when no row exists for the key and updates otherwise, so
                // saving the same key again changes the existing row instead of adding another.
                sql = "if not exists(select 1 from " + sMainTableCode + " where fk_PK_hr_pf_pftable='" + tablePK + "') "
                            + "begin insert " + sMainTableCode + "(" + strcname + "fk_PK_hr_pf_pftable)values(" + strdvalue + "'" + tablePK + "') end "
                            + " else begin update " + sMainTableCode + " set " + strupdate + " where fk_PK_hr_pf_pftable='" + tablePK + "' end";
                //当修改审批层次为1级时，档案中的层次为2或者3的层次要删除
                if (iPrincipal == 0)
                {
                    // This delete is appended to the same batch and runs after the insert or
                    // update. It removes hr_pf_principal rows with iLevel above 1 for this table.
                    sql += " delete hr_pf_principal where iLevel>1 and fk_pk_hr_pf_pftable='" + tablePK + "'";
                }
                // The broker's ResultInfo replaces the one created above. An exception skips this
                // line and is turned into a failed result below.
                updatestatus = pb.ExecNoData(sql);

            }
            catch (Exception e)
            {
                updatestatus.ISSuccess = false;
                updatestatus.ErrorMessage = e.Message;
            }
            return updatestatus;
        }

        /// <summary>
        /// 根据流程的PK加载流程属性
        /// </summary>
        /// <returns></returns>
        public ResultInfo LoadProcessSequenceByTableId(GuidEX TablePK)
        {
            ResultInfo result = new ResultInfo();
            PersistBroker pb = new PersistBroker();
            ADODB.RecordsetClass rc = null;
            string sql = "";
            try
            {
                string tablePK = SqlText(TablePK.Value);
                sql = "select 1 from hr_pf_pftable where pk_hr_pf_pftable='" + tablePK + "'";
                rc = pb.Query(sql);
                // When the table key is unknown, the call still succeeds but leaves the five
                // fields unchanged.
                if (rc.RecordCount == 0)
                {
                    rc.Close();
                    result.ISSuccess = true;
                }
                else
                {

                    sql = "select iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,PK_hr_pf_ProcessSequence from "
                                    + sMainTableCode + " where fk_PK_hr_pf_pftable = '" + tablePK + "'";
                    rc = pb.Query(sql);
                    if (rc != null)
                    {
                        // A missing sequence row also leaves the fields as they were and still
                        // reports success.
                        if (!rc.EOF)
                        {
                            // Fields are read by position in the select list, and the primary-key
                            // column is not read. Convert.ToInt32 throws on a DBNull value, which
                            // ends up as a failed result.
                            iPrincipal = Convert.ToInt32(rc.Fields[0].Value);
                            iTableDetail = Convert.ToInt32(rc.Fields[1].Value);
                            iWorkReport = Convert.ToInt32(rc.Fields[2].Value);
                            iFeedBack = Convert.ToInt32(rc.Fields[3].Value);
                            iInterView = Convert.ToInt32(rc.Fields[4].Value);
                        }
                        rc.Close();
                        result.ISSuccess = true;
                    }
                    else
                    {
                        result.ISSuccess = false;
                        result.ErrorMessage = "访问数据库错误";
                    }
                }
            }
            catch (Exception e)
            {
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
            }
            return result;
        }
        /// <summary>
        /// 移除绩效流程设置方法
        /// </summary>
        /// <returns></returns>
        public ResultInfo RemoveProcessSequenceSetting(string TablePK)
        {
            ResultInfo Result = new ResultInfo();
            PersistBroker pb = new PersistBroker();
            // A null key concatenates as an empty string, so the delete then matches rows whose
            // key is ''.
            string safeTablePK = TablePK == null ? null : TablePK.Replace("'", "''");
            string sql = "delete " + sMainTableCode + " where fk_PK_hr_pf_pfTable='" + safeTablePK + "'";
            // There is no try/catch here, so exceptions from the broker propagate to the caller.
            Result = pb.ExecNoData(sql);
            return Result;
        }

        /// <summary>
        /// Converts the value to text and doubles each single quote. For example, a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? string.Empty : text.Replace("'", "''");
        }
    }

}
