/*
 * Represents one row of the CommonBoms table: a parent part that shares another part's BOM.
 * SetPartId resolves the parent from an inventory code. The chosen id is validated by
 * __CheckPartId when ParentId changes and again, for added or modified rows, during the coherence
 * check. BomId, ParentScrap and SharingPartId are read-only here; CommonBomCollection fills them
 * when it creates a row.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using BASBE = SelsaRo.U8.BAS.BE;
using C = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor;

namespace SelsaRo.U8.BO.BE
{
	///<summary>
	/// 共享BOM表体
	///</summary>
	public class CommonBom : BusinessRowItem
	{
		///<summary> 行操作对应的DataRow </summary>
		private CommonBomDs.CommonBomsRow __dataSource;

		///<summary>
		/// 构造
		///</summary>
		///<param name="data"></param>
		public CommonBom(CommonBomDs.CommonBomsRow data) : base(data)
		{
			this.__dataSource = data;
		}

		///<summary>自动标识 Common_Boms.AUTO_ID</summary>
		public string AutoId
		{
			get { return this.__dataSource.AutoId; }
			set { _SetProperty("AutoId", value); }
		}

		///<summary>BOM ID Common_Boms.BOM_ID</summary>
		public int BomId
		{
			get { return this.__dataSource.BomId; }
		}


		/// <summary>
		/// BOM父件
		/// </summary>
		public int ParentId
		{
			get { return this.__dataSource.ParentId; }
			set { _SetProperty("ParentId", value); }
		}

		/// <summary>
		/// 父件BusinessEntity
		/// </summary>
		public BASBE.PartRefItem Parent
		{
			get
			{
				if(this.__dataSource.IsParentIdNull()) return null;
				return BASBE.PartRef.Instance[ParentId];
			}
		}


		/// <summary>
		/// 父件废品率 Common_Boms.PARENT_SCRAP
		/// </summary>
		public Decimal ParentScrap
		{
			get { return this.__dataSource.ParentScrap; }
		}

		/// <summary>
		/// 被共享件ID
		/// </summary>
		public int SharingPartId
		{
			get { return this.__dataSource.SharingPartId; }
		}


		#region CheckConeherence Methods
		private ItemChangeEventArgs __CheckPropertyParentId(object oldVal, object newVal)
		{
			// Validates the new id, then returns change arguments that carry the old value under
			// "ParentId". CommonBomCollection.__CheckElement_Factor_ParentId copies that value
			// into its own event.
			__CheckPartId((int)newVal);
			ItemChangeEventArgs result = new ItemChangeEventArgs("ParentId");
			result.OldData["ParentId"] = oldVal;
			return result;
		}

		/// <summary>
		/// Runs its checks in a fixed order and throws on the first failure. The part must be
		/// allowed as a BOM parent (-1011034) and must differ from SharingPartId (-1014055). Three
		/// calls on C with the id then raise -1011069, -1011072 or -1011067.
		/// </summary>
		private void __CheckPartId(int id)
		{
			// Uses the part for id, not the current Parent.
			BASBE.PartRefItem part = BASBE.PartRef.Instance[id];
			if (!(part.Inventory.PartOption.BeBomParent))
			{

				SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem item =
					new SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem(part.InvCode);
				SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedException refBe =
					BASBE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(
						SelsaRo.U8.BAS.BE.EnumBASRefType.CommonPart, item);
				throw new CheckException(-1011034, this, CResource.CreateResource("U8.BOM.1011034" /*不是父件*/, part.InvCode), refBe);
			}

			if (id == SharingPartId)
			{
				throw new CheckException(-1014055, this, CResource.CreateResource("U8.SFC.1014055", part.InvCode)/*父件是共享件*/);
			}
			if (C.BFBom_IsExistBomByParentId(id, this))
			{
				throw new CheckException(-1011069, this, CResource.CreateResource("U8.BOM.1011069" /*父件有BOM*/,id));
			}
			if (C.BFBom_IsComponentOfParent(SharingPartId, id, this))
			{
				throw new CheckException(-1011072, this, CResource.CreateResource("U8.BOM.1011072", id)/*父件是父件的子件*/);
			}
			if (C.BFBom_IsCommonBomParent(id,this))
			{
				throw new CheckException(-1011067, this, CResource.CreateResource("U8.BOM.1011067",id)/*父件已被共享*/);
			}
		}


		public void SetPartId(string invCode, string[] freeItem)
		{
			// Unlike the component version, no quantity is recalculated; an empty code clears
			// ParentId.
			if(invCode.Length>0)
			{
				BRReferenceBEChecker.InventoryCheck(invCode);
				BRReferenceBEChecker.PartCheck(invCode,freeItem);
				_SetProperty("ParentId",BASBE.PartRef.Instance.GetPartRefItem(invCode,freeItem).PartId);
			}
			else
			{
				SetPropertyNull("ParentId");
			}
		}


		#endregion

		protected override void _CheckCoherence()
		{
			// Unchanged and deleted rows are skipped, so the parent checks apply only to rows that
			// were added or edited.
			if (ItemState == DataRowState.Added || ItemState == DataRowState.Modified)
			{
				__CheckPartId(this.ParentId);
			}
		}
	}
}
