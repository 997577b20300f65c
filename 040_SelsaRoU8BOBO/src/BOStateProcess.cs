/*
 * Moves a BOM through its audit, unaudit, disuse and unabate status changes, with ChangeState
 * choosing one handler. Each handler loads the BOM and its version through __LoadBomEntity, which
 * also snapshots the modifier fields into instance fields, then compares the caller's row
 * timestamp and validates the current and previous states. It then changes the status and the
 * approval or close stamps and saves through __SaveBomEntity, which writes the snapshot back
 * first. Last, it adjusts version end dates through BOBomProcess. Disuse and audit keep the state
 * they replace in OrgBomState, which unabate reads to restore it.
 */
using System;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.BO
{
    /// <summary>
    /// Returns false only when the process type matches no case or the version end-date update does
    /// not touch exactly one row; failed business rules throw UFBusinessException instead.
    /// </summary>
    public class BOStateProcess : BusinessObject
    {
        /// <summary>
        /// Modifier snapshot written on every load and read back on save; an empty string or
        /// DateTime.MinValue means the value was null. Because it lives on the instance, a second
        /// load before the first save replaces it.
        /// </summary>
        private string __modifyUser = string.Empty;
        private DateTime __modifyDate = DateTime.MinValue;
        private DateTime __modifyTime = DateTime.MinValue;

        public bool ChangeState(int aBomID, EnumStateProcessType aProcessType)
        {
            return ChangeState(aBomID, aProcessType, null);
        }

        /// <summary>
        /// aUfts is the row timestamp the caller last read. When it is null, as from the
        /// two-argument overload, no stale-data check is made; otherwise any difference from the
        /// stored timestamp fails the operation.
        /// </summary>
        public bool ChangeState(int aBomID, EnumStateProcessType aProcessType, byte[] aUfts)
        {
            switch (aProcessType)
            {
                case EnumStateProcessType.SpBOMAuditing:
                    return _Auditing(aBomID, aUfts);

                case EnumStateProcessType.SpBOMUnauditing:
                    return _Unauditing(aBomID, aUfts);

                case EnumStateProcessType.SpBOMDisuse:
                    return _Disuse(aBomID, aUfts);

                case EnumStateProcessType.SpBOMUnabate:
                    return _Unabate(aBomID, aUfts);
            }

            return false;
        }



        /// <summary>
        /// 反审核
        /// </summary>
        protected bool _Unauditing(int aBomID, byte[] aUfts)
        {
            //载入主表和版本号表
            BomEntity boBE = __LoadBomEntity(aBomID);

            //检查数据库是否被刷新过
            __CheckDBRefreshed(boBE, aUfts);

            //在反审核的时候,除了BOM状态为已审核之外的都不可以做反审核动作
            if (boBE.BomState != EnumBomState.SpBOMApproved)   //U8.BOM.1020012=该 BOM 已经被审核过!
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020012"));
            }
            __CheckBomStateEqual(boBE.BomState, EnumBomState.SpBOMInEdit);

            //修改BOM状态
            boBE.BomState = EnumBomState.SpBOMInEdit;

            //清除相应的信息（审核日期，审核时间）
            boBE.InstanceBom.SetPropertyNull("OrgBomState");
            // The approver fields and the saved previous state are cleared, so the BOM looks as it
            // did before audit; the null OrgBomState also makes a later unabate refuse with
            // 1020007.
            boBE.InstanceBom.SetPropertyNull("RelsUser");
            boBE.InstanceBom.SetPropertyNull("RelsDate");
            boBE.InstanceBom.SetPropertyNull("RelsTime");

            //保存BOM
            __SaveBomEntity(boBE);

            //U8BOM
            return __UpdVersionEndDateByDel(boBE);
        }

        /// <summary>
        /// 禁用
        /// </summary>
        protected bool _Disuse(int aBomID, byte[] aUfts)
        {
            //载入主表和版本号表
            BomEntity boBE = __LoadBomEntity(aBomID);

            //检查数据库是否被刷新过
            __CheckDBRefreshed(boBE, aUfts);

            //检查BOM状态是否可以改变
            __CheckBomStateEqual(boBE.BomState, EnumBomState.SpBOMClosed);

            //检查是否有使用本件BOM的其他BOM,并且禁用禁用的结构是自制件
            if (boBE.BomType == EnumBOMCatalogType.SpBOMStandardBom)
            {
                BOBom bom = new BOBom();
                UserContextHelper.TransUserContext(this, bom);
                // Both lookups use the BOM's parent item id, not aBomID. The two usage queries
                // below pass the same status list and differ only in their last argument, 1 or 2.
                int[] iSharingIds = bom.GetCmnBomParentIdBySharingId(boBE.Bom.ParentId); //直接共享件选项
                int[] iBomIds;                                   //件号被使用
                iBomIds = bom.GetBomIdsByPartIdStatus(boBE.Bom.ParentId, new int[] { (int)EnumBomState.SpBOMInEdit, (int)EnumBomState.SpBOMApproved, (int)default(EnumBomState) }, 1); //该件被使用
                // Example: if the parent item appears in exactly one BOM in the listed states and
                // one or more shared entries exist, disuse is refused with 1020005; with two or
                // more such BOMs this check passes.
                if (iBomIds.Length == 1 && iSharingIds.Length > 0)  // U8.BOM.1020005=该物料存在共享BOM，而且没有被其他BOM使用，不能禁用
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020005"));
                }
                int[] iSubBomIds;                                   //子BOM被使用
                iSubBomIds = bom.GetBomIdsByPartIdStatus(boBE.Bom.ParentId, new int[] { (int)EnumBomState.SpBOMInEdit, (int)EnumBomState.SpBOMApproved, (int)default(EnumBomState) }, 2);  //子 BOM 被使用
                // Uses the same single-BOM count as above, so two or more BOMs for the parent item
                // skip this check even when the second query returns ids.
                if (iBomIds.Length == 1 && iSubBomIds.Length > 0)  //U8.BOM.1020006=该自制件在替代 BOM 上被使用，不能禁用
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020006"));
                }
            }

            //修改BOM状态
            boBE.OrgBomState = boBE.BomState;
            // The previous state was copied to OrgBomState on the line before, so _Unabate can put
            // it back.
            boBE.BomState = EnumBomState.SpBOMClosed;

            //添加封存信息
            boBE.InstanceBom.CloseUser = UserContextGetter.U8LoginInfo.UserId;
            // Close date and time come from the database server through BASExecutor; the close
            // user is the logged-in U8 user.
            boBE.InstanceBom.CloseDate = BASExecutor.BFBas_GetDataBaseDate(this);
            boBE.InstanceBom.CloseTime = BASExecutor.BFBas_GetDataBaseDateTime(this);
            //保存BOM
            __SaveBomEntity(boBE);

            //U8BOM
            return __UpdVersionEndDateByDel(boBE);
        }

        /// <summary>
        /// 审核
        /// </summary>
        protected bool _Auditing(int aBomID, byte[] aUfts)
        {
            //载入主表和版本号表
            BomEntity boBE = __LoadBomEntity(aBomID);

            //检查数据库是否被刷新过
            __CheckDBRefreshed(boBE, aUfts);

            //在审核的时候,除了BOM状态为编辑中之外的都不可以做审核动作
            if (boBE.BomState != EnumBomState.SpBOMInEdit)  //U8.BOM.1020013=该 BOM 不在编辑中，不能审核
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020013"));
            }
            __CheckBomStateEqual(boBE.BomState, EnumBomState.SpBOMApproved);

            //修改BOM状态
            boBE.OrgBomState = boBE.BomState;
            boBE.BomState = EnumBomState.SpBOMApproved;

            boBE.InstanceBom.RelsUser = UserContextGetter.U8LoginInfo.UserId;
            boBE.InstanceBom.RelsDate = BASExecutor.BFBas_GetDataBaseDate(this);
            boBE.InstanceBom.RelsTime = BASExecutor.BFBas_GetDataBaseDateTime(this);
            //保存BOM
            __SaveBomEntity(boBE);

            //U8BOM
            return __UpdVersionEndDateByAdd(boBE);
        }

        /// <summary>
        /// 解封
        /// </summary>
        protected bool _Unabate(int aBomID, byte[] aUfts)
        {
            BomEntity boBE = __LoadBomEntity(aBomID);
            __CheckDBRefreshed(boBE, aUfts);

            // A null OrgBomState means no earlier disuse or audit left a previous state, for
            // example after _Unauditing cleared it.
            if (boBE.InstanceBom.IsPropertyNull("OrgBomState"))//U8.BOM.1020007=无法读取到原来的BOM状态信息
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020007"));
            }

            // Example: a closed BOM whose OrgBomState is approved passes and returns to approved.
            // A BOM that is in edit or approved, or whose saved state is itself closed, is refused
            // with 1020008.
            if (boBE.BomState == EnumBomState.SpBOMInEdit || boBE.BomState == EnumBomState.SpBOMApproved ||
                boBE.OrgBomState == EnumBomState.SpBOMClosed)//U8.BOM.1020008=BOM状态无法改变，解封失败
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020008"));
            }

            //反解替代BOM
            if (boBE.BomType == EnumBOMCatalogType.SpBOMSubstitutable)
            {
                BOBom bom = new BOBom();
                UserContextHelper.TransUserContext(this, bom);
                //直接共享件不允许反解
                int[] bomId = bom.GetBomIdsByPartIdStatus(boBE.Bom.ParentId, new int[] { (int)EnumBomState.SpBOMInEdit, (int)EnumBomState.SpBOMApproved, (int)default(EnumBomState) }, 1);
                // For a substitute BOM, at least one BOM in the listed states must use its parent
                // item (query mode 1); if none is found, 1020117 is raised.
                if (bomId.Length < 1)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020117"));
                }
            }

            //修改BOM状态
            EnumBomState tempBomState = boBE.OrgBomState;
            // The saved state becomes current and OrgBomState is cleared, so a second unabate on
            // the same BOM fails at the null check above.
            boBE.BomState = tempBomState;
            boBE.InstanceBom.SetPropertyNull("OrgBomState");

            //修改封存信息
            switch (boBE.BomState)
            {
                case EnumBomState.SpBOMClosed:
                    //设置封存人相关信息
                    boBE.InstanceBom.CloseUser = boBE.InstanceBom.CommonItem.ModifyUser;
                    boBE.InstanceBom.CloseDate = boBE.InstanceBom.CommonItem.ModifyDate;
                    boBE.InstanceBom.CloseTime = boBE.InstanceBom.CommonItem.ModifyTime;
                    break;
                case EnumBomState.SpBOMApproved:
                    //设置审核人相关信息（如果无法读到修改人则是第一次创建所以设置为创建人）
                    boBE.InstanceBom.RelsUser = boBE.CommonItem.IsPropertyNull("ModifyUser") ? boBE.CommonItem.CreateUser : boBE.CommonItem.ModifyUser;
                    boBE.InstanceBom.RelsDate = boBE.CommonItem.IsPropertyNull("ModifyUser") ? boBE.CommonItem.CreateDate : boBE.CommonItem.ModifyDate;
                    boBE.InstanceBom.RelsTime = boBE.CommonItem.IsPropertyNull("ModifyUser") ? boBE.CommonItem.CreateTime : boBE.CommonItem.ModifyTime;
                    //设置封存人为空
                    boBE.InstanceBom.SetPropertyNull("CloseUser");
                    boBE.InstanceBom.SetPropertyNull("CloseDate");
                    boBE.InstanceBom.SetPropertyNull("CloseTime");
                    break;
            }
            //保存BOM
            __SaveBomEntity(boBE);

            //U8BOM
            return __UpdVersionEndDateByAdd(boBE);
        }

        /// <summary>
        /// 载入标准BOM
        /// </summary>
        private BomEntity __LoadBomEntity(int aBomID)
        {
            // The loader is given this object's user context. A null dataset means the BOM could
            // not be loaded and is reported with the same 1020008 message that unabate uses.
            BOStandardBom standardBom = new BOStandardBom();
            UserContextHelper.TransUserContext(this, standardBom);
            StandardBomDs ds = standardBom.LoadVersionAndParentById(aBomID);
            if (ds == null)
            {    //U8.BOM.1020008=BOM状态无法改变，解封失败
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020008"));
            }
            BomEntity boBE = new BomEntity(ds);
            __BackUpModifyInfo(boBE);
            return boBE;
        }
        /// <summary>
        /// 检查BOM的状态是否可以改变
        /// </summary>
        private void __CheckBomStateEqual(EnumBomState oldState, EnumBomState newState)
        {
            if (oldState == newState) //状态相等抛出异常
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020010"));
            }
        }

        /// <summary>
        /// XD添加操作，一产品有效BOM时，只能修改添加当前日期失效的版本内容
        /// </summary>
        private bool __UpdVersionEndDateByAdd(BomEntity abomEntity)
        {
            // Only approved standard BOMs change version end dates here; substitute BOMs and every
            // other state report success without an update.
            if (abomEntity.BomType == EnumBOMCatalogType.SpBOMSubstitutable
                || abomEntity.BomState != EnumBomState.SpBOMApproved) // 替代BOM或者非审核状态，则不作操作,直接返回
                return true;
            // Despite its name, bomId holds the parent item id, and the update keys on it together
            // with the version effective date.
            int bomId = abomEntity.Bom.ParentId;
            DateTime versionEffDate = abomEntity.VersionInfo.VersionEffDate;
            BOBomProcess boBomProcess = new BOBomProcess();
            UserContextHelper.TransUserContext(this, boBomProcess);
            int editedRecords = boBomProcess.UpdVersionEndDateByAdd(bomId, versionEffDate);

            // Exactly one updated row counts as success; zero or several rows return false, after
            // the caller has already saved the BOM.
            if (editedRecords == 1) //success
                return true;
            return false;
        }

        /// <summary>
        /// XD删除操作，一产品有效BOM时，只能修改删除当前日期失效的版本内容
        /// </summary>
        private bool __UpdVersionEndDateByDel(BomEntity abomEntity)
        {
            // Unlike the add variant, there is no state test: this runs after unaudit and disuse,
            // and it skips only substitute BOMs.
            if (abomEntity.BomType == EnumBOMCatalogType.SpBOMSubstitutable)// 替代BOM时，则不作操作,直接返回
                return true;
            int bomId = abomEntity.Bom.ParentId;
            DateTime versionEffDate = abomEntity.VersionInfo.VersionEffDate;
            BOBomProcess boBomProcess = new BOBomProcess();
            UserContextHelper.TransUserContext(this, boBomProcess);
            int editedRecords = boBomProcess.UpdVersionEndDateByDel(bomId, versionEffDate);
            if (editedRecords == 1) //success
                return true;
            return false;
        }
        /// <summary>
        /// 保存BOM,如果修改人信息不为空,那么将保存同步信息
        /// </summary>
        private void __SaveBomEntity(BomEntity aBomEntity)
        {
            // Modifier values are restored before the dataset is taken, so the save writes the
            // values read at load time rather than any set afterwards.
            __RestoreModifyInfo(aBomEntity);
            StandardBomDs dsData = aBomEntity.InstanceBom.DataObject as StandardBomDs;
            // A standard BOM goes to the standard save; every other BOM type goes to the
            // substitute save.
            if (aBomEntity.BomType == EnumBOMCatalogType.SpBOMStandardBom)
            {
                BOMExecutor.BFStandardBom_Save(dsData, this);
            }
            else
            {
                BOMExecutor.BFSubstituteBom_Save(dsData, this);
            }
        }
        /// <summary>
        /// 检查数据库是否被刷新过
        /// </summary>
        private void __CheckDBRefreshed(BomEntity aBomEntity, byte[] aUfts)
        {
            StandardBomDs.StandardBomRow row = (aBomEntity.InstanceBom.DataObject as StandardBomDs).StandardBom[0];
            bool updated = false;
            if (aUfts != null)
            {
                // Example: two 8-byte timestamps that differ at index 5 set updated and stop the
                // loop. A length mismatch counts as updated without any byte comparison.
                if (aUfts.Length != row.Ufts.Length)
                {
                    updated = true;
                }
                else
                {
                    for(int i = 0; i < aUfts.Length; i++)
                    {
                        if (aUfts[i] != row.Ufts[i])
                        {
                            updated = true;
                            break;
                        }
                    }
                }
                if (updated)
                {   //U8.BOM.1020011=BOM已经被更新过，请刷新后重试
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020011"));
                }
            }
        }
        /// <summary>
        /// 备份修改人信息
        /// </summary>
        private void __BackUpModifyInfo(BomEntity boBE)
        {
            // The fields are reset first so a value from an earlier load on this instance cannot
            // carry over into this one.
            this.__modifyUser = string.Empty;
            this.__modifyDate = DateTime.MinValue;
            this.__modifyTime = DateTime.MinValue;
            if (!boBE.CommonItem.IsPropertyNull("ModifyUser"))
            {
                this.__modifyUser = boBE.CommonItem.ModifyUser;
                // Date and time are read only when ModifyUser is present; a null ModifyUser leaves
                // all three at their empty defaults.
                if (!boBE.CommonItem.IsPropertyNull("ModifyDate"))
                {
                    this.__modifyDate = boBE.CommonItem.ModifyDate;
                }
                if (!boBE.CommonItem.IsPropertyNull("ModifyTime"))
                {
                    this.__modifyTime = boBE.CommonItem.ModifyTime;
                }
            }
        }
        /// <summary>
        /// 还原被修改的人的信息
        /// </summary>
        private void __RestoreModifyInfo(BomEntity boBE)
        {
            // An empty user snapshot, from either a null or an empty-string ModifyUser, makes the
            // save write all three modifier fields as null.
            if (this.__modifyUser != string.Empty)
            {
                StandardBomDs ds = (StandardBomDs)boBE.InstanceBom.DataObject;
                ds.StandardBom[0].ModifyUser = this.__modifyUser;
                if (this.__modifyDate != DateTime.MinValue)
                {
                    ds.StandardBom[0].ModifyDate = this.__modifyDate;
                }
                if (this.__modifyTime != DateTime.MinValue)
                {
                    ds.StandardBom[0].ModifyTime = this.__modifyTime;
                }

            }
            else
            {
                boBE.CommonItem.SetPropertyNull("ModifyUser");
                boBE.CommonItem.SetPropertyNull("ModifyDate");
                boBE.CommonItem.SetPropertyNull("ModifyTime");
            }
        }
    }
}
