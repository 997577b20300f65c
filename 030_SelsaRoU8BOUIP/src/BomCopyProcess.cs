/*
 * Copies the structure of another BOM, given by bomId, onto the BOM being edited, and replaces the
 * caller's entity with one built from the copy. CanBomCopy and the guard at the start of BomCopy
 * both test the parent item through PartRef before any data is loaded. BomCopy then checks that
 * the source parent's attribute flags match the current parent's. It fetches a copy through
 * BOMExecutor and rebinds it to the current parent. It clears status and log stamps, keeps either
 * version or identifier fields depending on BOM type, and resets component dates. Finally it
 * disposes the old data object and applies the configured default state.
 */
using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// <描述> BOM复制逻辑处理 </描述>
    /// </summary>
    class BomCopyProcess
    {
        /// <summary>
        /// 判断是否可以BOM复制，复制前需要判断的条件提交给处理人员
        /// </summary>
        /// <param name="aBom">BOM实体</param>
        /// <returns></returns>
        public static bool CanBomCopy(BomEntity aBom)
        {
            // Returns true only when IsValidRefItem accepts the parent item; no other part of the
            // BOM is consulted.
            if (PartRef.Instance.IsValidRefItem(aBom.Bom.Parent))
                return true;
            return false;
        }

        /// <summary>
        /// BOM复制
        /// </summary>
        /// <param name="aBom">BOM实体</param>
        /// <param name="aCaller">大对象</param>
        public static void BomCopy(ref BomEntity aBom, int bomId, IContextContainer aCaller)
        {
            // Fails before anything is loaded when the parent item is rejected by
            // IsInvalidRefItem.
            if (PartRef.Instance.IsInvalidRefItem(aBom.Bom.Parent))
                throw new CheckException(-1011086, aBom.Bom,
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM.1011086"));

            #region 判断拟制品状态和需复制的拟制品状态是否相同，不同则抛错

            // The source BOM is loaded here only to compare parent attributes; a null result skips
            // the comparison instead of failing.
            StandardBomDs aTempBomDataObject =
                BOMExecutor.BFStandardBom_LoadData("LoadById", bomId, aCaller);
            if (aTempBomDataObject != null)
            {
                PartAttribute currentRuleAttr = aBom.Bom.Parent.Inventory.InvAttr;
                PartAttribute tempRuleAttr = new BomEntity(aTempBomDataObject).Bom.Parent.Inventory.InvAttr;

                // A difference in any one of the four flags throws, for example copying from a
                // model parent onto a standard parent.
                if (currentRuleAttr.IsStandard != tempRuleAttr.IsStandard
                    || currentRuleAttr.IsModel != tempRuleAttr.IsModel
                    || currentRuleAttr.IsOptionClass != tempRuleAttr.IsOptionClass
                    || currentRuleAttr.IsPlan != tempRuleAttr.IsPlan)
                    throw new CheckException(-1011085, aBom.Bom, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM.1011085"));
            }

            #endregion

            // Held so that the current BOM's values can be carried into the copy; it is disposed
            // once they have been transferred.
            StandardBomDs currentDataObject = aBom.InstanceBom.DataObject as StandardBomDs;
            // A second, separate load of the source BOM that becomes the data of the copy.
            StandardBomDs aTempDo = BOMExecutor.BFBomProcess_BomCopy(bomId, aCaller);

            // Points the copy at the current parent and keeps that id in curPartId for the two
            // removal loops below.
            int curPartId = aTempDo.BomParent[0].ParentId = currentDataObject.BomParent[0].ParentId;
            int aSubCount0 = aTempDo.ComponentSubstitutes.Count;
            // Walks backwards so that a Delete that removes a row from the collection does not
            // shift indices still to be visited; substitutes whose part is the new parent are
            // dropped.
            for (int i0 = aSubCount0 - 1; i0 >= 0; i0--)
            {
                StandardBomDs.ComponentSubstitutesRow row = aTempDo.ComponentSubstitutes[i0];
                if (row.PartId == curPartId)
                    row.Delete();
            }

            int aCompCount = aTempDo.BomComponents.Count;
            for (int i = aCompCount - 1; i >= 0; i--)
            {
                StandardBomDs.BomComponentsRow componentRow = aTempDo.BomComponents[i];
                // Drops components equal to the new parent, so the copy never lists its own parent
                // as a component.
                if (componentRow.ComponentId == curPartId)
                    componentRow.Delete();
            }

            // The sharing part is taken from the current BOM only when it has one; otherwise the
            // value from the source stays.
            if (!currentDataObject.BomParent[0].IsSharingPartIdNull())
                aTempDo.BomParent[0].SharingPartId = currentDataObject.BomParent[0].SharingPartId;

            #region 清空状态和日志

            // The source's status and release, modify and close stamps are cleared so the copy
            // does not inherit them; state and stamps are set again at the end.
            aTempDo.StandardBom[0].SetStatusNull();
            aTempDo.StandardBom[0].SetOrgStatusNull();
            aTempDo.StandardBom[0].SetRelsDateNull();
            aTempDo.StandardBom[0].SetRelsTimeNull();
            aTempDo.StandardBom[0].SetRelsUserNull();
            aTempDo.StandardBom[0].SetModifyDateNull();
            aTempDo.StandardBom[0].SetModifyUserNull();
            aTempDo.StandardBom[0].SetModifyTimeNull();
            aTempDo.StandardBom[0].SetCloseDateNull();
            aTempDo.StandardBom[0].SetCloseTimeNull();
            aTempDo.StandardBom[0].SetCloseUserNull();

            #endregion

            // Normal BOMs keep the current BOM's version fields and lose identifier fields; other
            // types do the reverse. Current values overwrite the source's only where they are set.
            if (aBom.BomType == EnumBOMCatalogType.eBOMNormal)
            {
                if (!currentDataObject.StandardBom[0].IsVersionNull())
                    aTempDo.StandardBom[0].Version = currentDataObject.StandardBom[0].Version;

                if (!currentDataObject.StandardBom[0].IsVersionDescNull())
                    aTempDo.StandardBom[0].VersionDesc = currentDataObject.StandardBom[0].VersionDesc;

                if (!currentDataObject.StandardBom[0].IsVersionEffDateNull())
                    aTempDo.StandardBom[0].VersionEffDate = currentDataObject.StandardBom[0].VersionEffDate;

                if (!currentDataObject.StandardBom[0].IsVersionEndDateNull())
                    aTempDo.StandardBom[0].VersionEndDate = currentDataObject.StandardBom[0].VersionEndDate;

                aTempDo.StandardBom[0].SetIdentCodeNull();
                aTempDo.StandardBom[0].SetIdentDescNull();
            }
            else
            {
                if (!currentDataObject.StandardBom[0].IsIdentCodeNull())
                    aTempDo.StandardBom[0].IdentCode = currentDataObject.StandardBom[0].IdentCode;

                if (!currentDataObject.StandardBom[0].IsIdentDescNull())
                    aTempDo.StandardBom[0].IdentDesc = currentDataObject.StandardBom[0].IdentDesc;

                aTempDo.StandardBom[0].SetVersionNull();
                aTempDo.StandardBom[0].SetVersionDescNull();
                aTempDo.StandardBom[0].SetVersionEffDateNull();
                aTempDo.StandardBom[0].SetVersionEndDateNull();
            }

            // Every component starts at the copy's version effective date, or at the system
            // minimum date when that is null, which is always the case for non-normal types since
            // the version effective date was cleared above. Every component ends at the system
            // maximum date.
            DateTime dt;
            if (aTempDo.StandardBom[0].IsVersionEffDateNull())
                dt = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            else
                dt = aTempDo.StandardBom[0].VersionEffDate;
            DateTime dt2 = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;

            int aCount = aTempDo.BomComponents.Count;
            for (int i = 0; i < aCount; i++)
            {
                aTempDo.BomComponents[i].EffBegDate = dt;
                aTempDo.BomComponents[i].EffEndDate = dt2;
            }

            // From here on currentDataObject must not be used; every value needed from it has
            // already been copied.
            currentDataObject.Dispose();

            // The type is saved before aBom is replaced and then set on the new entity, so the
            // caller, through the ref parameter, gets an entity with its original type.
            EnumBOMCatalogType type = aBom.BomType;
            aBom = new BomEntity(aTempDo);
            aBom.BomType = type;

            // For a PTO parent all substitutes are removed from the copy.
            if (aBom.Bom.Parent.Inventory.InvAttr.IsPto)
                aTempDo.ComponentSubstitutes.Clear();

            // The state comes from the configured default, never from the source BOM.
            aBom.BomState = MParameters.Instance.Options.BomDefaultStatus;


            // An audit default fills the close stamps from the creation stamps, and an in-use
            // default fills the release stamps; any other state leaves them cleared.
            switch (aBom.BomState)
            {
                case EnumBomState.StateAudit:
                    aBom.InstanceBom.CloseUser = aBom.CommonItem.CreateUser;
                    aBom.InstanceBom.CloseDate = aBom.CommonItem.CreateDate;
                    aBom.InstanceBom.CloseTime = aBom.CommonItem.CreateTime;
                    break;
                case EnumBomState.StateInUse:
                    aBom.InstanceBom.RelsUser = aBom.CommonItem.CreateUser;
                    aBom.InstanceBom.RelsDate = aBom.CommonItem.CreateDate;
                    aBom.InstanceBom.RelsTime = aBom.CommonItem.CreateTime;
                    break;
            }

        }
    }
}
