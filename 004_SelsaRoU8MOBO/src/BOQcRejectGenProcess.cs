/*
 * Prepares and saves reject-handling orders generated from quality-check data. GetQcRejectGenData
 * loads candidate rows and sorts them according to flags in the argument table. It then gives each
 * row a group code in MoCode and a sequence within that group in SortSeq, and returns the rows in
 * a new data set. SaveQcRejectMOrder saves generated rows one at a time, and the write-back
 * methods forward quality-check updates. Every method builds a fresh DACQcRejectGen carrying this
 * object's user context.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.MO.BE;

using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;

using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// 不合格品处理单生成过程
    /// </summary>
    public class BOQcRejectGenProcess : BusinessObject
    {
        public MOQcRejectGenDataDs GetQcRejectGenData(Hashtable args)
        {
            DACQcRejectGen dac = new DACQcRejectGen();
            UserContextHelper.TransUserContext(this, dac);
            MOQcRejectGenDataDs ds = new MOQcRejectGenDataDs();

            int iCount = dac.GetGenData(ds, args);
            // When there are no candidate rows the result is null, not an empty data set.
            if (iCount <= 0)
            {
                return null;

            }

            // args must hold IsSp, IsMerge and IsHandBy as bools; a missing key or a value of
            // another type fails at the unboxing cast. IsSp takes precedence over IsMerge when the
            // sort order is chosen.
            bool isSp = (bool)args["IsSp"];
            bool isMerge = (bool)args["IsMerge"];
            bool isHandBy = (bool)args["IsHandBy"];
            string sortField;
            if (isSp)
            {
                sortField = "QcCode ASC , SMDeptCode ASC , QcDId ASC ";
            }
            else if (isMerge)
            {
                sortField = "SMDeptCode ASC , QcCode ASC , QcDId ASC ";
            }
            else
            {
                sortField = "SMoCode ASC,QcCode ASC , SMDeptCode ASC , QCDId ASC";
            }
            // The loops below never write the sort fields, so the view's order stays fixed while
            // MoCode and SortSeq are being set.
            DataView dv = new DataView(ds.MOQcRejectGenData, null, sortField, DataViewRowState.OriginalRows);
            MOQcRejectGenDataDs.MOQcRejectGenDataRow row;

            if (isHandBy)
            {
                // Hand mode puts every row under the single HandCode supplied by the caller,
                // numbered 1, 2, 3 and so on in view order. HandCode must be a string in args.
                string handCode = (string)args["HandCode"];
                int iSortSeq = 0;
                foreach (DataRowView view in dv)
                {
                    row = view.Row as MOQcRejectGenDataDs.MOQcRejectGenDataRow;
                    row.MoCode = handCode;
                    row.SortSeq = ++iSortSeq;

                }

            }
            else if (isSp)
            {
                int Cnt = 0;
                foreach (DataRowView view in dv)
                {
                    row = view.Row as MOQcRejectGenDataDs.MOQcRejectGenDataRow;
                    // Each row becomes its own group: three rows give %1, %2 and %3, each with
                    // SortSeq 1.
                    row.MoCode = "%" + (++Cnt).ToString();

                    row.SortSeq = 1;

                }

            }
            else
            {
                // The initial department string only has to differ from the first row's code, so
                // that the first row opens group %1.
                string tempDeptCode = "~!@#$%^&*()_+";
                object tempMoCode = null;
                int Cnt = 0;
                int SortSeq = 0;
                // Without merging, the sort puts source order first, so rows (SO1, A), (SO1, A),
                // (SO2, A) become %1 with seq 1, %1 with seq 2, and %2 with seq 1.
                for (int i = 0; i < dv.Count; i++)
                {
                    row = dv[i].Row as MOQcRejectGenDataDs.MOQcRejectGenDataRow;
                    // Rows are sorted by department first, so a code change starts a new group:
                    // departments A, A, B give %1 seq 1, %1 seq 2, %2 seq 1.
                    // Without merging, a change of source order also starts a new group.
                    if (!object.Equals(row["SMDeptCode"], tempDeptCode)
                        || (!isMerge && !object.Equals(row["SMoCode"], tempMoCode)))
                    {
                        tempDeptCode = row.SMDeptCode;
                        tempMoCode = row["SMoCode"];
                        Cnt++;
                        SortSeq = 0;
                    }

                    row.MoCode = "%" + Cnt;
                    row.SortSeq = ++SortSeq;

                }

            }

            // AcceptChanges must come before ToTable. The view shows OriginalRows, so without it
            // the copied rows would carry the values from before MoCode and SortSeq were set.
            ds.AcceptChanges();
            MOQcRejectGenDataDs newDs = new MOQcRejectGenDataDs();
            // The new data set receives the rows in the view's sorted order, not the load order.
            newDs.MOQcRejectGenData.Merge(dv.ToTable());

            return newDs;
        }

        /// <summary>
        /// 生成不合格品处理单
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public Hashtable SaveQcRejectMOrder(Hashtable args)
        {
            DACQcRejectGen dac = new DACQcRejectGen();
            UserContextHelper.TransUserContext(this, dac);
            return dac.SaveGenData(args);
        }

        /// <summary>
        /// 生成不合格品处理单
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public Hashtable SaveQcRejectMOrder(MOQcRejectGenDataDs args)
        {
            DACQcRejectGen dac = new DACQcRejectGen();
            UserContextHelper.TransUserContext(this, dac);
            Hashtable res = null;
            // Rows are saved one at a time, and the first result whose Cnt is not 1 is returned at
            // once, so later rows are not attempted. Otherwise the last row's result is returned,
            // and an empty table gives null.
            foreach (MOQcRejectGenDataDs.MOQcRejectGenDataRow row in args.MOQcRejectGenData)
            {
                res = dac.SaveGenData(row);
                if (((int)res["Cnt"]) != 1)
                {
                    return res;
                }

            }

            return res;
        }

        /// <summary>
        /// 更新报检单中的不合格品原因的对应的不合格品处理单的号已经状态

        /// </summary>
        /// <param name="aQcId">报检单的ID</param>
        /// <param name="aQty">数量</param>
        /// <returns></returns>
        public bool WriteBackQcReject(int aQcId, int aQcDId, decimal aQty, byte[] Ufts)
        {
            DACQcRejectGen dac = new DACQcRejectGen();
            UserContextHelper.TransUserContext(this, dac);
            return dac.WriteBackQcReject(aQcId, aQcDId, aQty, Ufts);
        }

        /// <summary>
        /// 更新报检单中的不合格品原因的对应的不合格品处理单的号已经状态

        /// </summary>
        /// <param name="aQcId">报检单的ID</param>
        /// <param name="aQty">数量</param>
        /// <returns></returns>
        public bool WriteBackQcReject(int aQcId, int aQcDId, decimal aQty)
        {
            // Delegates to the four-argument overload, passing a new eight-byte array as Ufts.
            return WriteBackQcReject(aQcId, aQcDId, aQty, new byte[8]);

        }

        /// <summary>
        /// 回写报检单时间戳
        /// </summary>
        /// <param name="qcIds"></param>
        public void WriteBackQcRejectUfts(int[] qcIds)
        {
            DACQcRejectGen dac = new DACQcRejectGen();
            UserContextHelper.TransUserContext(this, dac);
            // Passes the ids straight to the DAC; nothing is checked at this level.
            dac.WriteBackQcRejectUfts(qcIds);
        }

    }
}
