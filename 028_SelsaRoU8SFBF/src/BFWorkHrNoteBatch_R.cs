/*
 * Creates time-registration documents in bulk from operation-transfer data selected by a condition
 * table. It saves one document per MoDId group and collects each outcome into a
 * BatchProcessResult. BatchSaveWorkHrNote runs the fetch, the grouping loop and each group's save
 * in that order, and it relies on __getinfo to fill the id and idcount fields just before each
 * save reads them. Failures are caught and recorded rather than thrown: a failed fetch becomes a
 * warning, and a failed save becomes an error for its group. Every result key except the empty one
 * then gets a flag.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 批量工时登记单业务
    /// </summary>
    [ServiceVisible(true)]
    public class BFWorkHrNoteBatch_R : BFObject
    {
        /// <summary>
        /// These fields are instance state shared within one batch run; idcount and id describe
        /// only the group last passed to __getinfo.
        /// </summary>
        private WorkHrNoteBatchProcess __process;
        private int idcount;
        private string id = "";
        /// <summary>
        /// 批量保存工时登记单
        /// </summary>
        /// <param name="aPara">
        /// 批量保存工时登记单参数：
        /// <br />格式："Condition"
        /// 查询条件 Hashtable类型 必需
        /// 返回数据格式如下：
        /// 批量处理结果：BatchProcessResult
        /// </param>
        /// <returns>返回批量处理结果</returns>
        public IServiceReturn BatchSaveWorkHrNote(IPersistParameterBase aPara)
        {
            base._UnWrapObject(aPara);
            Hashtable condition = (Hashtable)aPara["Condition"];

            BOSfcProcess boSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);

            // The result object is returned to the caller whether or not any group succeeded.
            BatchProcessResult batchResult = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014119"));

            DataSet workhrDataSet = null;
            try
            {
                workhrDataSet = boSfcProcess.GetWorkHrNoteDetailsFromOpTransForms(condition);
            }
            catch (Exception ex)
            {
                // A fetch failure is stored under the empty key, which __AddProcessResultKeyFlag
                // later skips.
                batchResult.WarningResult.Add("", ex);
            }
            if (workhrDataSet != null)
            {
                // The loop reads rows from a copy, so it does not run over the table whose default
                // view is filtered, re-sorted and handed to the save.
                DataSet srcds = workhrDataSet.Copy();
                int srcmoid;
                // Starting from -1, the first row always opens a group. After that, only a change
                // of MoDId from the previous row opens another, so rows are grouped only as far as
                // equal MoDId values sit next to each other.
                int moid = -1;
                string detailsortstring;
                string workhrdocid = "";
                DataView dv = workhrDataSet.Tables[0].DefaultView;
                foreach (DataRow ldr_moDetail in srcds.Tables[0].Rows)
                {
                    srcmoid = (int)ldr_moDetail["MoDId"];
                    if (srcmoid != moid)
                    {
                        moid = srcmoid;
                        // The filter keeps every row of the table with this MoDId, for example
                        // "MoDId = 12".
                        dv.RowFilter = string.Concat("MoDId = ", srcmoid);
                        dv.Sort = "moid,modid,moroutingid,TransformId";
                        // The first sort places equal TransformId values together for __getinfo;
                        // the second sort sets the row order that the save receives.
                        detailsortstring = __getinfo(dv);
                        dv.Sort = "moid,modid,moroutingid,QualifiedReasonCode desc,RefusedReasonCode desc,ScrapReasonCode desc,MoRoutingDId";
                        try
                        {
                            workhrdocid = _BatchProcess.SaveWorkHrNote(dv, detailsortstring, idcount);
                            // Success is keyed by the group's document codes, and its message
                            // includes the identifier returned by the save.
                            batchResult.SuccessResult.Add(id, CResource.CreateResource("U8.SFC.1014145", workhrdocid));
                        }
                        catch (Exception ex)
                        {
                            // A failed group is recorded as an error, and the loop continues with
                            // the next group.
                            batchResult.ErrorResult.Add(CResource.CreateResource("U8.SFC.1014144", id), ex);
                        }
                    }
                }
            }

            if (batchResult.HasSuccessResult)
                __AddProcessResultKeyFlag(batchResult.SuccessResult);
            if (batchResult.HasWarningResult)
                __AddProcessResultKeyFlag(batchResult.WarningResult);
            if (batchResult.HasErrorResult)
                __AddProcessResultKeyFlag(batchResult.ErrorResult);
            if (batchResult.HasInfoResult)
                __AddProcessResultKeyFlag(batchResult.InfoResult);

            return __ReturnProcessResult(aPara, batchResult);
        }

        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem)
        {
            object[] keys = aResultItem.Keys;
            foreach (object key in keys)
            {
                // Keys whose text is empty get no flag.
                if (!(key.ToString() == ""))
                    aResultItem.AddFlags(key, CResource.CreateResource("U8.SFC.1014144", key));
            }
        }

        #region WorkHrNote_R实例方法
        /// <summary>
        /// Every read creates a new WorkHrNoteBatchProcess with the current user context and
        /// overwrites __process.
        /// </summary>
        protected WorkHrNoteBatchProcess _BatchProcess
        {
            get
            {
                //实例化WorkHrNoteBatchProcess
                __process = new WorkHrNoteBatchProcess();

                UserContextHelper.TransUserContext(this, __process);
                return __process; //返回工时登记单批量操作提交方法的实例
            }
        }
        private string __getinfo(DataView dv)
        {
            id = "";
            idcount = 0;
            int lasttransformid = -1;
            string idInfo = "(";
            // Only a change from the previous TransformId counts, so the view must be sorted by
            // it. For rows with TransformId 3, 3, 4 and DocCode A, A, B, the method returns
            // "(3,4)" and sets idcount to 2 and id to "A,B"; an empty view gives "()" with idcount
            // 0 and id empty.
            foreach (DataRowView dr in dv)
            {
                if ((int)dr.Row["TransformId"] != lasttransformid)
                {
                    idcount++;
                    lasttransformid = (int)dr.Row["TransformId"];
                    if (idInfo == "(")
                        idInfo += lasttransformid;
                    else
                        idInfo = idInfo + "," + lasttransformid;
                    // The cast needs DocCode to be a string; a DBNull value throws
                    // InvalidCastException.
                    if (id == "")
                        id = id + (string)dr.Row["DocCode"];
                    else
                        id = id + "," + (string)dr.Row["DocCode"];
                }
            }
            idInfo = idInfo + ")";
            return idInfo;
        }
        #region ReturnProcessResult 返回处理结果
        private IServiceReturn __ReturnProcessResult(IPersistParameterBase aPara, BatchProcessResult aResult)
        {
            IServiceReturn returnValue = new ServiceReturn();
            returnValue.Datas.DataObject = aResult;
            return base._WrapObject(aPara, returnValue);
        }
        #endregion
        #endregion
    }
}
