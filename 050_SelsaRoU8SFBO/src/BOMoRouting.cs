/*
 * Loads, navigates, queries and saves production-order routings. Nearly every public method
 * creates a new DACMoRouting, passes this object's user context to it and forwards one call. The
 * First/Last/Prev/Next loaders turn the DAC's id lookup into a full dataset through LoadById. Save
 * validates non-deleted routings through the MoRouting entity before writing, and after a delete
 * it calls the entity remover with the deleted id. ReRoutingPlan loads a routing through the SF
 * dispatcher, checks access and order status, and sends the order's schedule data to the MOM
 * refresh call.
 */
using System;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System.Collections;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.SF.BO
{

    public class BOMoRouting : BusinessObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BOMoRouting()
        {
        }

        #region Load方法

        public MoRoutingDs LoadById(int Id)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            MoRoutingDs ds = new MoRoutingDs();
            int iRowCount = dac.RetrieveById(ds, Id);

            // The navigation loaders below rely on this: when their lookup yields an id with no
            // row, the caller gets UFNoDataException.
            if (iRowCount < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }

        public MoRoutingDs LoadFirst(EnumMoOrder type)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            // The true flag is forwarded to the DAC unchanged, and the id it returns goes through
            // LoadById.
            int Id = dac.GetFirstId(type, true);
            return LoadById(Id);
        }

        public MoRoutingDs LoadLast(EnumMoOrder type)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            int Id = dac.GetLastId(type, true);
            return LoadById(Id);
        }

        public MoRoutingDs LoadPrev(int Id, EnumMoOrder type, string mocode, int moseq)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            int nId = dac.GetPrevId(Id, type, mocode, moseq,true);
            return LoadById(nId);
        }

        public MoRoutingDs LoadNext(int Id, EnumMoOrder type, string mocode, int moseq)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            int nId = dac.GetNextId(Id, type, mocode, moseq, true);
            return LoadById(nId);
        }

        #endregion

        #region 保存
        public MoRoutingDs Save(MoRoutingDs ds)
        {
            try
            {
                int iIdWhenDelete = 0;
                // The first Morouting row's state is captured before dac.Save, so the delete
                // handling after the save acts on the state as submitted. An empty Morouting table
                // makes this index throw.
                DataRowState drsChange = ds.Morouting[0].RowState;
                MoRouting moroutingEntity;

                /* 查找业务实体，对业务实体进行验证 */
                if (drsChange != DataRowState.Deleted)
                {
                    // Only a routing not marked deleted is wrapped and checked for coherence; a
                    // deleted one skips validation.
                    moroutingEntity = new MoRouting(ds);
                    UserContextHelper.TransUserContext(this, moroutingEntity);
                    moroutingEntity.CheckCoherence();
                }

                else
                {
                    // A deleted row's current values cannot be read, so the id comes from the
                    // Original version and is kept for the remover call after the save.
                    iIdWhenDelete = (int)ds.Morouting[0]["MoRoutingId", DataRowVersion.Original];
                }

                /* 保存经过验证的业务实体 */
                DACMoRouting dac = new DACMoRouting();
                UserContextHelper.TransUserContext(this, dac);
                dac.Save(ds);

                // The remover runs only after dac.Save returned; if the save throws, no remover
                // call is made.
                if (drsChange == DataRowState.Deleted)
                {
                    /*清除删除业务对象后需要清除的引用引用对象*/
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.MoRouting, iIdWhenDelete, this);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, including after the remover call.
                BASReferenceObject.ClearAll();
            }
            return ds;
        }
        #endregion

        #region Get & Is 方法

        public int GetDIdByOpSeq(int MoDId, string OpSeq)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            int MoRoutingDId = dac.GetDIdByOpSeq(MoDId, OpSeq);

            return MoRoutingDId;
        }

        public int[] GetIdByMoDId(int MoDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetIdByMoDId(MoDId);
        }

        public int GetShiftId(int MoRoutingDId, int WorkShiftId)
        {

            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            int shiftId = dac.GetShiftId(MoRoutingDId, WorkShiftId);

            return shiftId;

        }

        public bool IsDIdExist(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);


            return dac.IsDIdExist(MoRoutingDId);
        }

        public bool IsIdExist(int MoRoutingId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);


            return dac.IsIdExist(MoRoutingId);
        }

        public bool IsQcByDId(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);
            return dac.IsQcByDId(MoRoutingDId);
        }


        public int GetOpTransTypeByDId(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);


            return dac.GetOpTransTypeByDId(MoRoutingDId);
        }

        public string GetNextReportOpSeqByDId(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetNextReportOpSeqByDId(MoRoutingDId);
        }

        public bool IsWsByDId(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);
            return dac.IsWsByDId(MoRoutingDId);
        }

        /// <summary>
        /// 判断生产工序是否存在(指定用户有权处理的生产订单）
        /// </summary>
        /// <param name="MoRoutingDId"></param>
        /// <returns></returns>
        public bool IsMoRoutingExistsByAuth(int MoRoutingDId)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            return dac.IsMoRoutingExistsByAuth(MoRoutingDId);
        }

        public DataSet GetOpTransFormDataByMoDId(int id)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetOpTransFormDataByMoDId(id);
        }


        public DataSet GetOpTransFormDataByMoRoutingDId(int id)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetOpTransFormDataByMoRoutingDId(id);
        }

        public DataSet GetWorkHrNoteDataByMoDId(int id)
        {
            DACMoRouting dac = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetWorkHrNoteDataByMoDId(id);
        }

        /// <summary>
        /// Returns a Hashtable with MoId and MoCode. Both are 0 and an empty string when the
        /// routing cannot be loaded or no order data comes back. For example, an id of 0 makes
        /// __CreateMoRoutingEntity return null, so the result is MoId=0, MoCode="" without any
        /// access or status check.
        /// </summary>
        public Hashtable ReRoutingPlan(int MoRoutingId)
        {
            MoRouting moRouting = this.__CreateMoRoutingEntity(MoRoutingId);
            Hashtable result = new Hashtable();

            if (moRouting == null)
            {
                result["MoId"] = 0;
                result["MoCode"] = "";
                return result;
            }
            // The access check runs only after the entity loaded. A failed check throws instead of
            // returning the empty result.
            if (!IsMoRoutingExistsByAuth(MoRoutingId))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));//生产工序不存在或无权处理
            }

            // moId holds the routing's MoDId, which is the key the status lookup,
            // GetOrderDataByMoDId and the MoDId entry below all take.
            int moId = moRouting.MoDId;

            //已完工的订单，不再处理
            if (MOMExecutor.BFMom_GetStatusByMoDId(moId, this) == 4)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014137"));//根据订单的进度，该生产订单已经完工了不需要重复操作了。
            }

            DACSfcProcess sfcProcess = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, sfcProcess);
            DataSet dsData = sfcProcess.GetOrderDataByMoDId(moId);

            // Only a null dataset is handled here; the reads below index Tables[0].Rows[0]
            // directly.
            if (dsData == null)
            {
                result["MoId"] = 0;
                result["MoCode"] = "";
                return result;
            }
                

            // Values are copied from the first order row as they are, with IsSfc fixed to true,
            // and passed to the MOM refresh.
            Hashtable ht = new Hashtable();
            ht.Add("MoDId", moId);
            ht.Add("IsSfc", true);
            ht.Add("Qty", dsData.Tables[0].Rows[0]["Qty"]);
            ht.Add("StartDate", dsData.Tables[0].Rows[0]["StartDate"]);
            ht.Add("DueDate", dsData.Tables[0].Rows[0]["DueDate"]);
            ht.Add("OpScheduleType", dsData.Tables[0].Rows[0]["OpScheduleType"]);
            ht.Add("LeadTime", dsData.Tables[0].Rows[0]["LeadTime"]);
            ht.Add("Days", dsData.Tables[0].Rows[0]["Days"]);
            ht.Add("PartProLineDId", dsData.Tables[0].Rows[0]["PartProLineDId"]);
            ht.Add("Type", dsData.Tables[0].Rows[0]["Type"]);

            MOMExecutor.BFMomProcess_RefreshSfcData(ht, this);
            // After the refresh, MoId comes from the entity and MoCode from the order row read
            // before the refresh.
            result["MoId"] = moRouting.MoId;
            result["MoCode"] = dsData.Tables[0].Rows[0]["MoCode"];
            return result;
        }

        #endregion

        #region 保存方法
        private MoRouting __CreateMoRoutingEntity(int aMoRoutingID)
        {
            //发现有些时候ID确实是为0，果断返回null。
            try
            {
                // Loads through the SF dispatcher's LoadById route keyed by MoRoutingID rather
                // than the local DAC; a non-null dataset is wrapped in a new MoRouting entity.
                MoRoutingDs ds = SFExecutor.BFMoRouting_LoadData("LoadById", aMoRoutingID
                        , EnumMoOrder.MoRoutingID, this);

                if (ds != null)
                    return new MoRouting(ds);
            }
            catch (UFNoDataException)
            {
                // UFNoDataException, which LoadById throws for a missing id, becomes null; other
                // exceptions propagate.
                return null;
            }
            return null;
        }

        private void __SaveMoRoutingEntity(MoRouting moroutingEntity)
        {
            // The as cast yields null if the entity's DataObject is not a MoRoutingDs; the result
            // goes to the SF process save dispatcher with fixed arguments.
            MoRoutingDs ds = moroutingEntity.DataObject as MoRoutingDs;
            SFExecutor.BFSfcProcess_MoRoutingSave(ds, false, 1, 1, this);
        }

        #endregion
    }
}
