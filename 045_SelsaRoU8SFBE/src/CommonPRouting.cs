/*
 * Wraps one CommonPRoutingsRow, the component part of a shared-part routing. A new PartId passes a
 * reference check and then __CheckPartId, which compares the component's inventory attributes with
 * those of the sharing part and rejects duplicates found by SFExecutor. _CheckCoherence repeats
 * the part checks on added or modified rows and confirms that PRoutingId exists.
 */
namespace SelsaRo.U8.SF.BE {
	using System.Data;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.WELNOREN.BR;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using SelsaRo.U8.WELNOREN.BFDispatcher;

	/// <summary>
	/// 组件工艺路线
	/// </summary>
	public class CommonPRouting : BusinessRowItem {
		/// <summary>The names of the properties the screens ask about.</summary>
		public static class Properties {
			/// <summary>
			/// Matches the column name that the PartId setter passes to _SetProperty.
			/// </summary>
			public const string PartId = "PartId";
		}

		private CommonPRoutingDs.CommonPRoutingsRow __dataSource;
		public CommonPRouting(CommonPRoutingDs.CommonPRoutingsRow data) : base(data) {
			__dataSource = data;
		}
		/// <summary>
		/// 内码
		/// </summary>
		public int PRoutingId { get { return this.__dataSource.PRoutingId; } }

		/// <summary>
		/// 组件零件ID
		/// </summary>
		public int PartId { 
				get  { return __dataSource.PartId; } 
				set { this._SetProperty("PartId", value); }
		}

		/// <summary>
		/// 零件
		/// </summary>
		public SelsaRo.U8.BAS.BE.PartRefItem Part {
			get {
				// Returns null when PartId is unset.
				if (this.__dataSource.IsPartIdNull())
					return null;
				return BAS.BE.PartRef.Instance[this.PartId];
			}
		}

		/// <summary>
		/// 共用件零件ID,共用件工艺路线中零件为指定共用件
		/// </summary>
		public int SharingPartId { 
			get  { return __dataSource.SharingPartId; } 
		}

		/// <summary>
		/// 共用件零件
		/// </summary>
		public SelsaRo.U8.BAS.BE.PartRefItem SharingPart {
			get {
				return BAS.BE.PartRef.Instance[this.SharingPartId];
			}
		}

		private ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal) {
			// newVal is cast to int, so a null new value would throw here.
			BRReferenceBEChecker.PartCheck((int )newVal); 
			__CheckPartId((int )newVal);
			ItemChangeEventArgs args = new ItemChangeEventArgs("PartId");
			args.OldData["PartId"] = oldVal;
			return args;
		}
		private void __CheckPartId(int id) { 
			// A component cannot be the sharing part itself.
			if (id == this.SharingPartId) {
				//零件{0}是共用件工艺路线中的共用件，不能定义为工艺路线中的组件
				throw new CheckException(-1014055, this, CResource.CreateResource("U8.SFC.1014055", BAS.BE.PartRef.Instance[id].InvCode));
			}
			if (SFExecutor.BFPRouting_IsProutingPart(id, this)) { 
				//工艺路线中已存在相同的组件零件
				throw new CheckException(-1014056, this, CResource.CreateResource("U8.SFC.1014056"));
			}
			SelsaRo.U8.BAS.BE.PartRefItem part = BAS.BE.PartRef.Instance[id];
			SelsaRo.U8.BAS.BE.PartAttribute attr3 = part.Inventory.InvAttr;
			// && binds tighter than ||, so this throws when none of the four attributes is set or
			// when the part cannot be a BOM parent.
			if (!attr3.IsPlan && !attr3.IsMom && !attr3.IsSub && !attr3.IsPur || !part.Inventory.PartOption.BeBomParent) {
				//工艺路线中组件零件属性必须为自制或外购或委外
				throw new CheckException(-1014112, this, CResource.CreateResource("U8.SFC.1014112"));
			}
			// The sharing part's attributes decide what the component needs. A plan part needs a
			// plan component. A make, sub or pur part needs one of those three, and the ATO model
			// flags must match in both directions.
			SelsaRo.U8.BAS.BE.PartAttribute attr4 = SharingPart.Inventory.InvAttr;
			if (attr4.IsPlan) {
				if (!attr3.IsPlan) {
					//策略为计划零件时，其组件必须为计划件
					throw new CheckException(-1014060, this, CResource.CreateResource("U8.SFC.1014060"));
				}
			} else if (attr4.IsMom || attr4.IsSub || attr4.IsPur) {
				if (!attr3.IsMom && !attr3.IsSub && !attr3.IsPur) {
					//策略为自制或委外或外购零件时，其组件零件属性必须为自制或委外或外购
					throw new CheckException(-1014060, this, CResource.CreateResource("U8.SFC.1014060"));
				}
				if (attr4.IsAto && attr4.IsModel) {
					if (!attr3.IsAto || !attr3.IsModel) {
						//策略为ATO柔性定制结构件时，其下属组件零件属性也必须为ATO柔性定制结构件属性
						throw new CheckException(-1014060, this, CResource.CreateResource("U8.SFC.1014060"));
					}
				} else if (attr3.IsAto && attr3.IsModel) {
					//策略为非ATO柔性定制结构件时，其下属组件零件属性不能为ATO柔性定制结构件属性
					throw new CheckException(-1014060, this, CResource.CreateResource("U8.SFC.1014060"));
				}
			}
		}

		public void SetPartId(string invCode, string[] freeItem) {
			// An empty code clears PartId. Otherwise the code and free items are validated and the
			// resolved PartId is stored; a null invCode throws.
			if (invCode.Length > 0) { 
				BRPartBizChecker.CheckPartByInvFree(invCode, freeItem);
				this._SetProperty("PartId", SelsaRo.U8.BAS.BE.PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
			} else {
				this.SetPropertyNull("PartId");
			}
		}

		protected override void _CheckCoherence() {
			// Part rules run only for added or modified rows, while the routing-existence check
			// runs for every row.
			if (this.ItemState == DataRowState.Added || this.ItemState == DataRowState.Modified) {
				__CheckPartId(this.PartId);
			}
			if (!SFExecutor.BFPRouting_IsPRoutingIdExist(this.PRoutingId, this)) { 
				throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
			}
		}
	}
}
