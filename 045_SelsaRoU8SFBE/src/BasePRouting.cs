/*
 * Wraps the first row of a PRoutingDs Prouting table as a business entity. Getters read the typed
 * row directly, while setters pass a column name and value to _SetProperty. The __CheckProperty
 * methods validate a new unit code or rate and hand back change arguments that carry the old
 * value. The PRouting inner item is built from ProutingPart[0] of the same dataset. Delete removes
 * the ProutingDInsp rows before the Prouting row.
 */
namespace SelsaRo.U8.SF.BE {
	using System;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.WELNOREN.BR;
	using SelsaRo.U8.WELNOREN.BE;
	using SelsaRo.U8.BAS.BE;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using SelsaRo.U8.WELNOREN.Common;

	/// <summary>
	/// 基础工艺路线
	/// </summary>
	public class BasePRouting : BusinessEntity, IPRouting {

		/// <summary>
		/// Kept so that Delete and _PrepareInnerItemDataSource can reach tables other than
		/// Prouting.
		/// </summary>
		private PRoutingDs __dataSet;
		/// <summary>
		/// Every getter reads this row, so the dataset must hold at least one Prouting row;
		/// indexing [0] on an empty table throws.
		/// </summary>
		private PRoutingDs.ProutingRow __dataSource;

		protected BasePRouting(PRoutingDs doObj) : base("", doObj) {
			__dataSet = doObj;
			__dataSource = doObj.Prouting[0];
			// The base entity is bound to the same row that the getters read.
			_Init(__dataSource);
		}

		protected BasePRouting(string name, PRoutingDs doObj) : base(name, doObj) {
			__dataSet = doObj;
			__dataSource = doObj.Prouting[0];
			_Init(__dataSource);
		}


		/// <summary>
		/// 内码
		/// </summary>
		public int PRoutingId { get { return this.__dataSource.PRoutingId; } }

		/// <summary>
		/// 工艺路线类型：0：父件工艺路线，1：子件工艺路线
		/// </summary>
		public byte RountingType { 
			// The getter reads the column as stored, and the setter goes through _SetProperty
			// under the column name.
			get  { return __dataSource.RountingType; } 
			set { this._SetProperty("RountingType", value); }
		}

		/// <summary>
		/// 关联的BOM内码：工艺路线的父件或者子件的内码
		/// </summary>
		public int VTid { 
			get  { return __dataSource.VTid; } 
			set { this._SetProperty("VTid", value); }
		}

		#region UserDefinedItem
		/// <summary>
		/// 自定义项
		/// </summary>
		public  UserDefinedItems UserDefinedItem { 
			get {
				// The item is created on first access and reused after that.
				UserDefinedItems item = (UserDefinedItems) _GetDirectDataItem("UserDefinedItem"); 
				if (item == null)
					item = (UserDefinedItems) _CreateDirectDataItem("UserDefinedItem");
				return item;
			} 
		}

		protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
			objName = "UserDefinedItem";
			cols = null;
		}
		#endregion 

		/// <summary>
		/// 计价工序
		/// </summary>
		public int ApplyDId { 
			get  { 
				// A null column yields 0, because the typed row getter would throw on DBNull.
				if (this.IsPropertyNull("ApplyDId"))
					return 0;
				return __dataSource.ApplyDId; 
		} 
			set {
			} 
		}


		/// <summary>
		/// 计量单位组
		/// </summary>
		public string OpUnitCode { 
			// This property maps onto the AuxUnitCode column, so checks and null tests use
			// "AuxUnitCode" rather than the property name.
			get  { return __dataSource.AuxUnitCode; } 
			set { this._SetProperty("AuxUnitCode", value); }
		}

		/// <summary>
		/// 业务单位
		/// </summary>
		public MetricUnitRefItem ComMetricUnit {
			get {
				// Returns null when no unit code is set; otherwise it looks the unit up by its
				// code.
				if (this.__dataSource.IsAuxUnitCodeNull())
					return null;
				return MetricUnitRef.Instance[__dataSource.AuxUnitCode];
			}
		}

		/// <summary>
		/// 换算率
		/// </summary>
		public decimal ChangeRate { 
			get  { return __dataSource.ChangeRate; } 
			set { this._SetProperty("ChangeRate", value); }
		}

		/// <summary>
		/// 工艺路线状态
		/// </summary>
		public EnumRoutingState Status { 
				// The stored status value is cast straight to the enum.
				get { return (EnumRoutingState)__dataSource.Status; } 
				set { this._SetProperty("Status", value); }
		}

