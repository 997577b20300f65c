/*
 * Runs batch edits on a single bill of materials (BOM) identified by an integer id: state changes,
 * deleting the whole BOM, and adding, modifying, replacing or deleting its components and their
 * substitutes. Each editing method follows the same path: it loads the BOM into a BomEntity
 * through __CreateBomEntity, selects component rows with __FilterBomCoponent, changes them in
 * memory, then persists everything through __SaveBomEntity inside its own requires-new
 * transaction. The injected context field is shared by every call, because `this` is handed to the
 * loader, saver and context helper so that they see the caller's user context.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;

namespace SelsaRo.U8.BO.BF
{
	/// <summary>
	/// Bom批量处理
	/// </summary>
    [Guid("BA24B13D-73B7-41bd-9D3B-7D164F5BBDB0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class BomBatchProcess: IContextContainer
	{
        /// <summary>
        /// Backing store for the context property; it must be set before any public method runs,
        /// since `this` is passed on as the context container for loading and saving.
        /// </summary>
        private Context __userContext;

		public bool StateProcess(int aBomID, object aProcessTypeObject)
        {
            // The untyped argument is cast directly to the enum, so a value of an unrelated boxed
            // type throws InvalidCastException before any work starts.
            EnumStateProcessType processType = (EnumStateProcessType)aProcessTypeObject;
            BOStateProcess spBO = new BOStateProcess();
            UserContextHelper.TransUserContext(this, spBO);

            // Complete is reached only if ChangeState returns normally; an exception disposes the
            // scope without completing it, so the state change is not committed.
            using (IU8TransactionScope transacton = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                spBO.ChangeState(aBomID, processType);
                transacton.Complete();
            }
            return true;
		}

		/// <summary>
		/// Returns false only when the loader yields no dataset; otherwise it marks the BOM deleted
		/// and saves, and __SaveBomEntity skips its integrity checks for a deleted BOM.
		/// </summary>
		public bool BomDelete(int aBomID, object aDelObject)
		{
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			bomEntity.InstanceBom.Delete();
			__SaveBomEntity(bomEntity);
			return true;
		}

		public bool BatchSubstitutes(int aBomID, object aSubObject)
		{
			BatchSubstitutesDefine subDefine = aSubObject as BatchSubstitutesDefine;
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			PartAttribute invAttr = bomEntity.Bom.Parent.Inventory.InvAttr;
			// Substitutes are rejected outright when the parent part is a PTO or option-class
			// item; ComponentModify and ComponentAdd instead silently skip substitutes for such
			// parents.
			if (invAttr.IsPto || invAttr.IsOptionClass)
				throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020114"));
			// An unset OpSeq becomes an empty string, which the filter treats as matching every
			// operation sequence; the filter throws if nothing matches, so nothing is saved in
			// that case.
			int[] indexs = __FilterBomCoponent(bomEntity.Bom.Components, subDefine.SortSeq,
				subDefine.IsPropertyNull("OpSeq") ? string.Empty : subDefine.OpSeq, subDefine.ComponentId, subDefine.DateRange, subDefine.EffDate);
			foreach (int index in indexs)
			{
				Component cmp = bomEntity.Bom.Components[index];
				__ModifySubstitutes(cmp, subDefine.Substitutes);
			}
			__SaveBomEntity(bomEntity);
			return true;
		}

		public bool ComponentModify(int aBomID, object aMdiObject)
		{
			ModifyComponentDefine mdiDefine = aMdiObject as ModifyComponentDefine;
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			PartAttribute invAttr = bomEntity.Bom.Parent.Inventory.InvAttr;
			int[] indexs = __FilterBomCoponent(bomEntity.Bom.Components, mdiDefine.SortSeq,
				mdiDefine.IsPropertyNull("OpSeq") ? string.Empty : mdiDefine.OpSeq, mdiDefine.ComponentId, mdiDefine.DateRange, mdiDefine.EffDate);
			foreach (int index in indexs)
			{
				Component cmp = bomEntity.Bom.Components[index];
				// Both base quantity fields are always overwritten, while the auxiliary unit,
				// warehouse and drawing department change only when the request actually sets
				// them.
				cmp.ComponentQty.BaseQtyD = mdiDefine.ComponentQty.BaseQtyD;
				cmp.ComponentQty.BaseQtyN = mdiDefine.ComponentQty.BaseQtyN;

				InventoryRefItem refItem = cmp.ComponentPart.Inventory;
				// Auxiliary quantity data is skipped for parts whose metric type is
				// RECORD_INACTIVE; the change rate is copied only for RECORD_ACTIVE parts.
				if (refItem.MetricType != EnumMetricType.RECORD_INACTIVE)
				{
					if (!mdiDefine.ComponentQty.IsPropertyNull("AuxUnitCode"))
						cmp.ComponentQty.AuxUnitCode = mdiDefine.ComponentQty.AuxUnitCode;
					if (refItem.MetricType == EnumMetricType.RECORD_ACTIVE && !mdiDefine.ComponentQty.IsPropertyNull("ChangeRate"))
						cmp.ComponentQty.ChangeRate = mdiDefine.ComponentQty.ChangeRate;
					if (!mdiDefine.ComponentQty.IsPropertyNull("AuxBaseQtyN"))
						cmp.ComponentQty.AuxBaseQtyN = mdiDefine.ComponentQty.AuxBaseQtyN;
				}
				ComponentOption cmpOpt = cmp.ComponentOpt;
				if (!mdiDefine.ComponentOpt.IsPropertyNull("DrawDeptCode"))
					cmpOpt.DrawDeptCode = mdiDefine.ComponentOpt.DrawDeptCode;
				if (!mdiDefine.ComponentOpt.IsPropertyNull("WhCode"))
					cmpOpt.WhCode = mdiDefine.ComponentOpt.WhCode;
				if (!invAttr.IsPto && !invAttr.IsOptionClass && mdiDefine.Substitutes.Count > 0)
					__ModifySubstitutes(cmp, mdiDefine.Substitutes);
			}
			__SaveBomEntity(bomEntity);
			return true;
		}

		public bool ComponentAdd(int aBomID, object aAddObject)
		{
			AddComponentDefine addDefine = aAddObject as AddComponentDefine;
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			PartAttribute invAttr = bomEntity.Bom.Parent.Inventory.InvAttr;
			// Reading the item at index Count is how this code obtains a new trailing component
			// row, which the assignments below then fill in.
			Component cmp = bomEntity.Bom.Components[bomEntity.Bom.Components.Count];
			cmp.OpSeq = addDefine.OpSeq;
			// Without an explicit start date, a standard BOM uses its version effective date and
			// any other BOM type uses the system minimum date; an omitted end date falls back to
			// the system maximum date.
			if (!addDefine.IsPropertyNull("EffBegDate"))
				cmp.EffBegDate = addDefine.EffBegDate;
			else
				cmp.EffBegDate = bomEntity.BomType == EnumBOMCatalogType.STANDARD_BOM ? bomEntity.VersionInfo.VersionEffDate
					: WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;

			if (!addDefine.IsPropertyNull("EffEndDate"))
				cmp.EffEndDate = addDefine.EffEndDate;
			else
				cmp.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;

            cmp.FVFlag = addDefine.FVFlag;
			cmp.ComponentId = addDefine.ComponentId;
			cmp.CompScrap = addDefine.CompScrap;
			cmp.ComponentQty.BaseQtyD = addDefine.ComponentQty.BaseQtyD;
			cmp.ComponentQty.BaseQtyN = addDefine.ComponentQty.BaseQtyN;
			
			InventoryRefItem refItem = cmp.ComponentPart.Inventory;
			if (refItem.MetricType != EnumMetricType.RECORD_INACTIVE)
			{
				// If no auxiliary unit is supplied the unit is cleared, and the change rate and
				// auxiliary quantity are left untouched.
				if (addDefine.ComponentQty.IsPropertyNull("AuxUnitCode"))
					cmp.ComponentQty.AuxUnitCode = string.Empty;
				else
				{
					cmp.ComponentQty.AuxUnitCode = addDefine.ComponentQty.AuxUnitCode;
					if (refItem.MetricType == EnumMetricType.RECORD_ACTIVE)
						cmp.ComponentQty.ChangeRate = addDefine.ComponentQty.ChangeRate;
					cmp.ComponentQty.AuxBaseQtyN = addDefine.ComponentQty.AuxBaseQtyN;
				}
			}
			// Byproduct settings apply only when the parent is not a plan, PTO or option-class
			// item; ProductType is taken only for a row flagged as a byproduct.
			if (!invAttr.IsPlan && !invAttr.IsPto && !invAttr.IsOptionClass)
			{
				cmp.ByproductFlag = addDefine.ByproductFlag;
				if (cmp.ByproductFlag && !addDefine.IsPropertyNull("ProductType"))
					cmp.ProductType = addDefine.ProductType;
			}

			ComponentOption cmpOpt = cmp.ComponentOpt;
			cmpOpt.AccuCostFlag = addDefine.ComponentOpt.AccuCostFlag;
			if (!addDefine.ComponentOpt.IsPropertyNull("WIPType"))
				cmpOpt.WIPType = addDefine.ComponentOpt.WIPType;
			if (!addDefine.ComponentOpt.IsPropertyNull("DrawDeptCode"))
				cmpOpt.DrawDeptCode = addDefine.ComponentOpt.DrawDeptCode;
			if (!addDefine.ComponentOpt.IsPropertyNull("WhCode"))
				cmpOpt.WhCode = addDefine.ComponentOpt.WhCode;
			if (!addDefine.ComponentOpt.IsPropertyNull("MutexRule"))
				cmpOpt.MutexRule = addDefine.ComponentOpt.MutexRule;
			cmpOpt.Offset = addDefine.ComponentOpt.Offset;
			// OptionalFlag is honoured only for model or option-class parents; when it is unset it
			// defaults to true for option classes and false for models, and it is always false for
			// any other parent.
			if (invAttr.IsModel || invAttr.IsOptionClass)
			{
				if (!addDefine.ComponentOpt.IsPropertyNull("OptionalFlag"))
					cmpOpt.OptionalFlag = addDefine.ComponentOpt.OptionalFlag;
				else if (invAttr.IsOptionClass)
					cmpOpt.OptionalFlag = true;
				else
					cmpOpt.OptionalFlag = false;
			}
			else
				cmpOpt.OptionalFlag = false;
			// The plan factor is copied only for parents that are not standard items.
			if (!invAttr.IsStandard)
				cmpOpt.PlanFactor = addDefine.ComponentOpt.PlanFactor;

			__ReplaceDocDetailUserDefineItem(cmp.UserDefinedItem, addDefine.UserDefinedItem);
			if (!addDefine.IsPropertyNull("Remark"))
				cmp.Remark = addDefine.Remark;
			if (!invAttr.IsPto && !invAttr.IsOptionClass && addDefine.Substitutes.Count > 0)
				__AddSubstitutes(cmp, addDefine.Substitutes);
			// Location rows are appended in the order the request supplies them, each new row
			// again obtained by indexing one past the last filled slot.
			int index = 0;
			foreach (ComponentLoc cmpLocDef in addDefine.ComponentLocs)
			{
				ComponentLoc cmpLoc = cmp.ComponentLocs[index++];
				cmpLoc.SortSeq = cmpLocDef.SortSeq;
				cmpLoc.Loc = cmpLocDef.Loc;
			}
			__SaveBomEntity(bomEntity);
			return true;
		}

		public bool ComponentReplace(int aBomID, object aRepObject)
		{
			ComponentReplaceFilter repFilter = aRepObject as ComponentReplaceFilter;
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			int[] indexs = __FilterBomCoponent(bomEntity.Bom.Components,
				repFilter.SortSeq, repFilter.OpSeq, repFilter.PartID, repFilter.DateRange, repFilter.EffDate);
			foreach (int index in indexs)
			{
				Component cmp = bomEntity.Bom.Components[index];
				// Only the part id changes; quantities, dates and substitutes of each matched row
				// are kept.
				cmp.ComponentId = repFilter.ReplacePartID;
			}
			__SaveBomEntity(bomEntity);
			return true;
		}

		public bool ComponentDelete(int aBomID, object aDelObject)
		{
			ComponentDeleteFilter delFilter = aDelObject as ComponentDeleteFilter;
			BomEntity bomEntity = __CreateBomEntity(aBomID);
			if (null == bomEntity) { return false; }
			int[] indexs = __FilterBomCoponent(bomEntity.Bom.Components,
				delFilter.SortSeq, delFilter.OpSeq, delFilter.PartID, delFilter.DateRange, delFilter.EffDate);
			// A delete that would remove every component is refused, so a saved BOM always keeps
			// at least one component.
			if (bomEntity.Bom.Components.Count == indexs.Length)
				throw new UFException(CResource.CreateResource("U8.BOM.1020115"));
			// Indexes arrive in ascending order and are removed from the highest down; for matches
			// [1, 3], removing 3 and then 1 works, whereas removing 1 first would shift the old
			// row 3 to position 2.
			Array.Reverse(indexs);
			IBusinessRowItemContainer cmpColl = bomEntity.Bom.Components;
			foreach (int index in indexs)
				cmpColl.Remove(index);
			__SaveBomEntity(bomEntity);
			return true;
		}

		/// <summary>
		/// Loads the BOM by id and fills its reference data before wrapping it; a no-data exception
		/// is rethrown as a business exception, and null is returned only when the loader yields no
		/// dataset.
		/// </summary>
		protected virtual BomEntity __CreateBomEntity(int aBomID)
		{
			try
			{
                StandardBomDs dsStandardBom = BOMExecutor.BFStandardBom_LoadData("LoadById", aBomID, this);
				if (null != dsStandardBom)
				{
					BomBEReferenceDataUtils.LoadBOMReferenceData(dsStandardBom);
					return new BomEntity(dsStandardBom);
				}
			}
			catch (UFNoDataException ex)
			{
				throw new UFBusinessException(CResource.CreateResource("U8.BAS.1020002"), ex);
			}
			return null;
		}

		protected virtual void __SaveBomEntity(BomEntity bomEntity)
		{
			// Structure, packing and overlapping-date checks run only for a BOM that is not being
			// deleted; any of them may throw before the transaction opens.
			if (bomEntity.InstanceBom.ItemState != DataRowState.Deleted)
			{
				bomEntity.InstanceBom.CheckStructureIntegrity();
				bomEntity.InstanceBom.Pack();
				bomEntity.Bom.Components.CheckComponentEffDateOverlap();
			}

			StandardBomDs dsStandardBom = bomEntity.InstanceBom.DataObject as StandardBomDs;
			try
			{
                using (IU8TransactionScope transacton = TransactionCreator.CreateReuiresNewTransactionScope())
                {
                    // Standard BOMs and every other BOM type go to different save routines, both
                    // using the same dataset.
                    if (bomEntity.BomType == EnumBOMCatalogType.STANDARD_BOM)
                    {
                        BOMExecutor.BFStandardBom_Save(dsStandardBom, this);
                    }
                    else
                    {
                        BOMExecutor.BFSubstituteBom_Save(dsStandardBom, this);
                    }
                    transacton.Complete();
                }
			}
            catch (WELNORENPersistenceError)
			{
				// A persistence error is replaced by a business message, and the original error is
				// not attached as the inner exception.
				throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020116"));
			}
		}

		/// <summary>
		/// Updates an existing substitute in place, copying only the fields the source sets; a
		/// start date equal to the system minimum date counts as unset. PartId is not copied
		/// because the caller matched on it.
		/// </summary>
		private void __ReplaceSubtitutes(ComponentSubstitute aTargetSub, ComponentSubstitute aSourceSub)
		{
			if (!aSourceSub.IsPropertyNull("Sequence"))
				aTargetSub.Sequence = aSourceSub.Sequence;
			if (!aSourceSub.IsPropertyNull("EffBegDate") && aSourceSub.EffBegDate != WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate)
				aTargetSub.EffBegDate = aSourceSub.EffBegDate;
			if (!aSourceSub.IsPropertyNull("EffEndDate"))
				aTargetSub.EffEndDate = aSourceSub.EffEndDate;
			if (!aSourceSub.IsPropertyNull("Factor"))
				aTargetSub.Factor = aSourceSub.Factor;
			if (!aSourceSub.IsPropertyNull("ReplaceFlag"))
				aTargetSub.ReplaceFlag = aSourceSub.ReplaceFlag;
			__ReplaceDocDetailUserDefineItem(aTargetSub.UserDefinedItem, aSourceSub.UserDefinedItem);
		}

		private void __CopySubstitutes(Component aCmp, ComponentSubstitute aTargetSub, ComponentSubstitute aSourceSub)
		{
			if (!aSourceSub.IsPropertyNull("Sequence"))
				aTargetSub.Sequence = aSourceSub.Sequence;
			// PartId is always copied; an unset start date, or one equal to the system minimum,
			// takes the component's own start date, and an unset end date becomes the system
			// maximum date.
			aTargetSub.PartId = aSourceSub.PartId;
			if (!aSourceSub.IsPropertyNull("EffBegDate") && aSourceSub.EffBegDate != WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate)
				aTargetSub.EffBegDate = aSourceSub.EffBegDate;
			else
				aTargetSub.EffBegDate = aCmp.EffBegDate;
			if (!aSourceSub.IsPropertyNull("EffEndDate"))
				aTargetSub.EffEndDate = aSourceSub.EffEndDate;
			else
				aTargetSub.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
			if (!aSourceSub.IsPropertyNull("Factor"))
				aTargetSub.Factor = aSourceSub.Factor;
			if (!aSourceSub.IsPropertyNull("ReplaceFlag"))
				aTargetSub.ReplaceFlag = aSourceSub.ReplaceFlag;
			__ReplaceDocDetailUserDefineItem(aTargetSub.UserDefinedItem, aSourceSub.UserDefinedItem);
		}

		private static void __ReplaceDocDetailUserDefineItem(DocDetailUserDefinedItems aTargetUDI, DocDetailUserDefinedItems aSourceUDI)
		{
			// Covers the 16 user-defined slots 22 through 37 inclusive; a DBNull source clears the
			// target slot, so every one of these slots mirrors the source afterwards.
			for (int i = 22; i <= 37; i++)
			{
				if (aSourceUDI[i] != DBNull.Value)
				{
					aTargetUDI[i] = aSourceUDI[i];
				}
				else
				{
					aTargetUDI.SetItemNull(i);
				}
			}
		}

		private void __ModifySubstitutes(Component cmp, ComponentSubstituteCollection subColl)
		{
			// A component with no substitutes simply receives copies of the whole incoming list.
			if (cmp.Substitutes.Count <= 0)
			{
				__AddSubstitutes(cmp, subColl);
				return;
			}
			// Each incoming substitute updates the first existing one with the same part id, or
			// else is appended. If the list carries one part twice, the first occurrence is
			// appended and the second then finds it and updates it.
			foreach (ComponentSubstitute newSub in subColl)
			{
				int index = 0;
				for (; index < cmp.Substitutes.Count; index++)
				{
					if (cmp.Substitutes[index].PartId == newSub.PartId)
						break;
				}
				if (index >= 0 && index < cmp.Substitutes.Count)
				{
					__ReplaceSubtitutes(cmp.Substitutes[index], newSub);
				}
				else
				{
					__CopySubstitutes(cmp, cmp.Substitutes[cmp.Substitutes.Count], newSub);
				}
			}
		}

		private void __AddSubstitutes(Component cmp, ComponentSubstituteCollection subColl)
		{
			// Filling starts at index 0, which matches the callers: they use this only for a new
			// component or for one whose substitute list is empty.
			int index = 0;
			foreach (ComponentSubstitute newSub in subColl)
			{
				ComponentSubstitute sub = cmp.Substitutes[index++];
				__CopySubstitutes(cmp, sub, newSub);
			}
		}

		/// <summary>
		/// Returns the ascending indexes of the matching components; a part id or sort sequence of
		/// 0 and a null or empty operation sequence each act as wildcards.
		/// </summary>
		private static int[] __FilterBomCoponent(ComponentCollection cmpColl, int aSortSeq, string aOPSeq,
			int aPartID, EnumDateSelectRange aDateRange, DateTime aEffDate)
		{
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			for (int index = 0; index < cmpColl.Count; index++)
			{
				Component cmp = cmpColl[index];
				if ((aPartID == 0 || cmp.ComponentId == aPartID)
					&& (aSortSeq == 0 || cmp.SortSeq == aSortSeq) && (aOPSeq == null || aOPSeq == string.Empty || cmp.OpSeq == aOPSeq)
					&& (aDateRange == EnumDateSelectRange.RECORD_INACTIVE
					|| (aDateRange == EnumDateSelectRange.RECORD_IN_EFFECT && cmp.EffBegDate < aEffDate)
					|| (aDateRange == EnumDateSelectRange.RECORD_INEFFECTIVE_WHEN_ACTIVE && cmp.EffBegDate <= aEffDate && aEffDate < cmp.EffEndDate)
					|| (aDateRange == EnumDateSelectRange.RECORD_WHEN_ACTIVE && cmp.EffEndDate > aEffDate))
					)
				{ arrayList.Add(index); }
			}
			// An empty selection throws instead of returning an empty array, so no batch operation
			// saves an unchanged BOM.
			if (arrayList.Count == 0)
			{
				throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020004"));
            }
            return (int[])arrayList.ToArray(typeof(int));
		}


        #region IContextContainer 成员

        /// <summary>
        /// 依赖注入的ISV上下文属性
        /// </summary>
        public SelsaRo.U8.Framework.BizBase.Context context
        {
            // The same context object is read back whenever `this` is passed to the loader, saver
            // or context helper.
            get
            {
                return this.__userContext;
            }
            set
            {
                this.__userContext = value;
            }
        }

        #endregion
    }
}
