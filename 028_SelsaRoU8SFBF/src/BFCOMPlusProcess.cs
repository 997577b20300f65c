/*
 * Runs operation-transfer saves and deletions as COM+ transactional calls, each opening the
 * current database connection on entry and closing it in finally. OpTransFormSave unwraps a
 * persist parameter and hands its dataset to BFTransformSave.Save. DeleteTransform first checks
 * every row and removes the stock and inspection vouchers tied to it. It then deletes the
 * work-hour note and the transfer itself, again through BFTransformSave.Save. The context property
 * must be set beforehand, because its calledContext token builds the voucher objects and it is
 * passed on to every helper.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.U8VBInterface;

namespace SelsaRo.U8.SF.BF
{
	/// <summary>
	/// RequiresNew gives each call its own COM+ transaction, and with AutoComplete on the methods a
	/// thrown exception aborts it. A failure on a later row therefore also undoes the deletions
	/// already made for earlier rows.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5CD54DE3-D9E0-4d62-AEBF-0ADE0940FA72")]
    [Transaction(TransactionOption.RequiresNew)]
	public class BFCOMPlusProcess : ServicedComponent,IBFCOMPlusProcess, IContextContainer
	{

        #region BF
        #region IBFCOMPlusProcess 成员

        ///<summary>
        /// 删除工序移动单
        ///</summary>
        ///<param name="sds">DataSet</param>
        [AutoComplete]
        public bool DeleteTransform(int Id, DataSet sds)
        {
            int moId;
            OpTransformDs dsd;
            // Passed as null to Save; the doc-number branches there only run for added rows.
            AutoDocNoGenerateParam doc = null;
            // Created on the first row that needs it and reused for later rows, then disposed in
            // finally; PuBo follows the same pattern.
            VoucherCO currentBo = null;
            PuInspectCO PuBo = null;

            ConnectionCourier.Instance.OpenCurrentConnection();
            try
            {


                // First pass: each row is checked and its dependent vouchers removed before any
                // work-hour note or transfer is deleted in the second pass. A closed order, or a
                // row whose CheckId is above zero, stops the whole call with a business exception.
                foreach (DataRow sdsrow in sds.Tables[0].Rows)
                {


                    #region "检查单据是否下达，领料是否进行了差异处理，是否检验合格"
                    moId = (int)sdsrow["MoDId"];
                    if (MOMExecutor.BFMom_GetStatusByMoDId(moId, this) == (int)MOMStatus.MomClose)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014138"));
                    }

                    if (((int)sdsrow["CheckId"] > 0))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014130"));
                    }
                    #endregion

                    #region "转移单删除，删除最下面库存单据"
                    // Rows with BFedFlag set have their stock voucher, keyed by DocCode,
                    // batch-deleted. BFTransformSave.Save calls UpdBFedFlag when a transfer's
                    // allocation has a nonzero quantity. Any failure is wrapped in a business
                    // exception that keeps the cause.
                    if ((bool)sdsrow["BFedFlag"])
                    {
                        try
                        {
                            if (currentBo == null)
                                currentBo = new VoucherCO(context.calledContext.token, "ST");
                            currentBo.Batch_DeleteVouch("工序转移单", (string)sdsrow["DocCode"]);
                        }
                        catch (Exception ex)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712018"), ex);
                        }
                    }
                    #endregion

                    #region "删除检验单"
                    // A positive DeclaredQty selects rows whose inspection voucher is removed by
                    // TransformId.
                    if ((decimal)sdsrow["DeclaredQty"] > 0)
                    {
                        try
                        {
                            if (PuBo == null)
                                PuBo = new PuInspectCO(context.calledContext.token, "QM");
                            PuBo.DelVoucherForPsc((int)sdsrow["TransformId"]);
                        }
                        catch (Exception ex)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712017"), ex);
                        }
                    }
                    #endregion


                }

                #region "删除记工单"
                // Second pass: a WorkHrId of zero or less means there is no work-hour note to
                // delete. The transfer is then reloaded by id, its first row is marked Deleted and
                // saved with zero use quantity, so Save takes its delete path and reverses the
                // routing quantities.
                foreach (DataRow item in sds.Tables[0].Rows)
                {
                    int whrId = (int)item["WorkHrId"]; ;
                    if (whrId > 0)
                    {
                        MoRoutingBatchProcess.DeleteWorkHrNoteById(whrId, this);
                    }
                    #region 转移数据填充

                    try
                    {
                        dsd = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFOpTransForm_LoadData
                            ("LoadById", (int)item["TransformId"], string.Empty, this);
                    }
                    catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
                    {
                        // If a transfer is no longer found, the exception is rethrown so the
                        // transaction aborts and earlier deletions are rolled back.
                        throw;
                    }
                    // Deleting a loaded row sets its state to Deleted, which is the state
                    // BFTransformSave.Save branches on.
                    if (dsd.OpTransform.Rows.Count > 0)
                        dsd.OpTransform.Rows[0].Delete();
                    #endregion
                    BFTransformSave ts = new BFTransformSave();
                    // Hands this component's context to the helper, which needs the token to
                    // create its own voucher objects.
                    UserContextHelper.TransUserContext(this, ts);
                    ts.Save(dsd, 0, doc);
                }
                #endregion


            }
            finally
            {
                if (currentBo != null)
                {
                    currentBo.Dispose();
                }
                if (PuBo != null)
                {
                    PuBo.Dispose();
                }
                // Runs after the voucher objects are disposed, on success and on failure alike.
                ConnectionCourier.Instance.CloseCurrentConnection();
            }


            return true;//延续原来的返回值

        }


        /// <summary>
        /// 工序移动保存事务操作
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [AutoComplete]
        public IServiceReturn OpTransFormSave(IPersistParameterBase param)
        {
            // The connection is opened here and always closed in finally.
            ConnectionCourier.Instance.OpenCurrentConnection();
            try
            {
            BFTransformSave ts = new BFTransformSave();
            UserContextHelper.TransUserContext(this, ts);
            // DataObject must be a DataSet with an OpTransform table. The AutoDocNoGenerateParam
            // entry may be null, and the UseQty entry must be a boxed decimal, or the cast throws.
            DataSet ds = (DataSet)param.DataObject;
            AutoDocNoGenerateParam docParam =
                (AutoDocNoGenerateParam)param["AutoDocNoGenerateParam"];
            decimal useqty = (decimal)param["UseQty"];
            Hashtable ht = ts.Save(ds, useqty, docParam);
            var sr = new ServiceReturn();
            // The hashtable from Save carries ReId and DocCode back to the caller.
            sr.Datas.DataObject = ht;
            return sr;
            }
            finally
            {
                ConnectionCourier.Instance.CloseCurrentConnection();
            }
        }

        #endregion
        #endregion

        #region IContextContainer 成员

        private Context __userContext;

        public Context context
        {
            set
            {
                __userContext = value;
            }
            get
            {
                return __userContext;
            }
        }

        #endregion
    }
}
