/*
 * Runs batch BOM changes under engineering change application lines. RetrieveBomList fills a
 * BatchEcnBomDs by filter. Each Batch method picks a step of a fresh EcnBatchProcess and hands it
 * to __Execute with a result description and its definition. __Execute walks the ProcessInfo rows,
 * checks modify rights for each BOM, sets the row's line id and row version on the process, then
 * runs the step, which saves the BOM through BOEcnProcess. Outcomes are collected per BOM as
 * warnings, errors and successes.
 */
using System;
using System.Data;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BO.BF;
using SelsaRo.U8.ECN.BO;
using SelsaRo.U8.ECN.DAC;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs.ECN;

namespace SelsaRo.U8.ECN.BF
{
    /// <summary>
    /// The batch BOM change of the engineering changes (EC03003): the BOMs the released
    /// application lines change, and the batch changes of their components, made on a copy of each
    /// BOM that is saved under its application line. Each BOM's outcome is reported on its own.
    /// </summary>
    public class BFEcnBomBatch : BFEcnObject
    {
        /// <summary>
        /// A BOM counts as a success when the step returns without throwing; the step receives the
        /// BOM id and the definition passed to __Execute.
        /// </summary>
        private delegate bool BatchStep(int bomId, object define);

        public IServiceReturn RetrieveBomList(IParameterBase p)
        {
            _UnWrapObject(p);
            BatchEcnBomDs ds = new BatchEcnBomDs();
            DACEcnBatchBom dac = new DACEcnBatchBom();
            // The data access object gets this service's user context before it queries.
            UserContextHelper.TransUserContext(this, dac);
            dac.RetrieveByFilter(ds, (BatchEcnBomFilter)p["BatchBomFilter"]);
            return _Return(p, ds);
        }

        public IServiceReturn BatchComponentAdd(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            EcnBatchProcess process = __Process();
            // The add definition is built from the BatchComponentDs in AddComponentDefine, while
            // the delete and replace filters go to their steps as given.
            return __Execute(process.ComponentAdd, p, "U8.ECN.1020100", new AddComponentDefine((BatchComponentDs)p["AddComponentDefine"]));
        }

        public IServiceReturn BatchComponentDelete(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            return __Execute(__Process().ComponentDelete, p, "U8.ECN.1020102", p["ComponentDeleteFilter"]);
        }

        public IServiceReturn BatchComponentReplace(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            return __Execute(__Process().ComponentReplace, p, "U8.ECN.1020106", p["ComponentReplaceFilter"]);
        }

        public IServiceReturn BatchComponentModify(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            return __Execute(__Process().ComponentModify, p, "U8.ECN.1020104", new ModifyComponentDefine((BatchComponentDs)p["ModifyComponentDefine"]));
        }

        public IServiceReturn BatchBomDelete(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            // Deleting whole BOMs needs no definition, so null is passed.
            return __Execute(__Process().BomDelete, p, "U8.ECN.1020108", null);
        }

        public IServiceReturn BatchSubstitutes(IPersistParameterBase p)
        {
            _UnWrapObject(p);
            return __Execute(__Process().BatchSubstitutes, p, "U8.ECN.1020110", new BatchSubstitutesDefine((BatchComponentDs)p["BatchSubstitutesDefine"]));
        }

        private EcnBatchProcess __Process()
        {
            EcnBatchProcess process = new EcnBatchProcess();
            // Each request gets its own process carrying this context; ApplyDId and Ufts are set
            // on it row by row.
            process.context = context;
            return process;
        }

        /// <summary>
        /// Runs the step on the BOM of each row of "ProcessInfo" (its BomId, applydid and ufts): a
        /// BOM the caller may not change is a warning, a failure an error, the rest successes.
        /// </summary>
        private IServiceReturn __Execute(BatchStep step, IParameterBase p, string resourceId, object define)
        {
            CResource desc = CResource.CreateResource(resourceId);
            BatchProcessResult result = new BatchProcessResult(desc);
            // The step must be a method of an EcnBatchProcess instance, because its Target is the
            // process whose ApplyDId and Ufts are set below.
            EcnBatchProcess process = (EcnBatchProcess)step.Target;
            DACEcnBatchBom check = new DACEcnBatchBom();
            UserContextHelper.TransUserContext(this, check);
            // The keep-buffer flag stays on for the whole loop; the finally block switches it off
            // and clears the reference data even if the loop throws.
            SelsaRo.U8.BAS.BE.BASReferenceObject.SetKeepBufferBoxFlag(true);
            try
            {
                foreach (DataRow row in ((DataTable)p["ProcessInfo"]).Rows)
                {
                    int bomId = Convert.ToInt32(row["BomId"]);
                    try
                    {
                        // A BOM the user may not modify is recorded as a warning and skipped, so
                        // the step never runs on it.
                        if (!check.IsBomExistsByAuth(EnumAuthControlType.Modify, bomId))
                        {
                            result.WarningResult.Add(bomId, CResource.CreateResource("U8.BOM.1020019"));
                            continue;
                        }
                        process.ApplyDId = Convert.ToInt32(row["applydid"]);
                        // A null ufts column becomes a null row version.
                        process.Ufts = row.IsNull("ufts") ? null : (byte[])row["ufts"];
                        step(bomId, define);
                        result.SuccessResult.Add(bomId, desc);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one BOM is recorded with its exception, and the loop goes
                        // on to the next row.
                        result.ErrorResult.Add(bomId, ex);
                    }
                }
            }
            finally
            {
                SelsaRo.U8.BAS.BE.BASReferenceObject.SetKeepBufferBoxFlag(false);
                SelsaRo.U8.BAS.BE.BASReferenceObject.ClearAll();
            }
            return _Return(p, result);
        }

        /// <summary>The batch BOM process on changed BOMs: a copy of the BOM is changed and saved under the application line.</summary>
        private class EcnBatchProcess : BomBatchProcess
        {
            public int ApplyDId;
            public byte[] Ufts;

            protected override BomEntity __CreateBomEntity(int aBomID)
            {
                BOEcnProcess bo = new BOEcnProcess();
                bo.context = context;
                // The BOM data comes from BomCopy, has its reference data loaded and is wrapped in
                // a plain BomEntity for the step.
                StandardBomDs ds = bo.BomCopy(aBomID, 1);
                BomBEReferenceDataUtils.LoadBOMReferenceData(ds);
                return new BomEntity(ds);
            }

            protected override void __SaveBomEntity(BomEntity bomEntity)
            {
                // The structure is checked and packed before the save, which runs under the line
                // id and row version __Execute set for this row.
                bomEntity.InstanceBom.CheckStructureIntegrity();
                bomEntity.InstanceBom.Pack();
                BOEcnProcess bo = new BOEcnProcess();
                bo.context = context;
                bo.SaveEcnBom((StandardBomDs)bomEntity.InstanceBom.DataObject, ApplyDId, Ufts);
            }
        }
    }
}
