/*
 * Saves one standard BOM from a StandardBomDs and keeps related records in step around that save.
 * Save reads the row state of the first StandardBom row to choose between delete, add and modify.
 * It collects the status, BomId, ParentId and effective dates it needs, runs checks and side
 * updates, calls BOStandardBom.Save, then runs more side updates. One BOBomProcess instance serves
 * every step before and after the save. For an added BOM, the id comes from the dataset that Save
 * returns, and the variation record and item codes are written last.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

using SelsaRo.U8.BO.BO;

namespace SelsaRo.U8.BO.BF
{
    [EnterpriseService(EnterpriseServiceOption.NoTransaction)]
    [ServiceVisible(true)]
    public class BFStandardBom_R : BFObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            StandardBomDs u = (StandardBomDs)param.DataObject;
            // Only row 0 of StandardBom and of BomParent is read, so the dataset is expected to
            // carry one BOM; an empty table makes this index throw.
            DataRowState State = u.StandardBom[0].RowState;
            EnumBomState status;
            EnumVariationStatus variationStatus;
            int BomId;
            int ParentId;
            DateTime VersionEffDateOrignalValue = DateTime.MinValue;
            DateTime VersionEffDate = DateTime.MinValue;
            switch (State)
            {
                // A deleted DataRow throws if its current values are read, so every field here
                // comes from DataRowVersion.Original, and VersionEffDate stays MinValue.
                case DataRowState.Deleted:
                    status = (EnumBomState)(byte)u.StandardBom[0][u.StandardBom.StatusColumn, DataRowVersion.Original];
                    BomId = (int)u.StandardBom[0][u.StandardBom.BomIdColumn, DataRowVersion.Original];
                    ParentId = (int)u.BomParent[0][u.BomParent.ParentIdColumn, DataRowVersion.Original];
                    VersionEffDateOrignalValue = (DateTime)u.StandardBom[0][u.StandardBom.VersionEffDateColumn, DataRowVersion.Original];
                    variationStatus = EnumVariationStatus.EnumVariationStatusDelete;
                    break;
                // An added row has no Original version, so only current values are read and
                // VersionEffDateOrignalValue stays MinValue.
                case DataRowState.Added:
                    status = (EnumBomState)u.StandardBom[0].Status;
                    BomId = u.StandardBom[0].BomId;
                    ParentId = u.BomParent[0].ParentId;
                    VersionEffDate = u.StandardBom[0].VersionEffDate;
                    variationStatus = EnumVariationStatus.EnumVariationStatusAdd;
                    break;
                // Covers Modified and also Unchanged, reading both dates so a changed effective
                // date can be detected. An Unchanged row is recorded as a modify variation but
                // skips every step guarded by DataRowState.Modified.
                default:
                    status = (EnumBomState)u.StandardBom[0].Status;
                    BomId = u.StandardBom[0].BomId;
                    ParentId = u.BomParent[0].ParentId;
                    VersionEffDate = u.StandardBom[0].VersionEffDate;
                    VersionEffDateOrignalValue = (DateTime)u.StandardBom[0][u.StandardBom.VersionEffDateColumn, DataRowVersion.Original];
                    variationStatus = EnumVariationStatus.EnumVariationStatusModify;
                    break;
            }

            // Runs for every state, before any check or delete, with the ParentId read above.
            BASExecutor.BFBasProcess_UpdBomPart(ParentId, this);


            BOBomProcess esProcess = new BOBomProcess();
            UserContextHelper.TransUserContext(this, esProcess);

            if (State == DataRowState.Deleted)
            {
                int BomCount = BOMExecutor.BFBom_GetBomCountByPartId(ParentId, EnumBOMCatalogType.StandardBOM, this);

                // The two blocking checks are made only when one standard BOM is counted for the
                // part. Each throws a business exception with its own resource key before
                // DeleteSharingBom or Save runs.
                if (BomCount == 1)
                {

                    bool result = BOMExecutor.BFBom_IsExistCommandBomBySharingId(ParentId, this);

                    if (result == true)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011050"));
                    }

                    int mpBomCount = BOMExecutor.BFBom_GetBomCountByPartId(ParentId, EnumBOMCatalogType.ManufacturingBOM, this);

                    if (mpBomCount > 0)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011051"));
                    }
                }
                try
                {
                    // Any failure is thrown again as a business exception with the original as its
                    // inner exception; the affected row count is only traced.
                    int i = esProcess.DeleteSharingBom(BomId);
                    System.Diagnostics.Trace.WriteLine("DeleteSharingBom " + i + " Row Effected", "Info");
                }
                catch (Exception e)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), e);
                }

            }

            if (State == DataRowState.Modified)
            {
                // When the effective date of a FileToDelete BOM changes, the end dates are updated
                // in two halves around Save: by the original date here, then by the new date after
                // Save. Both halves use the same resource key on failure.
                if ((VersionEffDate != VersionEffDateOrignalValue) && (status == EnumBomState.FileToDelete))
                {
                    try
                    {
                        esProcess.UpdVersionEndDateByDel(ParentId, VersionEffDateOrignalValue);
                    }
                    catch (Exception e)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), e);
                    }
                }
            }

            System.Diagnostics.Trace.WriteLine("Enter BO StandardBom Save ");
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            u = o.Save(u);
            System.Diagnostics.Trace.WriteLine("Quit BO StandardBom Save ");

            // An added BOM's id is re-read from the dataset Save returned, so the sharing,
            // variation and item-code steps below use the id as it stands after the save.
            if (State == DataRowState.Added)
            {
                BomId = u.StandardBom[0].BomId;
            }

            IServiceReturn ret = new ServiceReturn();
            if (State == DataRowState.Deleted)
            {
                // A deleted BOM reports -1; every other state reports the BomId from the saved
                // dataset.
                ret.Datas.DataObject = -1;
            }
            else
            {
                ret.Datas.DataObject = u.StandardBom[0].BomId;
            }

            if (State == DataRowState.Modified)
            {
                if ((VersionEffDate != VersionEffDateOrignalValue) && (status == EnumBomState.FileToDelete))
                {
                    try
                    {
                        esProcess.UpdVersionEndDateByAdd(ParentId, VersionEffDate);
                    }
                    catch (Exception e)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), e);
                    }
                }
            }

            switch (State)
            {
                case DataRowState.Added:
                    if (status == EnumBomState.FileToDelete)
                    {
                        // Unlike the other end-date updates, this call is not wrapped, so its
                        // exception reaches the caller unchanged.
                        esProcess.UpdVersionEndDateByAdd(ParentId, VersionEffDate);
                    }
                    try
                    {
                        esProcess.AddSharingBom(BomId);
                    }
                    catch (Exception e)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), e);
                    }
                    break;
                case DataRowState.Modified:
                    // Runs for every modified row, whatever its status or dates.
                    esProcess.UpdCommonBomPScrapByBomId(BomId);
                    break;
                case DataRowState.Deleted:
                    if (status == EnumBomState.FileToDelete)
                    {
                        try
                        {
                            esProcess.UpdVersionEndDateByDel(ParentId, VersionEffDateOrignalValue);
                        }
                        catch (Exception e)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), e);
                        }
                    }
                    break;
            }

            // Runs for all states after the save, with the variation kind chosen in the first
            // switch.
            BOMExecutor.BFBomProcess_SaveVariation(status, BomId, variationStatus, EnumVariationMode.BomOnly, this);

            //如果新增成功，则添加父项用料表的物料产品，以物料档案编码维护
            if (State == DataRowState.Added)
            {
                BOBomItemCode bomItemCode = new BOBomItemCode();
                UserContextHelper.TransUserContext(this, bomItemCode);
                // The CResource from InsertItemCode is added to the result under ItemCodeWarning,
                // next to the BomId in DataObject.
                CResource ret2 = bomItemCode.InsertItemCode(BomId);
                ret.Datas.Add("ItemCodeWarning", ret2);
            }

            return _WrapObject(param, ret);
        }
    }
}
