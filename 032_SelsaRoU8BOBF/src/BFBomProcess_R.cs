/*
 * Loads a CommonBomDs by BOM id and saves edits to its CommonBoms rows, under
 * EnterpriseServiceOption.RequiresNew. Saving runs in three stages. First, for each added or
 * deleted row, BASExecutor.BFBasProcess_UpdBomPart is called on the parent and sharing part. Next,
 * coherence is checked and the dataset is saved through BOCommonBom. Finally, every added, deleted
 * and modified row is replayed onto BOBomProcess from a copy taken before the save. Both business
 * objects get the caller's user context before use.
 */
namespace SelsaRo.U8.BO.BF
{
    using System;
    using System.Data;

    using SelsaRo.U8.BO.BO;
    using SelsaRo.U8.BO.BE;

    using SelsaRo.U8.WELNOREN.BF;
    using SelsaRo.U8.WELNOREN.DAC;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    using SelsaRo.U8.Framework;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.DBConnection;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ServiceMarkable;

    [ServiceVisible(true)
    ,EnterpriseService(EnterpriseServiceOption.RequiresNew)
    ]
    public class BFBomProcess_R : BFObject
    {
        public IServiceReturn LoadCommonBom(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            IServiceReturn result = new ServiceReturn();

            BOCommonBom commonBomBO = new BOCommonBom();
            UserContextHelper.TransUserContext(this, commonBomBO);

            int bomId = (int)param["BomId"];
            CommonBomDs ds = commonBomBO.LoadById(bomId);

            result.Datas.DataObject = ds;
            return _WrapObject(param, result);
        }

        public IServiceReturn SaveCommonBom(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            CommonBomDs DataObject = (CommonBomDs)param.DataObject;
            // The copy is taken before any step touches the dataset. The second loop therefore
            // still sees each row's pre-save RowState and original values, whatever Save does to
            // DataObject.
            CommonBomDs DataObjectCopy = (CommonBomDs)DataObject.Copy();

            
            BOCommonBom commonBomBO = new BOCommonBom();
            UserContextHelper.TransUserContext(this, commonBomBO);

            BOBomProcess bomBO = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bomBO);
            

            CommonBomEntity commonBomEntity = new CommonBomEntity(DataObject);
            int bomId;
            int sharingPartId;
            int parentId;
            foreach (CommonBomDs.CommonBomsRow row in DataObject.CommonBoms.Rows)
            {
                // Deleted rows expose only their Original version, and reading row.BomId on them
                // would throw, so the keys come from DataRowVersion.Original.
                if (row.RowState == DataRowState.Deleted)
                {
                    bomId    = (int)row["BomId", DataRowVersion.Original];                    
                    sharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    parentId = (int)row["ParentId", DataRowVersion.Original];
                    BASExecutor.BFBasProcess_UpdBomPart(parentId, this);
                    BASExecutor.BFBasProcess_UpdBomPart(sharingPartId, this);
                }
                // Modified rows are not passed to BFBasProcess_UpdBomPart here; only added and
                // deleted ones are.
                if (row.RowState == DataRowState.Added)
                {
                    bomId    = row.BomId;
                    sharingPartId = row.SharingPartId;
                    parentId = row.ParentId;
                    BASExecutor.BFBasProcess_UpdBomPart(parentId, this);
                    BASExecutor.BFBasProcess_UpdBomPart(sharingPartId, this);
                }
            }

            
            // If this throws, Save and the replay below are skipped, but the
            // BFBasProcess_UpdBomPart calls above have already run.
            commonBomEntity.CheckCoherence();

            DataObject = commonBomBO.Save(DataObject);


            foreach (CommonBomDs.CommonBomsRow row in DataObjectCopy.CommonBoms.Rows)
            {
                // For a deleted row, the link is removed first and then the ancestor relations for
                // its parent are removed.
                if (row.RowState == DataRowState.Deleted)
                {
                    bomId    = (int)row["BomId", DataRowVersion.Original];                                        
                    sharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    parentId = (int)row["ParentId", DataRowVersion.Original];
                    bomBO.DeleteCommonBom(parentId, sharingPartId, bomId);
                    bomBO.DelAncestorRelationByCommonBom(parentId);
                }
                if (row.RowState == DataRowState.Added)
                {
                    bomId    = row.BomId;
                    sharingPartId = row.SharingPartId;
                    parentId = row.ParentId;
                    bomBO.AddCommonBom(parentId, sharingPartId, bomId);
                }
                // A modified row is replayed as a removal under its original BomId, SharingPartId
                // and ParentId, followed by an add under the current values. For example, a row
                // moved from parent 10 to parent 12 drops the link with parent 10 and adds one
                // with parent 12.
                if (row.RowState == DataRowState.Modified)
                {
                    bomId = (int)row["BomId", DataRowVersion.Original];
                    sharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    parentId = (int)row["ParentId", DataRowVersion.Original];
                    bomBO.DeleteCommonBom(parentId, sharingPartId, bomId);

                    bomId    = row.BomId;
                    sharingPartId = row.SharingPartId;
                    parentId = row.ParentId;
                    bomBO.AddCommonBom(parentId, sharingPartId, bomId);
                }
            }
            IServiceReturn result = new ServiceReturn();
            // The returned dataset is the one Save handed back, not the pre-save copy.
            result.Datas.DataObject = DataObject;

            CommonBomDs.SharingBomRow headRow = DataObjectCopy.SharingBom[0];            

            return _WrapObject(param, result);
        }

    }
}
