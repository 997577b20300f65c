/*
 * Wraps the first SharingPRouting row of a CommonPRoutingDs as the shared-part routing entity. Its
 * CommonPRoutings collection is built lazily from the CommonPRoutings table and passed the
 * entity's PRoutingId. The coherence check runs a per-component pass and then the collection's own
 * check.
 */
namespace SelsaRo.U8.SF.BE {
	using System.Data;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;

	/// <summary>
	/// 共用件工艺
	/// </summary>
	public class CommonPRoutingEntity : BusinessEntity {

		private CommonPRoutingDs __dataSet;
		private CommonPRoutingDs.SharingPRoutingRow __dataSource;

		public CommonPRoutingEntity(CommonPRoutingDs doObj) : base(ConstDef.Entity_Name_CommonPRoutingEntity,doObj) {
			__dataSet = doObj;
			__dataSource = doObj.SharingPRouting[0];
			// The entity is bound to the SharingPRouting row that the getters read.
			_Init(__dataSource);
		}


		/// <summary>
		/// 内码
		/// </summary>
		public int PRoutingId { get { return this.__dataSource.PRoutingId; } }

		/// <summary>
		/// 零件ID
		/// </summary>
		public int PartId { 
				get  { return __dataSource.PartId; } 
		}

		/// <summary>
		/// 零件
		/// </summary>
		public SelsaRo.U8.BAS.BE.PartRefItem Part {
			get {
				if (this.__dataSource.IsPartIdNull())
					return null;
				return BAS.BE.PartRef.Instance[this.PartId];
			}
		}

		
		#region CommonPRoutings

        /// <summary>
        /// 组件工艺路线集合
        /// </summary>
		public CommonPRoutingCollection CommonPRoutings {
			get {
				CommonPRoutingCollection item = (CommonPRoutingCollection)_GetInnerDataItem("CommonPRoutings");
				if (item == null) item = (CommonPRoutingCollection)_CreateInnerDataItem("CommonPRoutings");
				return item;
			}
		}
		
		private void __PrepareInnerItemDataSource_CommonPRoutings(out object objName, out DataView dv, out object[] param) {
			// With no PRoutingId, no data source is supplied.
			if(this.IsPropertyNull("PRoutingId")) {
				dv = null;
				objName = null;
				param = null;
				return;
			}
			DataTable dt = this._DataSource.Table.DataSet.Tables[ConstDef.BusinessItem_Name_CommonPRoutingCollection];
			// The empty filter takes every current row in the table, sorted by PRoutingId.
			dv = new DataView(dt, "", "PRoutingId ASC", DataViewRowState.CurrentRows);
			objName = ConstDef.BusinessItem_Name_CommonPRoutingCollection;  
			// This PRoutingId is passed to the collection constructor as proutingId.
			param = new object[]{ PRoutingId }; 
		}
		#endregion
		public override EntityCommonItem CommonItem { get { return null; } }

		private void __CheckPart() {
			int count = this.CommonPRoutings.Count;
			for (int i = 0; i < count; i++) {
				__CheckInventoryAttribute(this.CommonPRoutings[i]);
			}
		}
		private void __CheckInventoryAttribute(CommonPRouting obj) {
		}

		protected override void _CheckCoherence() {
			// The per-component pass runs before the collection's coherence check.
			__CheckPart();
			this.CommonPRoutings.CheckCoherence();
		}

		public void SetPartId(string invCode, string[] freeItem) {
			// Same rule as CommonPRouting.SetPartId, applied to the entity's own PartId.
			if (invCode.Length > 0) { 
				SelsaRo.U8.WELNOREN.BR.BRPartBizChecker.CheckPartByInvFree(invCode, freeItem);
				this._SetProperty("PartId", SelsaRo.U8.BAS.BE.PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
			} else {
				this.SetPropertyNull("PartId");
			}
		}
	}
}
