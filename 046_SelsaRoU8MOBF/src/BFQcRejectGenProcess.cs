/*
 * Turns rejected quality-inspection rows into production orders. GetGenData only loads the
 * candidate rows. SaveGenData sorts the submitted rows by MoCode and SortSeq and groups
 * consecutive rows with the same MoCode. It gives each group a new order code from a manual prefix
 * or from voucher numbering, then hands the group to __SaveMOrder, which saves each row and writes
 * it back inside one transaction scope. One success or error entry per group row goes into a
 * BatchProcessResult, and the distinct inspection ids of saved groups are passed to
 * WriteBackQcRejectUfts in a single call at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.MO.BO;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema;
namespace SelsaRo.U8.MO.BF
{
    /// <summary>
    /// 质量检测不合格品生成业务对象
    /// </summary>
    [Guid("A7E0AA30-4199-4262-93D1-DE8842967200")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceAttribute(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption.UseServicedComponentInJ2EE)]
    [SelsaRo.U8.Framework.ServiceMarkable.ServiceVisibleAttribute(true)]
    public class BFQcRejectGenProcess : BFObject
    {
        /// <summary>
        /// 获取档案数据
        /// </summary>
        /// <param name="param">参数Param["args"]为通过“生产制造参数设置通用方法”返回值</param>
        /// <returns>数据Datas.DataObject为MOQcRejectGenDataDs</returns>
        public IServiceReturn GetGenData(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            Hashtable hashPara = (Hashtable)param["args"];
            BOQcRejectGenProcess qcGen = new BOQcRejectGenProcess();
            UserContextHelper.TransUserContext(this, qcGen);
            // The dataset is returned as the business object built it; nothing is saved here.
            MOQcRejectGenDataDs genData = qcGen.GetQcRejectGenData(hashPara);
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = genData;
            return base._WrapObject(param, sr);
        }

        /// <summary>
        /// Column names copied, in this order, from each data row into the save hashtable; every
        /// name must be a column of the row, or the string indexer throws.
        /// </summary>
        private static readonly string[] Save_vps = new string[]{"MoCode","SMoId","SMoDId","QcId","QcDId","PartId",
        "InvCode","InvFree_1","InvFree_2","InvFree_3","InvFree_4","InvFree_5","InvFree_6","InvFree_7","InvFree_8","InvFree_9","InvFree_10","Qty",
        "StartDate","DueDate","QcLotCode","Ufts"};

        /// <summary>
        /// Parallel to Save_ResourceId: the code at index i maps to the resource id at the same
        /// index, so both arrays must keep the same length and order (11 entries each).
        /// </summary>
        private static readonly string[] Save_ResultFlag = new string[] { "900021", "900022", "900023", "900024", "900025", "900026", "900027", "900028", "900029", "90022", "900030" };

        private static readonly string[] Save_ResourceId = new string[] 
        {"U8.MOM.1013149","U8.MOM.1013150","U8.MOM.1013151","U8.MOM.1013152","U8.MOM.1013153",
        "U8.MOM.1013154","U8.MOM.1013155","U8.MOM.1013156","U8.MOM.1013157","U8.BAS.1019900","U8.MOM.1013160"
        };

        //错误号转换为资源号
        private string __GetResourceID(string resultFlag)
        { 
            // Linear scan where the first match wins; for example "900023" sits at index 2 and
            // yields "U8.MOM.1013151".
            for(int i = 0;i< Save_ResultFlag.Length;i++)
            {
                if (Save_ResultFlag[i] == resultFlag)
                    return Save_ResourceId[i];
            }
            // A code that is not in the table is returned unchanged and then used directly as the
            // resource id.
            return resultFlag;
        }

        /// <summary>
        /// 保存一个生产订单
        /// </summary>
        /// <param name="qcDetails"></param>
        /// <param name="boQC"></param>
        /// <param name="rowId"></param>
        /// <param name="resultInfo"></param>
        /// <param name="qtyScale"></param>
        /// <returns></returns>
        private bool __SaveMOrder(List<MOQcRejectGenDataDs.MOQcRejectGenDataRow> qcDetails, BOQcRejectGenProcess boQC,out int rowId, out CResource resultInfo, int qtyScale)
        {
            // rowId ends as the Id of the last row handled, including a failing one; resultInfo
            // stays null when every row succeeds.
            rowId = 0;
            resultInfo = null;
            // All rows of one order share this scope, and Complete is reached only after every row
            // was saved and written back, so each early return disposes the scope uncompleted.
            using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                bool isFirst = true;
                foreach (MOQcRejectGenDataDs.MOQcRejectGenDataRow drCurr in qcDetails)
                {
                    rowId = drCurr.Id;
                    Hashtable hashSave = new Hashtable();
                    hashSave["AccId"] = UserContextGetter.U8LoginInfo.UserAccountId;
                    for (int i = 0; i < Save_vps.Length; i++)
                    {
                        hashSave[Save_vps[i]] = drCurr[Save_vps[i]];
                    }
                    hashSave["CreateUser"] = UserContextGetter.U8LoginInfo.UserId;
                    // CreateDate holds today's date without a time part, while CreateTime holds
                    // the full current timestamp.
                    hashSave["CreateDate"] = DateTime.Today;
                    hashSave["CreateTime"] = DateTime.Now;
                    // The first row of the group is sent with OperType 4 and every later row with
                    // 5, so the order of the list matters; the caller builds it in SortSeq order.
                    if (isFirst)
                    {
                        hashSave["OperType"] = 4;
                        isFirst = false;
                    }
                    else
                        hashSave["OperType"] = 5;

                    Hashtable hashResult = boQC.SaveQcRejectMOrder(hashSave);

                    // A Cnt of 0 means the row was saved; any other value is an error code
                    // translated through __GetResourceID, with the row's QcCode and its quantity
                    // rounded by qtyScale as message arguments.
                    if ((int)hashResult["Cnt"] != 0)
                    {
                        string resourceID = __GetResourceID(DataConvertor.ToString(hashResult["Cnt"]));
                        resultInfo = CResource.CreateResource(resourceID, new object[] { drCurr.QcCode, DataConvertor.Round(drCurr.Qty, qtyScale) });
                        return false;
                    }
                    try
                    {
                        // Each saved row is written back to its inspection row with the same
                        // quantity; a false result and an exception give different messages (the
                        // latter carries the exception text), and both stop the whole group.
                        bool writeResult = boQC.WriteBackQcReject(drCurr.QcId, drCurr.QcDId, drCurr.Qty, new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 });
                        if (!writeResult)
                        {
                            resultInfo = CResource.CreateResource("U8.MOM.1013147", new object[] { drCurr.QcCode });
                            return false;
                        }

                    }
                    catch (Exception ex)
                    {
                        resultInfo = CResource.CreateResource("U8.MOM.1013148", new object[] { drCurr.QcCode, ex.Message });
                        return false;
                    }
                }
                scope.Complete();
            }
            return true;
        }

        /// <summary>
        /// 保存质量检测不合格品生产订单数据
        /// </summary>
        /// <param name="param">
        /// args["QcDataSet"]为MOQcRejectGenDataDs
        /// args["HandDocNoPrefix"]为string
        /// args["ByHandDocNo"]为bool ，手工编号时为true，否则为false
        /// </param>
        /// <returns>返回批处理结果</returns>
        public IServiceReturn SaveGenData(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // The scale is read once and used only to round quantities shown in result messages.
            int qtyScale = BASExecutor.BFScale_GetScale(this);

            // Holds each QcId once, and only from groups that saved successfully; rows of failed
            // groups add nothing.
            List<int> qcIds = new List<int>();
            Hashtable hashCreateDate = new Hashtable();
            // The login's operation date is passed to voucher numbering as the bill date, while
            // the saved rows themselves get DateTime.Today as CreateDate.
            hashCreateDate.Add("CreateDate", UserContextGetter.U8LoginInfo.OperDate);
            BOQcRejectGenProcess boQC = new BOQcRejectGenProcess();
            UserContextHelper.TransUserContext(this, boQC);

            VoucherHelper vhOut = null;
            Hashtable hashVoucherIDFormula = null;

            //取出生产订单单据系列id
            MOQcRejectGenDataDs ds = param["QcDataSet"] as MOQcRejectGenDataDs;
            string sHandDoNoPrefix = param["HandDocNoPrefix"] as string;
            // ByHandDocNo must be a boxed bool; with manual numbering vhOut and
            // hashVoucherIDFormula stay null and are never used.
            bool isSByHandDocNo = (bool)param["ByHandDocNo"];
            if (!isSByHandDocNo)
            {
                vhOut = new VoucherHelper();
                UserContextHelper.TransUserContext(this, vhOut);
                //在循环之外获取生产订单序列的预设格式，然后在使用
                hashVoucherIDFormula = vhOut.GetVoucherIDFormula("MO21");
            }
            // Successes and errors are keyed by the group counter moRow, which is 1 for the first
            // group.
            BatchProcessResult result = new BatchProcessResult(CResource.CreateResource("U8.MOM.1013146"));
            // As long as no row carries this code, the first row opens a group; rows is still null
            // then, so nothing is saved at that point.
            string moCode = "!@#$%^&*";
            string moCodeStauts = string.Empty;
            int moRow = 0, dId = 0;
            List<MOQcRejectGenDataDs.MOQcRejectGenDataRow> rows = null;
            // Sorting by MoCode then SortSeq makes rows of one order adjacent and ordered; because
            // the view lists original row versions, the MoCode and SortSeq edits made inside the
            // loop do not reorder it.
            DataView dv = new DataView(ds.MOQcRejectGenData, null, "MoCode ASC , SortSeq ASC", DataViewRowState.OriginalRows);
            foreach (DataRowView drv in dv)
            {
                MOQcRejectGenDataDs.MOQcRejectGenDataRow drCurr = (drv.Row as MOQcRejectGenDataDs.MOQcRejectGenDataRow);
                if (drCurr.MoCode != moCode) //遇到新的生产订单
                {
                    // The previous group is saved here, before moRow and moCodeStauts move on, so
                    // its messages carry that group's own number and code.
                    if (rows != null && rows.Count > 0)
                    {
                        int rowId;
                        CResource resultInfo;
                        if (__SaveMOrder(rows, boQC, out rowId, out resultInfo, qtyScale))
                        {
                            foreach (MOQcRejectGenDataDs.MOQcRejectGenDataRow row in rows)
                            {
                                if (!qcIds.Contains(row.QcId))
                                    qcIds.Add(row.QcId);

                                result.SuccessResult.Add(moRow, CResource.CreateResource("U8.MOM.1013158", row.QcCode, DataConvertor.Round(row.Qty, qtyScale), moCodeStauts));
                            }
                        }
                        else
                            result.ErrorResult.Add(moRow, resultInfo);
                    }

                    // Example: sorted codes A, A, B give group 1 with the two A rows (SortSeq 1
                    // and 2) and group 2 with the B row (SortSeq 1), each under its newly assigned
                    // code.
                    rows = new List<MOQcRejectGenDataDs.MOQcRejectGenDataRow>();
                    moCode = drCurr.MoCode;
                    dId = 0;
                    moRow++;
                    if (isSByHandDocNo)
                        moCodeStauts = sHandDoNoPrefix;
                    else
                        moCodeStauts = vhOut.GetVoucherIDUsingBillField("MO21", (string)hashVoucherIDFormula["Formula"], hashCreateDate, true);
                }

                // The row's MoCode is replaced by the assigned code only after the group check
                // above, and SortSeq is renumbered from 1 within each group.
                drCurr.MoCode = moCodeStauts;
                drCurr.SortSeq = ++dId;
                rows.Add(drCurr);
            }
/*最后一组生产订单保存*/
            if (rows != null && rows.Count > 0)
            {
                int rowId;
                CResource resultInfo;
                // This block is needed because the loop saves a group only when the next one
                // starts, so the last group is still pending; it is handled the same way.
                if (__SaveMOrder(rows, boQC, out rowId, out resultInfo, qtyScale))
                {
                    foreach (MOQcRejectGenDataDs.MOQcRejectGenDataRow row in rows)
                    {
                        if (!qcIds.Contains(row.QcId))
                            qcIds.Add(row.QcId);

                        result.SuccessResult.Add(moRow, CResource.CreateResource("U8.MOM.1013158", row.QcCode, DataConvertor.Round(row.Qty, qtyScale), moCodeStauts));
                    }
                }
                else
                    result.ErrorResult.Add(moRow, resultInfo);
            }

            // A single call after all groups, outside every group's transaction scope, and only
            // when at least one group was saved.
            if (qcIds.Count > 0)
                boQC.WriteBackQcRejectUfts(qcIds.ToArray());

            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = result;
            return base._WrapObject(param, sr);
        }

    }
}
