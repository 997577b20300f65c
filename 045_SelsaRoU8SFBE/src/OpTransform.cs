/*
 * Wraps the first OpTransform row of an OpTransformDs as a business entity that moves quantities
 * from one production-order routing operation (MoRoutingDId) to another (InMoRoutingDId), under a
 * transform type and an operation status. Changing the out-operation, the in-operation, the type
 * or the status zeroes the five per-status quantities. Changing any of those quantities recomputes
 * TransOutQty as their sum. Validation is split across property handlers, factor checks and
 * _CheckCoherence. These share CheckIsOver, which compares the quantities, scaled by InChangeRate,
 * against the in-memory UseQty. SetMoId and SetMoRoutingId resolve ids from codes and sequence
 * strings, and Delete refuses rows that have a CheckId, a WorkHrId, a positive DeclaredQty or a
 * set BFedFlag.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNORENCommon.GSetup;
using System.Data;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.SF.BE {
	public class OpTransform : BusinessEntity {
		/// <summary>
		/// Binds the entity to row 0 of the dataset's OpTransform table and keeps the dataset
		/// itself so Delete can reach the table later.
		/// </summary>
		public OpTransform(OpTransformDs doObj)
			: base("OpTransform", doObj) {
				__dataSet = doObj;
			__dataSource = doObj.OpTransform[0];
			this._Init(__dataSource);
			// UseQty is not a column, so every new instance starts it at zero until a caller
			// assigns it.
			__useqty = 0;
		}
		/// <summary>
		/// Held only so Delete can check for a null dataset and remove row 0.
		/// </summary>
		private OpTransformDs __dataSet;
		/// <summary>
		/// Row that every column-backed getter reads directly.
		/// </summary>
		private OpTransformDs.OpTransformRow __dataSource;
		/// <summary>
		/// In-memory quantity compared against the scaled transfer quantities in CheckIsOver and
		/// _CheckCoherence; it is never written to the row.
		/// </summary>
		private decimal __useqty;
		/// <summary>
		/// When true, the check that rejects an out-operation of transfer type 2 while OpStatus is
		/// 报工 is skipped, both in __CheckFactorTransformType and in SetMoRoutingId.
		/// </summary>
		private bool __isauto;
		public bool IsAuto {
			get { return __isauto; }
			set { __isauto = value; }
		}

		#region 属性

		public int TransformId {
			get { return __dataSource.TransformId;; }
			set {this._SetProperty("TransformId", value);}
		}
		public string DocCode {
			get { return __dataSource.DocCode;; }
			set {this._SetProperty("DocCode", value);}
		}
		public DateTime DocDate {
			get { return __dataSource.DocDate;; }
			set {this._SetProperty("DocDate", value);}
		}
		public int MoId {
			get { return __dataSource.MoId;; }
			set {this._SetProperty("MoId", value);}
		}
		public int MoDId {
			get { return __dataSource.MoDId;; }
			set {this._SetProperty("MoDId", value);}
		}
		public int MoRoutingId {
			get { return __dataSource.MoRoutingId;; }
			set {this._SetProperty("MoRoutingId", value);}
		}
		/// <summary>
		/// Assigning a new out-operation zeroes all five per-status quantities, so callers must set
		/// quantities after choosing operations.
		/// </summary>
		public int MoRoutingDId {
			get { return __dataSource.MoRoutingDId;; }
			set{
				this._SetProperty("MoRoutingDId", value);
				__UpadteAllQty();
			}
		}
		/// <summary>
		/// A new transform type also clears the five quantities, because the rules in __CheckStatus
		/// and __CheckQty depend on the type.
		/// </summary>
		public EnumTransformType TransformType {
			get { return (EnumTransformType) __dataSource.TransformType;; }
			set{
				this._SetProperty("TransformType", value);
				__UpadteAllQty();
			}
		}
		/// <summary>
		/// The status decides which quantity must stay empty when both operations match, so a
		/// status change clears all five quantities.
		/// </summary>
		public EnumOpStatus OpStatus {
			get { return (EnumOpStatus) __dataSource.OpStatus;; }
			set {
				this._SetProperty("OpStatus", value);
				__UpadteAllQty();
			}
		}
		public decimal TransOutQty {
			get { return __dataSource.TransOutQty;; }
			set {this._SetProperty("TransOutQty", value);}
		}
		/// <summary>
		/// Plain field accessor; writing it does not mark the row or run any check.
		/// </summary>
		public decimal UseQty {
			get { return __useqty; }
			set { __useqty = value; }
		}
		public int InMoRoutingDId {
			get { return __dataSource.InMoRoutingDId;; }
			set {
				this._SetProperty("InMoRoutingDId", value);
				__UpadteAllQty();
			}
		}
		/// <summary>
		/// Each of the five quantity setters below writes its column and then resets TransOutQty to
		/// the new sum.
		/// </summary>
		public decimal QualifiedQty {
			get { return __dataSource.QualifiedQty;; }
			set {
				this._SetProperty("QualifiedQty", value);
				__UpadteTransOutQty();
			}
		}
		public decimal ScrapQty {
			get { return __dataSource.ScrapQty;; }
			set {
				this._SetProperty("ScrapQty", value);
				__UpadteTransOutQty();
			}
		}
		public decimal RefusedQty {
			get { return __dataSource.RefusedQty;; }
			set {
				this._SetProperty("RefusedQty", value);
				__UpadteTransOutQty();
			}
		}
		public decimal DeclareQty {
			get { return __dataSource.DeclareQty;; }
			set {
				this._SetProperty("DeclareQty", value);
				__UpadteTransOutQty();
			}
		}
		public decimal MachiningQty {
			get { return __dataSource.MachiningQty;; }
			set {
				this._SetProperty("MachiningQty", value);
				__UpadteTransOutQty();
			}
		}
		public decimal DeclaredQty {
			get { return __dataSource.DeclaredQty;; }
			set {this._SetProperty("DeclaredQty", value);}
		}
		public string Remark {
			get { return __dataSource.Remark;; }
			set {this._SetProperty("Remark", value);}
		}
		/// <summary>
		/// Returns the direct data item named UserDefinedItem, creating it on first access when the
		/// lookup returns null.
		/// </summary>
		public UserDefinedItems UserDefinedItem {
			get {
				UserDefinedItems objUserDefinedItem = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
				if (objUserDefinedItem == null) {
					objUserDefinedItem = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
				}
				return objUserDefinedItem;
			}
		}
		/// <summary>
		/// Supplies the item name UserDefinedItem and no column list.
		/// </summary>
		private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
			objName = "UserDefinedItem";
			cols = null;
		}
		public int VTid {
			get { return __dataSource.VTid;; }
			set {this._SetProperty("VTid", value);}
		}
		public bool QcFlag {
			get { return __dataSource.QcFlag;; }
			set {this._SetProperty("QcFlag", value);}
		}
		public bool OutQcFlag {
			get { return __dataSource.OutQcFlag;; }
			set {this._SetProperty("OutQcFlag", value);}
		}
		public string InAuxUnitCode {
			get { return __dataSource.InAuxUnitCode;; }
			set {this._SetProperty("InAuxUnitCode", value);}
		}
		/// <summary>
		/// Null when InAuxUnitCode is null; otherwise the unit is looked up in
		/// MetricUnitRef.Instance by that code.
		/// </summary>
		public SelsaRo.U8.BAS.BE.MetricUnitRefItem ComMetricUnit {
			get {
				if (__dataSource.IsInAuxUnitCodeNull())
					return null;
				return SelsaRo.U8.BAS.BE.MetricUnitRef.Instance[__dataSource.InAuxUnitCode];
			}
		}
		public decimal InChangeRate {
			get { return __dataSource.InChangeRate;; }
			set {this._SetProperty("InChangeRate", value);}
		}
		public string ReasonCode {
			get { return __dataSource.ReasonCode;; }
			set {this._SetProperty("ReasonCode", value);}
		}
		/// <summary>
		/// The same null-or-lookup pattern is repeated for ScrapReason, RefusedReason and
		/// QualifiedReason, each keyed by its own code column through ReasonRef.Instance.
		/// </summary>
		public SelsaRo.U8.BAS.BE.ReasonRefItem Reason {
			get {
				if (__dataSource.IsReasonCodeNull())
					return null;
				return SelsaRo.U8.BAS.BE.ReasonRef.Instance[__dataSource.ReasonCode];
			}
		}
		public int QcType {
			get { return __dataSource.QcType;; }
			set {this._SetProperty("QcType", value);}
		}
		public int CheckId {
			get { return __dataSource.CheckId;; }
			set {this._SetProperty("CheckId", value);}
		}
		public int WorkHrId {
			get { return __dataSource.WorkHrId;; }
			set {this._SetProperty("WorkHrId", value);}
		}
		public string ScrapReasonCode {
			get { return __dataSource.ScrapReasonCode;; }
			set {this._SetProperty("ScrapReasonCode", value);}
		}
		public SelsaRo.U8.BAS.BE.ReasonRefItem ScrapReason {
			get {
				if (__dataSource.IsScrapReasonCodeNull())
					return null;
				return SelsaRo.U8.BAS.BE.ReasonRef.Instance[__dataSource.ScrapReasonCode];
			}
		}
		public string RefusedReasonCode {
			get { return __dataSource.RefusedReasonCode;; }
			set {this._SetProperty("RefusedReasonCode", value);}
		}
		public SelsaRo.U8.BAS.BE.ReasonRefItem RefusedReason {
			get {
				if (__dataSource.IsRefusedReasonCodeNull())
					return null;
				return SelsaRo.U8.BAS.BE.ReasonRef.Instance[__dataSource.RefusedReasonCode];
			}
		}
		public string QualifiedReasonCode {
			get { return __dataSource.QualifiedReasonCode;; }
			set {this._SetProperty("QualifiedReasonCode", value);}
		}
		public SelsaRo.U8.BAS.BE.ReasonRefItem QualifiedReason {
			get {
				if (__dataSource.IsQualifiedReasonCodeNull())
					return null;
				return SelsaRo.U8.BAS.BE.ReasonRef.Instance[__dataSource.QualifiedReasonCode];
			}
		}
		public EnumRoutingState Status {
			get { return (EnumRoutingState)__dataSource.Status; }
			set { this._SetProperty("Status", value); }
		}

		public bool BFedFlag {
			get { return __dataSource.BFedFlag; }
			set { this._SetProperty("BFedFlag", value); }
		}
		#endregion

		#region 属性检查
		/// <summary>
		/// Each of these three handlers validates the new id by re-reading the property, so the
		/// value must already be stored, and returns null.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyMoId(object oldVal, object newVal) {
			__CheckMoId();
			return null;
		}
		private ItemChangeEventArgs __CheckPropertyMoDId(object oldVal, object newVal) {
			__CheckMoDId();
			return null;
		}
		private ItemChangeEventArgs __CheckPropertyMoRoutingId(object oldVal, object newVal) {
			__CheckMoRoutingId();
			return null;
		}
		/// <summary>
		/// 委外工序转移单：数量检查（工序转移单，领料单出转入工序检查）
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private ItemChangeEventArgs __CheckFactorQty(ItemChangeEventArgs args) {
			// Runs the status and non-negative checks before the over-quantity test, so those
			// failures throw ahead of any warning.
			__CheckStatus();
			__CheckQty();
			ItemChangeEventArgs changeEventArgs = new ItemChangeEventArgs("Qty");
			changeEventArgs.NewData["ChangedItem"] = "Qty";
			// When CheckIsOver reports excess and OverInFlag is false, the result is only a
			// warning in the returned args. When OverInFlag is true, the same resource is thrown
			// as a CheckException.
			if (CheckIsOver()) {
				if (!MParameters.Instance.OverInFlag) {
					//影响计划生产订单完工量，转入数量已超过转出数量，请确认
					changeEventArgs.Warnings.Add(
						 CResource.CreateResource("U8.SFC.1014090"));
				}
				else {
					//转入数量已超出当前转出数量*转换率，不能保存！
					throw new CheckException(-1014090, this,
						 CResource.CreateResource("U8.SFC.1014090"));
				}
			}
			return changeEventArgs;
		}
		/// <summary>
		/// 委外工序转移单：下达状态、工序类型检查
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private ItemChangeEventArgs __CheckFactorTransformType(ItemChangeEventArgs args) {
			// The changed item name decides which routing-detail id is checked for existence:
			// MoRoutingDId or InMoRoutingDId.
			string changedItem = (string)args.NewData["ChangedItem"];
			if (changedItem == "MoRoutingDId")
				__CheckMoRoutingDId(MoRoutingDId);
			if (changedItem == "InMoRoutingDId")
				__CheckMoRoutingDId(InMoRoutingDId);
			// A type value of 2 from BFMoRouting_GetOpTransTypeByDId, combined with OpStatus 报工,
			// is rejected unless IsAuto is set.
			if (!IsPropertyNull("MoRoutingDId") && !IsAuto) {
				int outType = SFExecutor.BFMoRouting_GetOpTransTypeByDId(MoRoutingDId, this);
				if (outType == 2 && OpStatus == EnumOpStatus.报工)
					//转出工序为外协工序，状态不允许为委外！
					throw new CheckException(-1014143, this,
						 CResource.CreateResource("U8.SFC.1014143"));
			}
			__CheckStatus();
			return null;
		}

		#region 计量单位

		/// <summary>
		/// 计量单位
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyInAuxUnitCode(object oldVal, object newVal) {
			// A null unit code is allowed and yields no args. Otherwise the code must pass
			// MetricUnitCheck, and both old and new values are returned.
			if (IsPropertyNull("InAuxUnitCode"))
				return null;

			BRReferenceBEChecker.MetricUnitCheck(InAuxUnitCode);
			ItemChangeEventArgs args = new ItemChangeEventArgs("InAuxUnitCode");
			args.OldData["InAuxUnitCode"] = oldVal;
			args.NewData["InAuxUnitCode"] = newVal;
			return args;
		}
		/// <summary>
		/// 换算率
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyInChangeRate(object oldVal, object newVal) {
			// A null rate is accepted here, and CheckIsOver then treats it as 1. A non-null rate
			// must be positive, and only the old value is put in the args.
			if (IsPropertyNull("InChangeRate"))
				return null;
			__CheckChangeRate();

			ItemChangeEventArgs args = new ItemChangeEventArgs("InChangeRate");
			args.OldData["InChangeRate"] = oldVal;
			return args;
		}

		/// <summary>
		/// 报工单位换算率检查
		/// </summary>
		private void __CheckChangeRate() {
			// Zero is rejected as well as negatives, e.g. a rate of 0 throws -1019942.
			if (InChangeRate <= 0)
				throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
		}

		#endregion

		#region 原因

		/// <summary>
		/// 入库原因
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyReasonCode(object oldVal, object newVal) {
			// Each reason handler below skips a null code and otherwise validates it with
			// ReasonCheck; none returns change args.
			if (!IsPropertyNull("ReasonCode"))
				BRReferenceBEChecker.ReasonCheck(ReasonCode);

			return null;
		}
		/// <summary>
		/// 报废原因
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyScrapReasonCode(object oldVal, object newVal) {
			if (!IsPropertyNull("ScrapReasonCode"))
				BRReferenceBEChecker.ReasonCheck(ScrapReasonCode);

			return null;
		}
		/// <summary>
		/// 拒收原因
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyRefusedReasonCode(object oldVal, object newVal) {
			if (!IsPropertyNull("RefusedReasonCode"))
				BRReferenceBEChecker.ReasonCheck(RefusedReasonCode);

			return null;
		}
		/// <summary>
		/// 必修原因
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckPropertyQualifiedReasonCode(object oldVal, object newVal) {
			if (!IsPropertyNull("QualifiedReasonCode"))
				BRReferenceBEChecker.ReasonCheck(QualifiedReasonCode);

			return null;
		}

		#endregion

		#endregion

		#region private

		/// <summary>
		/// 单据号检查(有效性及唯一性)
		/// </summary>
		private void __CheckDocCode() {
			// Any existing id greater than 0 for this DocCode counts as a duplicate and throws.
			int id = SFExecutor.BFOpTransForm_GetIdByCode(DocCode, this);
			if (id > 0)
				throw new CheckException(-1019900, this, CResource.CreateResource("U8.BAS.1019900"));
		}
		/// <summary>
		/// 转出转入工序序列与转换类型应满足顺序关系检查
		/// </summary>
		/// <param name="opSeq">转出工序序列</param>
		/// <param name="inOpSeq">转入工序序列</param>
		private void __CheckOpSeq(string opSeq, string inOpSeq) {
			// An empty string on either side skips the ordering check. The sequences are compared
			// as strings: for 顺推 with opSeq "0020" and inOpSeq "0010", CompareTo is negative, so
			// -1014021 is thrown.
			if (opSeq != "" && inOpSeq != "") {
				if (TransformType == EnumTransformType.顺推 && inOpSeq.CompareTo(opSeq) < 0)
					throw new CheckException(-1014021, this, CResource.CreateResource("U8.SFC.1014021"));
				
				// 逆推 requires the in-sequence not to sort after the out-sequence.
				if (TransformType == EnumTransformType.逆推 && inOpSeq.CompareTo(opSeq) > 0)
					throw new CheckException(-1014022, this, CResource.CreateResource("U8.SFC.1014022"));
			}
			
		}
		/// <summary>
		/// 转出转入工序与转换类型应满足状态校验
		/// 转出工序与转入工序检查是否相同，如果相同
		/// 如果相同，则转换类型为顺推时，转出工序状态不等于开始可以存在移入数量
		/// 如果相同，则转换类型为逆推时，转出工序状态不等于完工转出状态可以存在移出数量
		/// </summary>
		private void __CheckStatus() {
			//存在移入检验工序时，检验数量不可输入
			if (!IsPropertyNull("InMoRoutingDId") && DeclareQty > 0 ) {
				// Delegates to __CheckDeclareQty, which also rejects a positive DeclareQty when
				// the in-operation has no QC.
				__CheckDeclareQty();
			}
			// The remaining rules apply only when both operations are set and are the same routing
			// detail.
			if (IsPropertyNull("MoRoutingDId") || IsPropertyNull("InMoRoutingDId"))
				return;
			if (MoRoutingDId == InMoRoutingDId) {
				// The quantity belonging to the current status must be zero, e.g. OpStatus 合格 with
				// QualifiedQty 3 throws -1014023.
				if (((OpStatus == EnumOpStatus.开始 && MachiningQty != 0) ||
					(OpStatus == EnumOpStatus.报工 && DeclareQty != 0) ||
					(OpStatus == EnumOpStatus.合格 && QualifiedQty != 0) ||
					(OpStatus == EnumOpStatus.拒收 && RefusedQty != 0) ||
					(OpStatus == EnumOpStatus.报废 && ScrapQty != 0)))
					//转出工序和转入工序相同时，工序状态为[开始、报工、合格、拒收、报废]时，对应数量应该为空！
					throw new CheckException(-1014023, this, CResource.CreateResource("U8.SFC.1014023"));

				// For 顺推, only status 开始 may carry MachiningQty when both operations match.
				if (TransformType == EnumTransformType.顺推) {
					if(OpStatus == EnumOpStatus.报工 || OpStatus == EnumOpStatus.合格 || OpStatus == EnumOpStatus.拒收 || OpStatus == EnumOpStatus.报废)
						if (MachiningQty != 0)
							//设置转出量时，转出与转入工序相同、顺推情况下、状态为开始时才可以设置转出量！
							throw new CheckException(-1014073, this, CResource.CreateResource("U8.SFC.1014073"));
				}
				// For 逆推 on the same operation, status 开始 is rejected whatever the quantities are.
				if (TransformType == EnumTransformType.逆推) {
					if (OpStatus == EnumOpStatus.开始)
						//设置转出量时，转出与转入工序相同、逆推情况下、状态不应为开始！
						throw new CheckException(-1014076, this, CResource.CreateResource("U8.SFC.1014076"));
				}
			}
		}

		/// <summary>
		/// 在明细表号检查时可调用
		/// </summary>
		public void CheckMoRoutingDId() {
			// Unlike __CheckStatus, the declare check here is gated on MoRoutingDId being set.
			// __CheckDeclareQty still tests InMoRoutingDId itself.
			if (!IsPropertyNull("MoRoutingDId") && DeclareQty > 0) {
				__CheckDeclareQty();
			}
			if (IsPropertyNull("MoRoutingDId") || IsPropertyNull("InMoRoutingDId"))
				return;
			if (MoRoutingDId == InMoRoutingDId) {
				if (((OpStatus == EnumOpStatus.开始 && MachiningQty != 0) ||
					(OpStatus == EnumOpStatus.报工 && DeclareQty != 0) ||
					(OpStatus == EnumOpStatus.合格 && QualifiedQty != 0) ||
					(OpStatus == EnumOpStatus.拒收 && RefusedQty != 0) ||
					(OpStatus == EnumOpStatus.报废 && ScrapQty != 0))) {
					// Clears MoRoutingDId before each throw, so a rejected pairing leaves the
					// out-operation empty rather than keeping the conflicting value.
					SetPropertyNull("MoRoutingDId");
					//转出工序和转入工序相同时，工序状态为[开始、报工、合格、拒收、报废]时，对应数量应该为空！
					throw new CheckException(-1014023, this, CResource.CreateResource("U8.SFC.1014023"));
				}

				if (TransformType == EnumTransformType.顺推) {
					if (OpStatus == EnumOpStatus.报工 || OpStatus == EnumOpStatus.合格 || OpStatus == EnumOpStatus.拒收 || OpStatus == EnumOpStatus.报废)
						if (MachiningQty != 0) {
							SetPropertyNull("MoRoutingDId");
							//设置转出量时，转出与转入工序相同、顺推情况下、状态为开始时才可以设置转出量！
							throw new CheckException(-1014073, this, CResource.CreateResource("U8.SFC.1014073"));
						}
				}
				if (TransformType == EnumTransformType.逆推) {
					if (OpStatus == EnumOpStatus.开始) {
						// For 逆推 with status 开始, this variant throws only when one of the other
						// four quantities is nonzero, where __CheckStatus throws unconditionally.
						if (QualifiedQty != 0 || RefusedQty != 0 || ScrapQty != 0 || DeclareQty != 0) {
							SetPropertyNull("MoRoutingDId");
							//设置转出量时，转出与转入工序相同、逆推情况下、状态不应为开始！  
							throw new CheckException(-1014076, this, CResource.CreateResource("U8.SFC.1014076"));
						}
					}
				}

			}
		}

		/// <summary>
		/// 生产订单存在性及下达PlanLotID
		/// </summary>
		private void __CheckMoId() {
			// The message argument is the numeric MoId, not a code.
			if (!MOMExecutor.BFMom_IsMoIdExist(MoId, this)) {
				//生产订单MoCode不存在或尚未下达!
				throw new CheckException(-1013006, this,
					 CResource.CreateResource("U8.MOM.1013006", MoId));
			}
		}



		/// <summary>
		/// 生产订单子表存在性、下达
		/// </summary>
		private void __CheckMoDId() {
			// Three gates in order: the order line exists, the current user is authorised for it
			// in shop-floor use, and the line is flagged for shop-floor transfer via
			// BFMom_IsMoTranSfcByMoDId.
			if (!MOMExecutor.BFMom_IsMoDIdExist(MoDId, this)) {
				//生产订单MoCode不存在或尚未下达!
				throw new CheckException(-1013006, this,
					 CResource.CreateResource("U8.MOM.1013006", MoDId));
			}
			//生产订单有效权限
			if (!SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(MoDId, this))
				throw new CheckException(-1020019, this, CResource.CreateResource(
					"U8.BOM.1020019"));

			if (!MOMExecutor.BFMom_IsMoTranSfcByMoDId(MoDId, this)) {
				throw new CheckException(-1013009, this, CResource.CreateResource(
					"U8.MOM.1013009", MoDId));
			}
		}

		/// <summary>
		/// 生产订单工艺存在性
		/// </summary>
		private void __CheckMoRoutingId() {
			if (!SFExecutor.BFMoRouting_IsIdExist(MoRoutingId, this)) {
				//生产订单工序不存在或与当前生产订单不匹配！
				throw new CheckException(-1014020, this,
					 CResource.CreateResource("U8.SFC.1014020"));
			}
		}
		/// <summary>
		/// Shared by both operation fields; the id to check is passed in rather than read from a
		/// property.
		/// </summary>
		private void __CheckMoRoutingDId(int moroutingDId) {
			if (!SFExecutor.BFMoRouting_IsDIdExist(moroutingDId, this)) {
				//生产订单工序不存在或与当前生产订单不匹配！
				throw new CheckException(-1014020, this,
					 CResource.CreateResource("U8.SFC.1014020"));
			}
		}
		/// <summary>
		/// 非检验工序，报工数不应大于0
		/// </summary>
		private void __CheckDeclareQty() {
			// A set in-operation that BFMoRouting_IsQcByDId reports as non-QC may not carry a
			// positive DeclareQty.
			if (!IsPropertyNull("InMoRoutingDId") && !SFExecutor.BFMoRouting_IsQcByDId(InMoRoutingDId,this) 
				&& DeclareQty > 0)
				//转入不是检验工序但是报工量大于0
				throw new CheckException(-1014025, this,
					 CResource.CreateResource("U8.SFC.1014025"));
		}
		/// <summary>
		/// 不允许出现负数
		/// </summary>
		private void __CheckQty() {
			// TransOutQty is checked too, although it is derived from the other five.
			if (TransOutQty < 0 || QualifiedQty < 0 || ScrapQty < 0 || 
				RefusedQty < 0 || MachiningQty < 0 || DeclareQty < 0) {
				//转出数量、合格率、报废率、拒收率、良率、报工不允许出现负数
				throw new CheckException(-1019945, this,
					 CResource.CreateResource("U8.BAS.1019945"));
			}

			// Under 逆推, any excess over UseQty fails, whatever the operations and status are.
			if (TransformType == EnumTransformType.逆推 && CheckIsOver()) {
				//逆推情况下转出数量应小于转入数量
				throw new CheckException(-1014026, this,
					 CResource.CreateResource("U8.SFC.1014026"));
			}
			if (IsPropertyNull("MoRoutingDId") || IsPropertyNull("InMoRoutingDId"))
				return;
			//转出和转入相同时如果状态不是开始，则转出数量应小于转入数量
			if (MoRoutingDId == InMoRoutingDId && OpStatus != EnumOpStatus.开始 && CheckIsOver()) {
				throw new CheckException(-1014026, this,
					 CResource.CreateResource("U8.SFC.1014026"));
			}
			//转出和转入不相同时,顺推情况下，如果转出工序的状态是报废，报工入库应该小于转入和转出数量和
			if ((MoRoutingDId != InMoRoutingDId) && (TransformType == EnumTransformType.顺推)
				&& (OpStatus == EnumOpStatus.报废) && CheckIsOver()) {
				throw new CheckException(-1014026, this,
					 CResource.CreateResource("U8.SFC.1014026"));

			}
		}

		/// <summary>
		/// Returns true when the scaled quantities exceed UseQty by more than 0.000001. For
		/// example, quantities of 8+1+0+0+1 = 10 at rate 0.5 give 5, and with UseQty 4 the surplus
		/// of 1 returns true. With UseQty 5 the surplus is 0, which returns false.
		/// </summary>
		private bool CheckIsOver() { 
			decimal InRate = 1;
			// A null rate is treated as 1, so the raw sum is compared directly.
			if (!IsPropertyNull("InChangeRate"))
				InRate = InChangeRate;
			decimal changerate = QualifiedQty + ScrapQty + RefusedQty + MachiningQty + DeclareQty;
			decimal surplus = changerate * InRate - UseQty;
			//处理小数位数导致不一致的情况，所有当小数位数达到小数点后6位时，均认为相等。
			decimal differ = 0.000001M;
			return surplus > differ;
		}
		private void __CheckDataIntegrity() {
			// Rejects a transfer in which all five per-status quantities are zero; TransOutQty is
			// not consulted.
			if (MachiningQty == 0 && DeclareQty == 0 && QualifiedQty == 0 && RefusedQty == 0 && ScrapQty == 0) {
				//车间转移量！
				throw new CheckException(-1014035, this,
					 CResource.CreateResource("U8.SFC.1014035"));
			}
		}
		/// <summary>
		/// Writes TransOutQty through _SetPropertyValue as the sum of the five quantities, e.g.
		/// 2+0+5+1+0 = 8.
		/// </summary>
		private void __UpadteTransOutQty() {
			// 直接DataSource修改属性无法引发“明细表号”检查
			_SetPropertyValue("TransOutQty", MachiningQty + DeclareQty + QualifiedQty + RefusedQty + ScrapQty);
		}
		/// <summary>
		/// Zeroes the five quantities through _SetPropertyValue, so the quantity setters and their
		/// TransOutQty recalculation are not run from here.
		/// </summary>
		private void __UpadteAllQty() {
			// 直接DataSource修改属性无法引发“明细表号”检查
			_SetPropertyValue("MachiningQty", 0);
			_SetPropertyValue("DeclareQty", 0);
			_SetPropertyValue("QualifiedQty", 0);
			_SetPropertyValue("RefusedQty", 0);
			_SetPropertyValue("ScrapQty", 0);
		}
		#endregion

		/// <summary>
		/// An empty moCode does nothing, and a moSeq of zero or less sets only MoId. MoId is stored
		/// before the line is resolved, so a later throw leaves MoId already changed.
		/// </summary>
		public void SetMoId(string moCode, int moSeq) {
			if (moCode.Length > 0) {
				int moid = MOMExecutor.BFMom_GetMoIdByCode(moCode, this);
				if (moid < 1) {
					//生产订单MoCode不存在或尚未下达!
					throw new CheckException(-1013006, this,
						 CResource.CreateResource("U8.MOM.1013006", moCode));
				}
				// 直接DataSource修改属性无法引发“明细表号”检查
				_SetPropertyValue("MoId", moid);
				if (moSeq > 0) {
					// The line id is resolved from code and sequence, and must then pass the same
					// authorisation and transfer gates as __CheckMoDId before MoDId is stored.
					int moDid = MOMExecutor.BFMom_GetMoDIdByCode(moCode, moSeq, 3, this);
					if (moDid < 1) {
						//生产订单MoCode不存在或尚未下达!
						throw new CheckException(-1013006, this,
							 CResource.CreateResource("U8.MOM.1013006", moCode + "+" + moSeq));
					}
					// 直接DataSource修改属性无法引发“明细表号”检查
					if (!SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(moDid, this))
						throw new CheckException(-1020019, this, CResource.CreateResource(
							"U8.BOM.1020019"));
					if (!MOMExecutor.BFMom_IsMoTranSfcByMoDId(moDid, this))
						throw new CheckException(-1013009, this, CResource.CreateResource(
							"U8.MOM.1013009", moCode + "+" + moSeq));
					_SetPropertyValue("MoDId", moDid);
				}
			}
		}
		/// <summary>
		/// 根据转入转出工序序列来设置转入转出工序及其子表号
		/// </summary>
		/// <param name="opSeq"></param>
		/// <param name="inOpSeq"></param>
		public void SetMoRoutingId(string opSeq, string inOpSeq) {
			// The sequence order is validated before any lookup. If MoDId is null, nothing else
			// happens.
			__CheckOpSeq(opSeq, inOpSeq);
			if (!IsPropertyNull("MoDId")) {
				int[] moRoutingIds = SFExecutor.BFMoRouting_GetIdByMoDId(MoDId, this);
				// Only the first id returned for the order line is used. A value not above 0
				// throws -1013009.
				if (moRoutingIds[0] > 0) {
					_SetPropertyValue("MoRoutingId", moRoutingIds[0]);

					if (opSeq != "") {
						int moRoutingDId = SFExecutor.BFMoRouting_GetDIdByOpSeq(MoDId, opSeq, this);
						if (moRoutingDId > 0) {
							if (!IsAuto) {
								int ftype = SFExecutor.BFMoRouting_GetOpTransTypeByDId(moRoutingDId, this);
								if (ftype == 2 && OpStatus == EnumOpStatus.报工)
									//转出工序为外协工序，状态不允许为委外！
									throw new CheckException(-1014143, this,
										 CResource.CreateResource("U8.SFC.1014143"));
							}
							// Stored without the property setter, so the quantities are cleared
							// explicitly on the next step. OutQcFlag then follows the QC state of
							// the new out-operation.
							_SetPropertyValue("MoRoutingDId", moRoutingDId);
							// 直接DataSource修改属性无法引发
							__UpadteAllQty();
							OutQcFlag = SFExecutor.BFMoRouting_IsQcByDId(MoRoutingDId, this);
						}
						else {
							//生产订单工序不存在或尚未下达!
							throw new CheckException(-1014020, this,
								 CResource.CreateResource("U8.SFC.1014020"));
						}
					}
					else {
						//设置为空
						SetPropertyNull("MoRoutingDId");
					}
					// An empty in-sequence clears InMoRoutingDId, just as an empty out-sequence
					// clears MoRoutingDId above.
					if (inOpSeq.Length > 0) {
						int moRoutingDId = SFExecutor.BFMoRouting_GetDIdByOpSeq(MoDId, inOpSeq, this);
						if (moRoutingDId > 0) {
							// Unlike the out-operation, this goes through _SetProperty, and QcFlag
							// is then set from the QC state of the resolved in-operation.
							_SetProperty("InMoRoutingDId", moRoutingDId);
							// 直接DataSource修改属性无法引发
							__UpadteAllQty();
							//如果转入工序具有检验数据，才能输入检验数量等属性
							QcFlag = SFExecutor.BFMoRouting_IsQcByDId(InMoRoutingDId, this);
						}
						else {
							//生产订单工序不存在或尚未下达!
							throw new CheckException(-1014020, this,
								 CResource.CreateResource("U8.SFC.1014020"));
						}
					}
					else
						SetPropertyNull("InMoRoutingDId");
				}
				else {
					//生产订单MoCode不存在或尚未下达!
					throw new CheckException(-1013009, this,
						 CResource.CreateResource("U8.MOM.1013009", MoDId));
				}
			}
		}

		/// <summary>
		/// Runs only for newly added rows; modified or unchanged rows skip every check here.
		/// </summary>
		protected override void _CheckCoherence() {
			if (ItemState != DataRowState.Added)
				return;
			__CheckDataIntegrity();
			__CheckMoDId();
			__CheckDeclareQty();
			__CheckQty();
			decimal InRate = 1;
			if (!IsPropertyNull("InChangeRate"))
				InRate = InChangeRate;
			// Unlike CheckIsOver, this test has no tolerance. With OverInFlag set, a UseQty of
			// 4.9999999 against a scaled sum of 5 throws.
			if (UseQty < ((MachiningQty+DeclareQty+QualifiedQty+RefusedQty+ScrapQty)*InRate) && MParameters.Instance.OverInFlag)
				//转入数量已超出当前转出数量*转换率，不能保存！
				throw new CheckException(-1014090, this, CResource.CreateResource("U8.SFC.1014090"));
		}

		/// <summary>
		/// 删除时检查单据是否对应检验信息，对应检验信息的单据不允许单独删除
		/// </summary>
		public override void Delete() {
			// A missing dataset is a silent no-op. Otherwise __MayDelete may throw before any row
			// is touched.
			if (__dataSet == null )
				return;
			__MayDelete();
			if (__dataSet.OpTransform.Rows.Count < 1)
				return;
			// Only row 0 is marked deleted, matching the row bound in the constructor.
			__dataSet.OpTransform.Rows[0].Delete();
		}

		/// <summary>
		/// 如果下达量非空，不应该删除
		/// </summary>
		private void __MayDelete() {
			// Each linked value blocks deletion with its own code: CheckId, WorkHrId, a
			// DeclaredQty above zero, then BFedFlag, checked in that order.
			if(!IsPropertyNull("CheckId"))
				//该单单据与检验单对应，不允许删除！
				throw new CheckException(-1014130, this, CResource.CreateResource(
					"U8.SFC.1014130"));
			if(!IsPropertyNull("WorkHrId"))
				//该单单据与工时单对应，不允许删除！
				throw new CheckException(-1014131, this, CResource.CreateResource(
					"U8.SFC.1014131"));
			if (DeclaredQty > 0)
				//该转移单下达量大于0，不允许删除
				throw new CheckException(-1014132, this, CResource.CreateResource(
					"U8.SFC.1014132"));
			if(BFedFlag)
				//该单据已经进行工序财务结转，不允许删除
				throw new CheckException(-1014133, this, CResource.CreateResource(
					"U8.SFC.1014133"));
		}
	}
}