		/// <summary>
		/// 审核人
		/// </summary>
		public string RelsUser { 
			get  { return __dataSource.RelsUser; } 
			set { this._SetProperty("RelsUser", value); }
		}

		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime RelsDate { 
			get  { return __dataSource.RelsDate; } 
			set { this._SetProperty("RelsDate", value); }
		}

		/// <summary>
		/// 审核时间
		/// </summary>
		public DateTime RelsTime { 
			get  { return __dataSource.RelsTime; } 
			set { this._SetProperty("RelsTime", value); }
		}

		/// <summary>
		/// 关闭人
		/// </summary>
		public string CloseUser { 
			get  { return __dataSource.CloseUser; } 
			set { this._SetProperty("CloseUser", value); }
		}

		/// <summary>
		/// 关闭日期
		/// </summary>
		public DateTime CloseDate { 
			get  { return __dataSource.CloseDate; } 
			set { this._SetProperty("CloseDate", value); }
		}

		/// <summary>
		/// 关闭时间
		/// </summary>
		public DateTime CloseTime { 
			get  { return __dataSource.CloseTime; } 
			set { this._SetProperty("CloseTime", value); }
		}

		/// <summary>
		/// A null unit skips every check and returns null; otherwise the unit is validated through
		/// OpUnitCode rather than newVal, and the old value is recorded.
		/// </summary>
		protected ItemChangeEventArgs __CheckPropertyAuxUnitCode(object oldVal, object newVal) { 
			if(this.IsPropertyNull("AuxUnitCode"))
				return null;
			__CheckOpUnitCode(this.OpUnitCode);
			ItemChangeEventArgs args = new ItemChangeEventArgs("AuxUnitCode");
			args.OldData["AuxUnitCode"] = oldVal;
			return args;
		}

		private void __CheckOpUnitCode(string opunitcode) { 
			// The reference check on the unit runs first, and the check against the part's main
			// unit runs second.
			BRReferenceBEChecker.MetricUnitCheck(opunitcode);
			_CheckPartUnit();
		}

		protected ItemChangeEventArgs __CheckPropertyChangeRate(object oldVal, object newVal) {
			if(this.IsPropertyNull("ChangeRate"))
				return null;
			__CheckChangeRate();
			ItemChangeEventArgs args = new ItemChangeEventArgs("ChangeRate");
			args.OldData["ChangeRate"] = oldVal;
			return args;
		}

		private void __CheckChangeRate() {
			// Zero and negative rates throw, so 0.5 passes and 0 fails.
			if(this.ChangeRate <= 0) { 
				throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
			}
		}

		/// <summary>
		/// Throws when the linked part is valid and its inventory main unit equals the auxiliary
		/// unit. For example, a main unit "PCS" with OpUnitCode "PCS" is rejected.
		/// </summary>
		protected void _CheckPartUnit() { 
			if(this.IsPropertyNull("AuxUnitCode"))
				return;
			// Reading PRouting creates the inner item if it does not exist yet.
			PartRefItem part = this.PRouting.Part;
			if(PartRef.Instance.IsValidRefItem(part) && part.Inventory.ComUnitCode == this.OpUnitCode) {
				//辅计量单位不能与零件的主单位相同
				throw new CheckException(-1014101, this, CResource.CreateResource("U8.SFC.1014101"));
			}
		}

		#region PRouting
		/// <summary>
		/// 所属父项工艺路线行对象
		/// </summary>
		public PRouting PRouting {
			get {
				PRouting item = (PRouting)_GetInnerDataItem("PRouting");
				if(item == null) item = (PRouting)_CreateInnerDataItem("PRouting");
				return item;
			}
		}
		/// <summary>
		/// itemName is ignored, so every inner item gets ProutingPart[0]; that table must have a
		/// row.
		/// </summary>
		protected override void _PrepareInnerItemDataSource(string itemName,
			out object objName, out object data, out string[] cols) {
			objName = null;
			data = __dataSet.ProutingPart[0];
			cols = null;
		}
		#endregion

		public override void Delete() {
			// Returns quietly when there is no dataset or no routing row.
			if(__dataSet == null)
				return;
			if(__dataSet.Prouting.Rows.Count < 1)
				return;
			// A routing in State3 cannot be deleted.
			if(Status == EnumRoutingState.State3) {
				//审核状态不允许删除
				throw new CheckException(-1014101, this, CResource.CreateResource("U8.SFC.1014101"));
			}
			// The loop runs backwards because deleting an added row removes it from Rows, which
			// shifts later indices.
			for(int i = __dataSet.ProutingDInsp.Rows.Count - 1; i >= 0; i--) {
				__dataSet.ProutingDInsp.Rows[i].Delete();
			}
			// The routing row is deleted last, after its inspection rows.
			__dataSet.Prouting.Rows[0].Delete();
		}
	}
}
