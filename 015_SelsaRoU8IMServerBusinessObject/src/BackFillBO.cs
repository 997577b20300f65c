/*
 * Turns the edits made to a document's detail rows into BackFillEntity offsets and collects them
 * for a single submission. GenerateEntityCollection picks the calculation by objectid: IM25 uses
 * the quantity-minus-refusal path, and every other objectid uses the absolute-value path. Both
 * paths walk the detail table's DefaultView twice, first over changed current rows and then over
 * deleted rows, and append to the instance-level entitys collection. Entries accumulate across
 * GenerateEntityCollection calls on the same instance. DoBackFill passes the whole collection to
 * BackFillDAC in one call, so the generate calls must come first.
 */
using System;
using System.Data;

using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Framework.SystemInfo;



namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 过账： 把单据的修改数量等，更新到源头单据
    /// </summary>
    public class BackFillBO : IBackFillBO
    {
        LoginService login;
        /// <summary>
        /// Both calculation paths write here. It holds one entity per changed or deleted detail row
        /// until DoBackFill hands it to the DAC.
        /// </summary>
        BackFillEntityCollection entitys = new BackFillEntityCollection();
        public BackFillBO(LoginService login)
        {
            this.login = login;
            // This sets a static DACFactory login, so every DAC the factory creates afterwards uses
            // this login until another BO overwrites it; DoBackFill uses this BO's own login.
            DACFactory.login = login;
        }
        /// <summary>
        /// 全量算出各行的QtyOffset(修改数量)和NumOffset等 ，更新到内部collection，一次性提交到数据库。
        /// </summary>
        public void GenerateEntityCollection(string objectid, DataTable head, DataTable detail)
        {
            // Only the exact string IM25 takes the net-of-refusal path. Any other objectid,
            // including null, falls through to the absolute-value path.
            if (objectid == "IM25")//采购退货单单独处理
            {
                GenerateEntityCollection_Arrival(objectid, head, detail);
                return;//退货单过账直接返回
            }
            GenerateEntityCollection_UnArrivalAndReject(objectid, head, detail);
        }
        /// <summary>
        /// 过账： 把单据的修改数量等，更新到源头单据
        /// </summary>
        public void DoBackFill()
        {
            // A new DAC is built from this BO's own login on each call. The TaskID on each entity
            // was already read when that entity was generated.
            IBackFillDAC dac = new BackFillDAC(login);
            dac.DoFillBack(entitys);
        }

        /// <summary>
        /// 采购入库向上过账，计算出 BackFillEntity
        /// </summary>
        private void GenerateEntityCollection_Arrival(string objectid, DataTable head, DataTable detail)
        {
            Decimal orignalQuantity = 0;
            Decimal originalQtyOld = 0;
            Decimal orignaRefuselQuantity = 0;
            Decimal originalRefuseQtyOld = 0;
            Decimal originalNum = 0;
            Decimal originalNumOld = 0;
            Decimal originalRefuseNum = 0;
            Decimal originalRefuseNumOld = 0;

            DataView detailview = detail.DefaultView;

            //更新修改的行
            for (int i = 0; i < detailview.Count; i++)
            {
                DataRow detailrow = detailview[i].Row;
                // Detached rows are skipped. A newly added row has no Original version, so its
                // old values are taken as 0.
                if (detailrow.RowState != DataRowState.Detached)
                {
                    //现存数量
                    orignalQuantity = Convert.ToDecimal(detailrow["fquantity"] == DBNull.Value ? 0 : detailrow["fquantity"]);
                    //原有数量
                    originalQtyOld = OriginalOrZero(detailrow, "fquantity");
                    //现存退货数量
                    orignaRefuselQuantity = Convert.ToDecimal(detailrow["frefusequantity"] == DBNull.Value ? 0 : detailrow["frefusequantity"]);
                    //原有退货数量
                    originalRefuseQtyOld = OriginalOrZero(detailrow, "frefusequantity");
                    //现存件数
                    originalNum = Convert.ToDecimal(detailrow["fnum"] == DBNull.Value ? 0 : detailrow["fnum"]);
                    //原有件数
                    originalNumOld = OriginalOrZero(detailrow, "fnum");
                    //现存退货件数
                    originalRefuseNum = Convert.ToDecimal(detailrow["frefusenum"] == DBNull.Value ? 0 : detailrow["frefusenum"]);
                    //原有退货件数
                    originalRefuseNumOld = OriginalOrZero(detailrow, "frefusenum");

                    // Example: fquantity going from 10 to 12 and frefusequantity going from 2 to 3
                    // give oldNetQty 8 and currentNetQty 9. That makes fqtyoffset 1 and
                    // frefuseqtyoffset 1.
                    decimal currentNetQty = orignalQuantity - orignaRefuselQuantity;//现存-退货
                    decimal oldNetQty = originalQtyOld - originalRefuseQtyOld;//原来-退货
                    decimal currentNetNum = originalNum - originalRefuseNum;
                    decimal oldNetNum = originalNumOld - originalRefuseNumOld;


                    // A row is skipped only when net quantity, refusal quantity, net count and
                    // refusal count are all unchanged. Raising fquantity and frefusequantity by
                    // the same amount leaves the net unchanged but still adds an entity, with
                    // fqtyoffset 0 and a nonzero frefuseqtyoffset.
                    if (!(currentNetQty - oldNetQty == 0 && orignaRefuselQuantity == originalRefuseQtyOld && currentNetNum == oldNetNum && originalRefuseNum == originalRefuseNumOld))//现存变化
                    {
                        BackFillEntity backFillEntity = new BackFillEntity();

                        backFillEntity.taskid = login.Context.TaskID;
                        //本表ID
                        backFillEntity.autoid = Int32.Parse(detailrow["autoid"].ToString());
                        backFillEntity.orderautoid = Int32.Parse(detailrow["iorderautoid"].ToString());
                        backFillEntity.sourceautoid = Int32.Parse(detailrow["autoid_source"].ToString());
                        backFillEntity.objectid = objectid;
                        backFillEntity.sourceobjectid = detailrow["objectid_source"].ToString();
                        backFillEntity.sourceufts = detailrow["ufts_source"].ToString();
                        
                        backFillEntity.fqtyoffset = currentNetQty - oldNetQty;
                        backFillEntity.frefuseqtyoffset = orignaRefuselQuantity - originalRefuseQtyOld;

                        // With igrouptype 0 both count offsets are forced to 0 even if fnum or
                        // frefusenum changed. Otherwise fnumoffset is the change in net count,
                        // worked out the same way as the quantity offset.
                        if (Int32.Parse(detailrow["igrouptype"].ToString()) == 0)
                        {
                            backFillEntity.fnumoffset = 0;
                            backFillEntity.frefusenumoffset = 0;
                        }
                        else
                        {
                            backFillEntity.fnumoffset = originalNum - originalRefuseNum - (originalNumOld - originalRefuseNumOld);
                            backFillEntity.frefusenumoffset = originalRefuseNum - originalRefuseNumOld;
                        }
                        entitys.Add(backFillEntity);
                    }
                }
            }

            //已删除行
            DataView deletedView = detail.DefaultView;
            // This is the same DataView object as detailview, so the first loop must finish before
            // the filter changes. After this line the table's DefaultView stays filtered to
            // deleted rows. Deleted rows have no current version, which is why every read below
            // asks for the Original version.
            deletedView.RowStateFilter = DataViewRowState.Deleted;

            for (int i = 0; i < deletedView.Count; i++)
            {
                DataRow drv = deletedView[i].Row;
                BackFillEntity backFillEntity = new BackFillEntity();
                backFillEntity.taskid = login.Context.TaskID;
                backFillEntity.autoid = Int32.Parse(drv["autoid", DataRowVersion.Original].ToString());
                backFillEntity.orderautoid = Int32.Parse(drv["iorderautoid", DataRowVersion.Original].ToString());
                backFillEntity.sourceautoid = Int32.Parse(drv["autoid_source", DataRowVersion.Original].ToString());
                backFillEntity.objectid = objectid;
                backFillEntity.sourceobjectid = drv["objectid_source", DataRowVersion.Original].ToString();
                backFillEntity.sourceufts = drv["ufts_source", DataRowVersion.Original].ToString();

                originalQtyOld = Convert.ToDecimal(drv["fquantity", DataRowVersion.Original] == DBNull.Value ? 0 : drv["fquantity", DataRowVersion.Original]);
                originalRefuseQtyOld = Convert.ToDecimal(drv["frefusequantity", DataRowVersion.Original] == DBNull.Value ? 0 : drv["frefusequantity", DataRowVersion.Original]);

                originalNumOld = Convert.ToDecimal(drv["fnum", DataRowVersion.Original] == DBNull.Value ? 0 : drv["fnum", DataRowVersion.Original]);
                originalRefuseNumOld = Convert.ToDecimal(drv["frefusenum", DataRowVersion.Original] == DBNull.Value ? 0 : drv["frefusenum", DataRowVersion.Original]);

                // A deleted row gives back its whole old net quantity and refusal. For example, an
                // old fquantity of 10 with frefusequantity 2 yields fqtyoffset -8 and
                // frefuseqtyoffset -2.
                decimal qtyoffset = originalQtyOld - originalRefuseQtyOld;
                decimal numoffset = originalNumOld - originalRefuseNumOld;

                backFillEntity.fqtyoffset = -qtyoffset;//删除剩余的
                backFillEntity.frefuseqtyoffset =-originalRefuseQtyOld;//退货量修改为0。

                if (Int32.Parse(drv["igrouptype", DataRowVersion.Original].ToString()) == 0)
                {
                    backFillEntity.fnumoffset = 0;
                }
                else
                {
                    backFillEntity.fnumoffset = -numoffset;//剩余减退货量为0-
                    backFillEntity.frefusenumoffset = -originalRefuseNumOld;
                }
                entitys.Add(backFillEntity);
            }
        }


        /// <summary>
        /// Returns the column's Original value as a decimal. It returns 0 when the row has no
        /// Original version, as for a row added since the last AcceptChanges, or when the value is
        /// DBNull. Example: an added row with fquantity 5 gets an old value of 0, so all 5 becomes
        /// its offset.
        /// </summary>
        private static decimal OriginalOrZero(DataRow row, string column)
        {
            if (!row.HasVersion(DataRowVersion.Original) || row[column, DataRowVersion.Original] == DBNull.Value)
                return 0;
            return Convert.ToDecimal(row[column, DataRowVersion.Original]);
        }

        /// <summary>
        /// Uses the same two-pass scheme as the IM25 path, but without refusal columns, and takes
        /// every quantity and count as an absolute value so that sign is ignored. For example,
        /// fquantity changing from -5 to -8 gives an offset of 3, while a change from -5 to 5
        /// counts as unchanged and is skipped.
        /// </summary>
        private void GenerateEntityCollection_UnArrivalAndReject(string objectid, DataTable head, DataTable detail)
        {
            Decimal orignalQuantity = 0;
            Decimal originalQtyOld = 0;
            Decimal originalNum = 0;
            Decimal originalNumOld = 0;

            DataView detailview = detail.DefaultView;

            //更新修改的行
            for (int i = 0; i < detailview.Count; i++)
            {
                DataRow detailrow = detailview[i].Row;
                if (detailrow.RowState != DataRowState.Detached)
                {
                    // 退料的事件处理 ，需要 乘上-1
                    orignalQuantity = Math.Abs( Convert.ToDecimal(detailrow["fquantity"] == DBNull.Value ? 0 : detailrow["fquantity"]));

                    originalQtyOld = Math.Abs(OriginalOrZero(detailrow, "fquantity"));
                    
                    originalNum = Math.Abs(Convert.ToDecimal(detailrow["fnum"] == DBNull.Value ? 0 : detailrow["fnum"]));
                    originalNumOld = Math.Abs(OriginalOrZero(detailrow, "fnum"));
                    // A row produces an entity when either the absolute quantity or the absolute
                    // count differs from its Original value.
                    if (!(orignalQuantity - originalQtyOld == 0 && originalNum == originalNumOld))//现存变化
                    {
                        BackFillEntity backFillEntity = new BackFillEntity();

                        backFillEntity.taskid = login.Context.TaskID;
                        //本表ID
                        backFillEntity.autoid = Int32.Parse(detailrow["autoid"].ToString());
                        backFillEntity.orderautoid = Int32.Parse(detailrow["iorderautoid"].ToString());
                        backFillEntity.sourceautoid = Int32.Parse(detailrow["autoid_source"].ToString());
                        backFillEntity.objectid = objectid;
                        backFillEntity.sourceobjectid = detailrow["objectid_source"].ToString();
                        backFillEntity.sourceufts = detailrow["ufts_source"].ToString();

                        backFillEntity.fqtyoffset = orignalQuantity - originalQtyOld;

                        // With igrouptype 0 fnumoffset stays 0 even if fnum changed.
                        if (Int32.Parse(detailrow["igrouptype"].ToString()) == 0)
                        {
                            backFillEntity.fnumoffset = 0;
                        }
                        else
                        {
                            backFillEntity.fnumoffset = originalNum - originalNumOld;
                        }
                        entitys.Add(backFillEntity);
                    }
                }
            }

            //已删除行
            DataView detailDeletedView = detail.DefaultView;
            // This is the same shared DefaultView as detailview, so the filter change must come
            // after the loop above.
            detailDeletedView.RowStateFilter = DataViewRowState.Deleted;

            for (int i = 0; i < detailDeletedView.Count; i++)
            {
                DataRow drv = detailDeletedView[i].Row;
                BackFillEntity backFillEntity = new BackFillEntity();
                backFillEntity.taskid = login.Context.TaskID;
                backFillEntity.autoid = Int32.Parse(drv["autoid", DataRowVersion.Original].ToString());
                backFillEntity.orderautoid = Int32.Parse(drv["iorderautoid", DataRowVersion.Original].ToString());
                backFillEntity.sourceautoid = Int32.Parse(drv["autoid_source", DataRowVersion.Original].ToString());
                backFillEntity.objectid = objectid;
                backFillEntity.sourceobjectid = drv["objectid_source", DataRowVersion.Original].ToString();
                backFillEntity.sourceufts = drv["ufts_source", DataRowVersion.Original].ToString();


                originalQtyOld = Math.Abs(Convert.ToDecimal(drv["fquantity", DataRowVersion.Original] == DBNull.Value ? 0 : drv["fquantity", DataRowVersion.Original]));
                originalNumOld = Math.Abs(Convert.ToDecimal(drv["fnum", DataRowVersion.Original] == DBNull.Value ? 0 : drv["fnum", DataRowVersion.Original]));

                // A deleted row removes its absolute old quantity. For example, an old fquantity
                // of -6 yields fqtyoffset -6.
                backFillEntity.fqtyoffset = - originalQtyOld;

                if (Int32.Parse(drv["igrouptype", DataRowVersion.Original].ToString()) == 0)
                {
                    backFillEntity.fnumoffset = 0;
                }
                else
                {
                    backFillEntity.fnumoffset = -originalNumOld;
                }
                entitys.Add(backFillEntity);
            }
        }


    }
}
