/*
 * Refreshes order detail lines through a data provider and reports the outcome. RefreshSfcData
 * works through every detail row and RefreshSfcDataByRow handles one row; both first clear the
 * success, failure and skipped lists. Each row goes to one list by its IsSfc flag and the refresh
 * result. Afterwards a variation record may be saved, and __GetError turns the lists into messages
 * that are pushed back to the provider. The provider is also cast to OrderUIPBase for the executor
 * calls.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.UIP
{
    public class RefreshSfcDataByOrder
    {
        /// <summary>
        /// Supplies the rows, edit mode and current order; the code also reads it as OrderUIPBase
        /// for CurrentId, CurrentMoCode and the executor calls.
        /// </summary>
        private IRefreshSfcDataProvider __aDataP;

        /// <summary>
        /// Row indexes refreshed with result flag 1.
        /// </summary>
        private ArrayList __succId = new ArrayList();

        /// <summary>
        /// Row indexes whose refresh returned another flag or raised UFBusinessException.
        /// </summary>
        private ArrayList __lostId = new ArrayList();

        /// <summary>
        /// Row indexes skipped because their detail is not marked IsSfc.
        /// </summary>
        private ArrayList __noId = new ArrayList();
        /// <summary>
        /// key:rowindex,valuje:Error-cResource
        /// </summary>
        private Hashtable __lostCnt = new Hashtable();

        internal RefreshSfcDataByOrder(IRefreshSfcDataProvider aDataP)
        {
            __aDataP = aDataP;
        }

        internal void RefreshSfcData()
        {
            // The lists are cleared first so the counts in the summary cover only this run.
            int details = __aDataP.DetailCount;
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __noId.Clear();
            for (int c = 0; c < details; c++)
            {
                __RefreshSfcDataProcess(c);
            }

            // One variation record is saved per run, and only when the date-update parameter is
            // on, at least one log option is on and at least one row succeeded.
            if (MParameters.Instance.UpdMoDateFlag)
            {
                if (MParameters.Instance.Options.MoLogNAStatus ||
                    MParameters.Instance.Options.MoLogFMStatus ||
                    MParameters.Instance.Options.MoLogOPStatus)
                {
                    if (__succId.Count > 0)
                        MOMExecutor.BFMomProcess_SaveVariation((__aDataP as OrderUIPBase).CurrentId,
                            (__aDataP as OrderUIPBase).CurrentMoCode, EnumVariationStatus.Unfinish, EnumVariationMode.Modify,1,1, (__aDataP as OrderUIPBase));
                }

            }

            object[] rtMsg = __GetError();
            __aDataP.PushMessInfos(rtMsg, new CResource[0]);
        }

        private void __RefreshSfcDataProcess(int row)
        {
            // Raised before the try, so it is not caught here: in RefreshSfcData the first row
            // ends the whole run and no messages are pushed.
            if (__aDataP.CurrentEditMode == EnumBillEditingMode.DataInserting ||
              __aDataP.CurrentEditMode == EnumBillEditingMode.DataModifying)
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013115"));
            try
            {
                // Non-IsSfc rows are skipped; for the others a flag of 1 counts as success and any
                // other value as a failure without a message.
                if (__aDataP.CurrentOrder.OrderDetails.GetItem(row).IsSfc)
                {
                    Hashtable ht = __aDataP.GetRowData(row);
                    int flag = MOMExecutor.BFMomProcess_RefreshSfcData(ht, (__aDataP as OrderUIPBase));
                    if (flag == 1)
                        __succId.Add(row);
                    else
                    {
                        __lostId.Add(row);
                    }
                }
                else
                    __noId.Add(row);
            }
            catch (UFBusinessException be)
            {
                // The business message is stored under the row index; clearing the table at the
                // start of each run keeps row keys unique.
                __lostId.Add(row);
                __lostCnt.Add(row, be.MessageResource);
            }
        }

        internal void RefreshSfcDataByRow(int row)
        {
            __succId.Clear();
            __lostId.Clear();
            __lostCnt.Clear();
            __noId.Clear();
            __RefreshSfcDataProcess(row);
            if (MParameters.Instance.UpdMoDateFlag)
            {
                if (MParameters.Instance.Options.MoLogNAStatus ||
                    MParameters.Instance.Options.MoLogFMStatus ||
                    MParameters.Instance.Options.MoLogOPStatus)
                {
                    if (__succId.Count > 0)
                        MOMExecutor.BFMomProcess_SaveVariation((__aDataP as OrderUIPBase).CurrentId,
                            (__aDataP as OrderUIPBase).CurrentMoCode, EnumVariationStatus.Unfinish, EnumVariationMode.Modify,1,1, (__aDataP as OrderUIPBase));
                }

            }
            
            object[] rtMsg = __GetError();
            __aDataP.PushMessInfos(rtMsg, new CResource[0]);
        }

        private object[] __GetError()
        {
            ArrayList rtMsg = new ArrayList();
            CResource msg;
            // Message order is a three-count summary, then success lines, then failure lines each
            // followed by their stored message, then skipped lines, with "\r\n" after each
            // non-empty group except the skipped one. For example 2 succeeded, 1 failed and 0
            // skipped gives summary, break, two lines, break, one line with its message, break.
            if (__succId.Count > 0 || __lostId.Count > 0 || __noId.Count > 0)
            {
                msg = CResource.CreateResource("U8.MOM.1013101",
                      __succId.Count,
                      __lostId.Count,
                      __noId.Count);
                rtMsg.Add(msg);
                rtMsg.Add("\r\n");
            }
           
            foreach (int i in __succId)
            {
                msg = CResource.CreateResource("U8.MOM.1013102",
                    __aDataP.CurrentOrder.MoCode,
                    __aDataP.CurrentOrder.OrderDetails.GetItem(i).SortSeq);
                rtMsg.Add(msg);
            }
            if (__succId.Count > 0)
                rtMsg.Add("\r\n");
             
            foreach (int i in __lostId)
            {
                msg = CResource.CreateResource("U8.MOM.1013103",
                    __aDataP.CurrentOrder.MoCode,
                    __aDataP.CurrentOrder.OrderDetails.GetItem(i).SortSeq);
                rtMsg.Add(msg);
                // Looks up the message stored for a row that failed through an exception and adds
                // it right after that row's failure line.
                msg = (CResource)__lostCnt[i];
                rtMsg.Add(msg);
            }
            if (__lostId.Count > 0)
                rtMsg.Add("\r\n");

            foreach (int i in __noId)
            {
                msg = CResource.CreateResource("U8.MOM.1013104",
                    __aDataP.CurrentOrder.MoCode,
                    __aDataP.CurrentOrder.OrderDetails.GetItem(i).SortSeq);
                rtMsg.Add(msg);
            }

            return rtMsg.ToArray();
        }
    }
}
