/*
 * Backs the shift-split screen for one routing step of a production order: each step in the
 * routing entity has its own list of shift rows giving quantity, work shift, employee and machine.
 * InitEntryData must run first: it receives the routing entity, the starting step index, the order
 * DataSet and a program code, and keeps a copy of the routing DataSet to hand back on close. The
 * header properties format the current step and the order's first row as strings, and the grid
 * properties do the same for the shift row at _CurrentDetailPropertyRow. The two XML builders
 * gather these values for display, and the Load* methods move CurrentId and repoint the current
 * step. Save and QueryClose check row integrity, and only the FC03006 program persists anything.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

using SelsaRo.U8.SF.BE;
using U8BAS = SelsaRo.U8.BAS.BE;
using U8SF = SelsaRo.U8.SF.BE;

using System.Data.SqlClient;
using System.Collections.Generic;

using MomParameter = SelsaRo.U8.MO.BE.MomParameter;

namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	///工序转移FC02002(生产订单)
	/// </summary>
    public class FC02002_Shift : DPBill, IPageUpDown, IDataLoad, IBillCommand
	{
		/// <summary>
		/// Passes the fixed "SFC" string to the DPBill base constructor. Every field stays at its
		/// default until InitEntryData runs, so no property may be read before that call.
		/// </summary>
		public FC02002_Shift():base("SFC")
		{
			
		}
		#region 类成员字段
        /// <summary>
        /// The routing entity received in InitEntryData. Its MoRoutingDetails list is what
        /// CurrentId indexes, and Delete and Save act on it.
        /// </summary>
        private MoRouting __moRouting;
        /// <summary>
        /// The routing step now shown. It is null after Delete, and then Save returns -1 and both
        /// XML builders emit empty data until a Load* method or New sets it again.
        /// </summary>
        private MoRoutingDetail __detail;
        /// <summary>
        /// A copy of the routing DataSet made on entry. QueryClose always returns it under
        /// "EntityDataSet", whether the user confirmed or cancelled, so it holds the state from
        /// before any edits.
        /// </summary>
        private MoRoutingDs __copyData;
        /// <summary>
        /// The order data passed in. Only the first row of its first table is ever read, for
        /// MoCode, SortSeq, PartId and Qty.
        /// </summary>
        private DataSet __orderdata;
        /// <summary>
        /// The program code from the caller. The value "FC03006" makes New and Delete do nothing
        /// and makes Save write the routing through SFExecutor.
        /// </summary>
        private string __program = string.Empty;
        /// <summary>
        /// Index of the current step in MoRoutingDetails. It is -1 until InitEntryData assigns the
        /// "Row" entry.
        /// </summary>
        private int __currentId = -1;
		#endregion
		
		#region 工序转移单业务实体
        /// <summary>
        /// 工艺路线业务实体
        /// </summary>
        protected BusinessRowCollection _Details
        {
            get
            {
                // Returns the live shift collection of the current step. When __detail is null
                // this throws NullReferenceException, which DeleteDetail catches and wraps.
                return __detail.MoRoutingDShifts;
            }
        }


        /// <summary>
        /// 生产订单变量
        /// </summary>
        /// <return>string</return>
        ///
        public string MoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    // When __orderdata is set but its first table has no rows, the Rows indexer
                    // throws instead of returning "".
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生产订单序号变量
        /// </summary>
        /// <return>string</return>
        ///
        public string MoSeq
        {
            get
            {
                if (__orderdata != null)
                {

                    // Goes through Convert.ToInt32 before turning the value into text, so a stored
                    // decimal 2.00 is shown as "2". A fractional value is rounded by
                    // Convert.ToInt32.
                    return Convert.ToString(Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SortSeq"]));
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生产订单存货Id
        /// </summary>
        /// <return>string</return>
        ///
        public string PartId
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["PartId"]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生产订单存货Part
        /// </summary>
        /// <return>string</return>
        ///
        public U8BAS.PartRefItem Part
        {
            get
            {
                // PartId is "" only when there is no order data, so Part is then null. Otherwise
                // PartId is parsed as an int, and non-numeric text would throw FormatException.
                if (PartId == "")
                {
                    return null;
                }
                else
                {
                    return U8BAS.PartRef.Instance[Convert.ToInt32(PartId)];
                }
            }
        }

        /// <summary>
        /// 从生产订单读出存货编码
        /// </summary>
        /// <return>string</return>
        public string InvCode
        {
            get
            {
                string code = "";
                // The inventory properties below all check IsValidPart first, so an order with no
                // resolvable part shows blanks instead of throwing.
                if (U8BAS.BASBEValidater.IsValidPart(this.Part))
                {
                    code = this.Part.InvCode;
                }
                return code;
            }
        }

        /// <summary>
        /// 从生产订单读出存货名称
        /// </summary>
        /// <return>string</return>
        public string InvName
        {
            get
            {
                string name = "";
                if (U8BAS.BASBEValidater.IsValidPart(this.Part))
                {
                    name = this.Part.Inventory.InvName;
                }
                return name;
            }
        }

        /// <summary>
        /// 从生产订单读出存货规格型号
        /// </summary>
        /// <return>string</return>
        public string InvStd
        {
            get
            {
                string std = "";
                if (U8BAS.BASBEValidater.IsValidPart(this.Part))
                {
                    std = this.Part.Inventory.InvStd;
                }
                return std;
            }
        }

        /// <summary>
        /// 从生产订单读出存货辅助信息
        /// </summary>
        /// <return>string</return>
        public string InvAddCode
        {
            get
            {
                string invAddCode = "";
                if (U8BAS.BASBEValidater.IsValidPart(this.Part))
                {
                    invAddCode = this.Part.Inventory.InvAddCode;
                }
                return invAddCode;
            }
        }

        /// <summary>
        /// 工艺路线Detail工序号变量
        /// </summary>
        /// <return>string</return>
        public string DOpSeq
        {
            get
            {
                string opSeq = "";
                // An OpSeq that is null on the step is shown as ""; the setter turns "" back into
                // a null property.
                if (!__detail.IsPropertyNull("OpSeq"))
                {
                    opSeq = __detail.OpSeq.ToString();
                }
                return opSeq;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("OpSeq");
                }
                else
                {
                    __detail.OpSeq = value;
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail工序编码变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DOpCode
        {
            get
            {
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    // Reads OpCode through the Operation reference only when OperationId is set;
                    // the step itself stores no code.
                    return __detail.Operation.OpCode;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail工序描述变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DDescription
        {
            get
            {
                if (!__detail.IsPropertyNull("Description"))
                {
                    return __detail.Description;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Description");
                }
                else
                {
                    __detail.Description = value;
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail工作中心编码变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DWcCode
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    // The work centre code and description both depend only on WcId being set and
                    // are resolved through the WorkCenter reference.
                    return __detail.WorkCenter.WcCode;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Unlike the other setters there is no empty-string branch here; whatever SetWcId
                // does with "" decides the outcome.
                __detail.SetWcId(value);
            }
        }

        /// <summary>
        /// 工艺路线Detail工作中心描述变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DWcDescription
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WorkCenter.Description;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail委外加工变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DSubFlag
        {
            get
            {
                if (!__detail.IsPropertyNull("SubFlag"))
                {
                    // A null SubFlag is shown as the display text for false, so unset steps look
                    // in-house.
                    return this._GetDisplayValue(__detail.SubFlag);
                }
                else
                {
                    return this._GetDisplayValue(false);
                }
            }
            set
            {
                // _GetBoolValue turns the display text back into a bool. Because DSVendorCode
                // reads SubFlag, this setter has to run before the vendor is set.
                __detail.SubFlag = this._GetBoolValue(value);
            }
        }

        /// <summary>
        /// 工艺路线Detail委外供应商变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DSVendorCode
        {
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    return __detail.SVendorCode;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // The vendor is cleared when the text is empty or the step is not outsourced, so a
                // vendor code survives only while SubFlag is true. Setting the vendor before the
                // flag loses it.
                if (value.Equals("") || !__detail.SubFlag)
                {
                    __detail.SetPropertyNull("SVendorCode");
                }
                else
                {
                    __detail.SVendorCode = value;
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail委外供应商变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DVenName
        {
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    // The vendor name is looked up through the Vendor reference only when a vendor
                    // code is stored.
                    return __detail.Vendor.VenName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail开工时间变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DStartDate
        {
            get
            {
                if (!__detail.IsPropertyNull("StartDate"))
                {
                    return __detail.StartDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored without error, leaving the
                // stored date unchanged. The empty branch below is reached only if that check
                // accepts "".
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("StartDate");
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture, and the getter shows
                    // only the short date part.
                    __detail.StartDate = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail完工时间变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DDueDate
        {
            get
            {
                if (!__detail.IsPropertyNull("DueDate"))
                {
                    return __detail.DueDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Same rule as DStartDate: invalid text is ignored, and valid text replaces the
                // due date.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("DueDate");
                }
                else
                {
                    __detail.DueDate = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail计划合格数量变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DQualifiedQty
        {
            get
            {
                if (!__detail.IsPropertyNull("QualifiedQty"))
                {
                    return __detail.QualifiedQty.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("QualifiedQty");
                }
                else
                {
                    // Non-numeric text makes Convert.ToDecimal throw FormatException; there is no
                    // validity check here.
                    __detail.QualifiedQty = Convert.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail备注变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DRemark
        {
            get
            {
                if (!__detail.IsPropertyNull("Remark"))
                {
                    return __detail.Remark;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Remark");
                }
                else
                {
                    __detail.Remark = value;
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail是否报工变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DIsReport
        {
            get
            {
                if (!__detail.IsPropertyNull("ReportFlag"))
                {
                    // The null check is on "ReportFlag" while the value comes from IsReportPoint.
                    // An unset flag is shown as true.
                    return this._GetDisplayValue(__detail.IsReportPoint);
                }
                else
                {
                    return this._GetDisplayValue(true);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail是否成套变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DIsBF
        {
            get
            {
                if (!__detail.IsPropertyNull("BFFlag"))
                {
                    // Defaults when the flag is null: BF and plan-sub show false, report and fee
                    // show true.
                    return this._GetDisplayValue(__detail.IsBF);
                }
                else
                {
                    return this._GetDisplayValue(false);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail是否计算费用
        /// </summary>
        /// <return>string</return>
        ///
        public string DIsFee
        {
            get
            {
                if (!__detail.IsPropertyNull("FeeFlag"))
                {
                    return this._GetDisplayValue(__detail.IsFee);
                }
                else
                {
                    return this._GetDisplayValue(true);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail是否自制
        /// </summary>
        /// <return>string</return>
        ///
        public string DIsPlanSub
        {
            get
            {
                if (!__detail.IsPropertyNull("PlanSubFlag"))
                {
                    return this._GetDisplayValue(__detail.IsPlanSub);
                }
                else
                {
                    return this._GetDisplayValue(false);
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail提前期天数
        /// </summary>
        /// <return>string</return>
        ///
        public string DDeliverDays
        {
            get
            {
                if (!__detail.IsPropertyNull("DeliveryDays"))
                {
                    return __detail.DeliveryDays.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail辅助计量单位变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DOpUnitCode
        {
            get
            {
                // The null check is on "AuxUnitCode" while the value comes from OpUnitCode;
                // DOpUnitName resolves the name through ComMetricUnit under the same check.
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.OpUnitCode.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail辅助计量单位名称变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DOpUnitName
        {
            get
            {
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.ComMetricUnit.UnitName.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 工艺路线Detail换算率变量
        /// </summary>
        /// <return>string</return>
        ///
        public string DChangeRate
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    return __detail.ChangeRate.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生产订单数量变量
        /// </summary>
        /// <return>string</return>
        ///
        public string MoQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["Qty"]);
                }
                else
                {
                    // Without order data the quantity is "0" rather than "", so DAuxMoQty still
                    // parses it.
                    return "0";
                }
            }
        }

        /// <summary>
        /// 生产订单辅数量
        /// </summary>
        /// <return>string</return>
        ///
        private string DAuxMoQty
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    // The auxiliary order quantity is the order quantity divided by the conversion
                    // rate, for example MoQty 100 and ChangeRate 4 give "25". A rate of 0 would
                    // raise DivideByZeroException.
                    return (Convert.ToDecimal(this.MoQty) / __detail.ChangeRate).ToString();
                }
                return "";
            }
        }

		#region 表体自定义项
		public string GetUserDefinedItemProperty(int index)
		{
			// The header builder calls this with indexes 22 to 37 only.
			return 	__detail.UserDefinedItem[index].ToString();
		}
		public void SetUserDefinedItemProperty(int index,string val)
		{
			__detail.UserDefinedItem[index] = val;
		}
		
		#endregion
		
		#region 存货图号属性
		/// <summary>
		/// 获取存货图号
		/// </summary>
		/// <value>存货图号</value>
		public string BasEngineerFigNo
		{
			get
			{
				string __retVal = "";
				// Returns "" unless the part is valid and its BasEngineerFigNo is not null.
				if (U8BAS.BASBEValidater.IsValidPart(this.Part)&&!this.Part.IsPropertyNull("BasEngineerFigNo"))
				{
					__retVal=this.Part.BasEngineerFigNo;
				}
				return __retVal;
			}
		}
		#endregion
		
		#region 生产订单变量
		/// <summary>
		/// 生产订单制单人
		/// </summary>
		/// <value></value>
		/// <return>string</return>
		/// <remarks></remarks>
		public string CreateUser
		{
			get
			{
				// A missing CommonItem or an unset creator shows as empty.
				if( __moRouting.CommonItem==null || __moRouting.CommonItem.IsPropertyNull("CreateUser"))
				{
					return string.Empty;
				}
				string __createUserCode = __moRouting.CommonItem.CreateUser;
				U8BAS.UserRefItem createUser = U8BAS.UserRef.Instance[__createUserCode];
				if (U8BAS.BASBEValidater.IsValidUser(createUser ) && !createUser.IsPropertyNull("UserName"))
				{
					return createUser.UserName;
				}
				// When the user code does not resolve to a valid user with a name, the raw code is
				// shown instead of a name.
				return __createUserCode;				
			}
		}
		#endregion
		#endregion		
        
        #region DataGrid 明细列属性

		/// <summary>
		/// 行内数据个数
		/// </summary>
        /// <returns></returns>
        protected override int _DetailCount
        {
            // The grid row count is always the shift count of the current step, so __detail must
            // be set before the base class reads it.
            get { return __detail.MoRoutingDShifts.Count; }
        }

		/// <summary>
		/// 生产转移序号
		/// </summary>
        private string __detailDSortSeq
		{
			get
			{
				// Each grid property below reads the shift row at _CurrentDetailPropertyRow, which
				// _ApplyDetailXmlSchemaAndData sets before each row's reads.
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				if (!__moRoutingDShift.IsPropertyNull("SortSeq"))
				{
					__retVal = __moRoutingDShift.SortSeq.ToString();
				}
				return __retVal;
			}
			set
			{
				// Empty text leaves the sequence unchanged rather than clearing it. Non-numeric
				// text throws in Convert.ToInt32.
				if (!value.Equals(""))
				{
					__detail.MoRoutingDShifts[this._CurrentDetailPropertyRow].SortSeq = Convert.ToInt32(value);
				}
			}
		}
		
		/// <summary>
		/// 班组代码
		/// </summary>
        private string __detailDCode
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				if (U8BAS.BASBEValidater.IsValidWorkShift(__moRoutingDShift.WorkShift))
				{
					__retVal = __moRoutingDShift.WorkShift.Code;
				}
				
				return __retVal;
			}
			set
			{
				if (!value.Equals(""))
				{
					// SetWorkShiftId resolves the typed code. Empty text keeps the current shift,
					// so this column cannot be cleared from here.
					__detail.MoRoutingDShifts[this._CurrentDetailPropertyRow].SetWorkShiftId(value);
				}
			}
		}
		
		/// <summary>
		/// 班组名称
		/// </summary>
        private string __detailDWsDescription
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				if (U8BAS.BASBEValidater.IsValidWorkShift(__moRoutingDShift.WorkShift))
				{
					__retVal = __moRoutingDShift.WorkShift.Description;
				}
				
				return __retVal;
			}
		}
		
		/// <summary>
		/// 生产量
		/// </summary>
        private string __detailDQty
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				// The getter writes state: every read copies the routing's order quantity onto the
				// row and turns a null Qty into 0.
				__moRoutingDShift.MoQty=__moRouting.MoQty;
				string __retVal = "";
				
				if (__moRoutingDShift.IsPropertyNull("Qty")) 
				{
					__moRoutingDShift.Qty = 0;
				}
				// Auto-fills a new, untouched row with what is left of the order quantity. This
				// happens only while all rows together total less than MoQty, the row was added,
				// its Qty is 0 and isnew holds. Example: MoQty 100 and existing rows 30 and 50
				// give GetAllQty 80, so the new row receives 20.
				if(__detail.MoRoutingDShifts.GetAllQty()<__moRoutingDShift.MoQty && __moRoutingDShift.ItemState==DataRowState.Added && __moRoutingDShift.Qty==0 && isnew(__moRoutingDShift))
				{
					__moRoutingDShift.Qty=__moRoutingDShift.MoQty-__detail.MoRoutingDShifts.GetAllQty();
					if (!__detail.IsPropertyNull("ChangeRate"))
					{
						// With a conversion rate of 4, the 20 filled in gives an AuxQty of 5.
						__moRoutingDShift.AuxQty = __moRoutingDShift.Qty / this.__detail.ChangeRate;		
					}
				}
				
				
				__retVal = __moRoutingDShift.Qty.ToString();
				return __retVal;
			}
			set
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					// Empty text sets both quantities to 0 rather than null, which keeps the
					// getter's arithmetic and GetAllQty free of nulls.
					__moRoutingDShift.AuxQty = 0;
					__moRoutingDShift.Qty = 0;
				}
				else
				{
					// The auxiliary quantity follows the main one, for example Qty 12 at
					// ChangeRate 3 stores AuxQty 4. Without a rate, AuxQty keeps its old value.
					__moRoutingDShift.Qty = Convert.ToDecimal(value);
					if (!__detail.IsPropertyNull("ChangeRate"))
					{
						__moRoutingDShift.AuxQty = __moRoutingDShift.Qty / this.__detail.ChangeRate;		
					}
				}				
				
				// Warnings raised by the row's checks after the change are passed to the base
				// class so the form can show them. The assignment stays in place either way.
				if (__moRoutingDShift.CountOfCheckWarnnings > 0)
				{
					object[] warnningsArray = __moRoutingDShift.GetCheckWarnnings(true);
					base._PushWarnings(warnningsArray);					
				}
			}
		}
		
		/// <summary>
		/// 辅数量
		/// </summary>
		private string __detailDAuxQty
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				if (!__detail.IsPropertyNull("ChangeRate"))
				{
					// Each read recomputes AuxQty from Qty when a rate exists, so any stored
					// auxiliary value is overwritten. Without a rate, the stored AuxQty is shown
					// as it is.
					__moRoutingDShift.AuxQty = __moRoutingDShift.Qty / this.__detail.ChangeRate;		
				}

				__retVal = __moRoutingDShift.AuxQty.ToString();
				return __retVal;
			}
			set
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					__moRoutingDShift.AuxQty = 0;
					__moRoutingDShift.Qty = 0;
				}
				else
				{
					__moRoutingDShift.AuxQty = Convert.ToDecimal(value);
					if (!__detail.IsPropertyNull("ChangeRate"))
					{
						// The reverse of the Qty setter: AuxQty 4 at ChangeRate 3 sets Qty to 12.
						// Without a rate, only AuxQty changes.
						__moRoutingDShift.Qty = __moRoutingDShift.AuxQty * this.__detail.ChangeRate;		
					}
				}
				if (__moRoutingDShift.CountOfCheckWarnnings > 0)
				{
					object[] warnningsArray = __moRoutingDShift.GetCheckWarnnings(true);
					base._PushWarnings(warnningsArray);					
				}					
			}
		}
		
		private bool isnew(MoRoutingDShift shift)
		{
			// True only when the row has no work shift, no employee and no machine. The quantity
			// auto-fill uses this so it never overwrites a row the user has begun to fill.
			if(shift.IsPropertyNull("WorkShiftId")&&shift.IsPropertyNull("EmployCode")&&shift.IsPropertyNull("EQId"))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 完工量
		/// </summary>
        private string __detailDCompletedQty
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				
				//新增的不查
				if (__moRoutingDShift.ItemState != System.Data.DataRowState.Added)
				{
					// Rows already saved get their completed quantity from the work-hour notes on
					// every read, keyed by MoRoutingShiftId. Whatever was set locally for them is
					// replaced.
					__moRoutingDShift.CompletedQty = 
					SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingShiftId(__moRoutingDShift.MoRoutingShiftId,this);
				}
				
				__retVal = __moRoutingDShift.CompletedQty.ToString();
				return __retVal;
			}
			set
			{
				if (value.Equals(""))
				{
					// Empty text makes CompletedQty null here, unlike Qty, which is set to 0.
					__detail.MoRoutingDShifts[this._CurrentDetailPropertyRow].SetPropertyNull("CompletedQty");
				}
				else
				{
					__detail.MoRoutingDShifts[this._CurrentDetailPropertyRow].CompletedQty = Convert.ToDecimal(value);
				}
			}
		}
		
		/// <summary>
		/// 辅完工量
		/// </summary>
		private string __detailDAuxCompletedQty
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				string __retVal = "";
				// Reading __detailDCompletedQty again repeats the completed-quantity lookup for
				// saved rows. The result is divided by the rate, for example 9 completed at
				// ChangeRate 3 gives "3", and it stays "" without a rate.
				if (this.__detailDCompletedQty != "" && !__detail.IsPropertyNull("ChangeRate"))
				{
					__retVal = (Convert.ToDecimal(this.__detailDCompletedQty) / this.__detail.ChangeRate).ToString();
				}
				return __retVal;
			}
		}
		
		/// <summary>
		/// 工号
		/// </summary>
        private string __detailDEmployCode
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (!__moRoutingDShift.IsPropertyNull("EmployCode"))
				{
					return __moRoutingDShift.EmployCode;
				}
				return "";
			}
			set
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					__moRoutingDShift.SetPropertyNull("EmployCode");
				}
				else
				{
					// Stores the typed code, then overwrites it with EmplCode from the Employee
					// that the row resolves from that code, so the saved code matches the employee
					// record's own value.
					__moRoutingDShift.EmployCode = value;
					__moRoutingDShift.EmployCode=__moRoutingDShift.Employee.EmplCode;
				}
			}
		}
		
		/// <summary>
		/// 姓名
		/// </summary>
        private string __detailDEmployeeName
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				// The name is resolved through the Employee reference and is "" when the employee
				// does not validate.
				if (U8BAS.BASBEValidater.IsValidEmployee(__moRoutingDShift.Employee))
				{
					return __moRoutingDShift.Employee.EmplName;
				}
				return "";
			}
		}
		
		/// <summary>
		/// 设备ID
		/// </summary>
        private string __detailDEQId
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (!__moRoutingDShift.IsPropertyNull("EQId"))
				{
					// The machine id is read-only here; DEQCode is the editable column, and its
					// setter sets EQId.
					return __moRoutingDShift.EQId.ToString();
				}
				
				return "";
			}
		}
		
		/// <summary>
		/// 设备编码
		/// </summary>
        private string __detailDEQCode
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (U8BAS.BASBEValidater.IsValidMachine(__moRoutingDShift.Machine))
				{
					return __moRoutingDShift.Machine.MachineCode;
				}
				
				return "";
			}
			set
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					// Clearing the code makes EQId null, which the machine name, spec and type
					// getters then show as "".
					__moRoutingDShift.SetPropertyNull("EQId");
				}
				else
				{
					// SetEQId resolves the typed machine code to the row's EQId.
					__moRoutingDShift.SetEQId(value);
				}
			}
		}
		
		/// <summary>
		/// 设备名称
		/// </summary>
        private string __detailDMachineName
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (U8BAS.BASBEValidater.IsValidMachine(__moRoutingDShift.Machine))
				{
					return __moRoutingDShift.Machine.MachineName;
				}
				
				return "";
			}
		}
		
		/// <summary>
		/// 设备规格
		/// </summary>
        private string __detailDMachineStd
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (U8BAS.BASBEValidater.IsValidMachine(__moRoutingDShift.Machine))
				{
					return __moRoutingDShift.Machine.MachineStd;
				}
				
				return "";
			}
		}
		
		/// <summary>
		/// 设备型号
		/// </summary>
        private string __detailDMachineType
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (U8BAS.BASBEValidater.IsValidMachine(__moRoutingDShift.Machine))
				{
					return __moRoutingDShift.Machine.MachineType;
				}
				
				return "";
			}
		}
		
		/// <summary>
		/// 备注
		/// </summary>
        private string __detailDPgRemark
		{
			get
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (!__moRoutingDShift.IsPropertyNull("Remark"))
				{
					return __moRoutingDShift.Remark;
				}
				
				return "";
			}
			set
			{
				MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					__moRoutingDShift.SetPropertyNull("Remark");
				}
				else
				{
					__moRoutingDShift.Remark = value;
				}
			}
		}
		
		/// <summary>
		/// 表体自定义项扩展属性
		/// </summary>
		/// <param name="index">自定义项位置</param>
		/// <returns></returns>
		private string __GetDetailDDefineProperty(int index)
		{
			MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
			// Called with indexes 22 to 37 for each grid row, always on the row at
			// _CurrentDetailPropertyRow.
			return __moRoutingDShift.UserDefinedItem[index].ToString();
		}
		
		/// <summary>
		/// 表体自定义项扩展属性
		/// </summary>
		/// <param name="index">自定义项位置</param>
		/// <returns></returns>
		private void __SetDetailDDefineProperty(int index,string val)
		{
			MoRoutingDShift __moRoutingDShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
			// Writes to the same row that the getter reads, so the caller must set
			// _CurrentDetailPropertyRow first.
			__moRoutingDShift.UserDefinedItem[index] = val;
		}
		#endregion		
		
		#region 接口方法实现
		public override void InitEntryData(object data)
		{
			// Expects the keys MoRoutingEntity, Row, OrderData and Program. A missing Row fails
			// when the null is unboxed to int, and a missing Program fails on ToString.
			Hashtable hashtable = (System.Collections.Hashtable)data;
			__moRouting = (MoRouting)hashtable["MoRoutingEntity"];
			// The copy is taken before any edit on this screen, so the DataSet handed back by
			// QueryClose reflects the routing as it was on entry.
			__copyData = (MoRoutingDs)((MoRouting)hashtable["MoRoutingEntity"]).DataObject.Copy();
			CurrentId = (int)hashtable["Row"]; 
            __orderdata = (DataSet)hashtable["OrderData"];
			// CurrentId has to be assigned before this line, because the step is looked up by that
			// index.
			__detail = __moRouting.MoRoutingDetails[CurrentId];
            __program = hashtable["Program"].ToString();
		}

		public override bool QueryClose(bool isOk,out object data)
		{
			Hashtable hashtable = new Hashtable();
			// The original copy is put into the result first, so it is returned even when the
			// integrity check below fails.
			hashtable["EntityDataSet"] = __copyData;
			data = hashtable;
			if (isOk && __detail != null)
			{
                try
                {
                    // Checked only when the user confirmed and a step is loaded. A
                    // RowStructureIntegrityException makes QueryClose return false, while a cancel
                    // skips the check.
                    __detail.MoRoutingDShifts.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }				
			}
			return true;
		}

		/// <value>运行时的单据状态</value>
		/// <return>EnumRequirmentOfEntryData</return>
		/// <remarks></remarks>
		public override EnumRequirmentOfEntryData IsEntryDataRequired
		{
			// The form always requires entry data, so InitEntryData is expected before use.
			get { return EnumRequirmentOfEntryData.Required; }
		}
		#endregion 
		
		#region IDataLoad 成员

		/// <summary>
		/// 第一条数据
		/// </summary>
		/// <remarks></remarks>
		public void LoadFirst()
		{
			// Moving to the first step when already there throws UFNoDataException rather than
			// doing nothing; the other Load methods follow the same rule at their own boundary.
			if(CurrentId == 0)
			{
				throw new UFNoDataException();
			}
			CurrentId = 0;
			__detail = __moRouting.MoRoutingDetails[CurrentId];			
		}

		/// <summary>
		/// 后一条数据
		/// </summary>
		/// <remarks></remarks>
		public void LoadNext()
		{
			// Example: with 3 steps and CurrentId 2, LoadNext throws. With CurrentId 1 it moves to
			// step 2.
			if(CurrentId >= __moRouting.MoRoutingDetails.Count-1)
			{
				throw new UFNoDataException();
			}
			CurrentId += 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];			
		}

		/// <summary>
		/// 指定行
		/// </summary>
		/// <param name="Id"></param>
		/// <remarks></remarks>
		public void LoadById(int Id)
		{
		    // Accepts only 0 to Count-1. Any other index throws before CurrentId or __detail
		    // change.
		    if(Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
		    {
		    	throw new UFNoDataException();
		    }
            CurrentId = Id;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}

		/// <summary>
		/// 前一条数据
		/// </summary>
		/// <remarks></remarks>
		public void LoadPrev()
		{
			// Also throws at -1, the value before InitEntryData.
			if(CurrentId <= 0)
			{
				throw new UFNoDataException();
			}
            CurrentId -= 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}

		/// <summary>
		/// 最后一条数据
		/// </summary>
		/// <remarks></remarks>
		public void LoadLast()
		{
			if(CurrentId == __moRouting.MoRoutingDetails.Count-1)
			{
				throw new UFNoDataException();
			}
            // Jumps straight to the last index and repoints __detail to that step.
            CurrentId = __moRouting.MoRoutingDetails.Count-1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}

		public IDataLoad DataLoader
		{
			// The form serves as its own loader, so the paging calls come back to the Load methods
			// above.
			get{ return this; }
		}

		public void New()
		{
			// Under FC03006 New does nothing, and the current step stays loaded.
			if(__program=="FC03006")
			{
				return ;
			}
			// When no step is loaded, CurrentId is kept as it is.
			if(__detail != null)
            { 
                // Sets CurrentId one past the last existing step and then reads that index from
                // MoRoutingDetails, so the outcome depends on how that collection's indexer
                // handles an index equal to Count.
                CurrentId = __moRouting.MoRoutingDetails.Count;
            }
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}

		public void Edit()
		{
			// Only switches the bill to local edit mode; nothing is loaded or checked.
			_BillEditingMode = EnumBillEditingMode.LocalEdit;
		}

		public void DeleteDetail(int row)
		{
			MoRoutingDShift moRoutingDShfit = __detail.MoRoutingDShifts[row];
			// A shift row with any completed quantity cannot be deleted and raises a business
			// error from the resource text.
			if(moRoutingDShfit.CompletedQty!=0)
			{
				throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014087"));
			}
			IBusinessRowItemContainer container = null;
			try
			{
				container =this._Details;
			}
			catch(System.NullReferenceException e)
			{
				throw new UFRunTimeException("Some bom MOrderDetail entity object is null",e);
			}
			// The row is removed first and the sort order is then synchronised for that row index.
			// Reversing these steps would synchronise against a row that is still present.
			container.Remove(row);
			this._SynchroDataSortDelete(row);
		}

		public void Delete()
		{
			// Under FC03006 whole steps cannot be deleted here; the call returns without change.
			if(__program=="FC03006")
			{
				return ;
			}
			IBusinessRowItemContainer container = null;
			try
			{
				container = __moRouting.MoRoutingDetails;
			}
			catch(System.NullReferenceException e)
			{
				throw new UFRunTimeException("Some bom entity object is null",e);
			}
			// Removes the current step from the routing and clears __detail, so CurrentId now
			// points at whatever step moved into that index, if any.
			container.Remove(CurrentId);
			__detail = null;
		}

		public int Save()
		{
			// Return codes: -1 when no step is loaded, 0 when the step or routing is blank or,
			// under FC03006, when nothing changed, and 1 otherwise.
			if(__detail == null)
			{
				return -1;
			}
			try
            {	
				if (__detail.IsBlank())
				{
					return 0;
				}
				
                // Under other programs this structure check is all Save does before returning 1,
                // and the caller's entity keeps the edits.
                __detail.CheckStructureIntegrity();
            }
            catch(System.NullReferenceException e)
            {
                throw new UFRunTimeException("the MoRouting entity object is null",e);
            }
			if (__program=="FC03006")
			{
				MoRoutingDs moRoutingDs = null;
				try
				{
					//如果未新建或修改则不保存
				  	if(__moRouting.IsBlank())
					{
						// A blank routing is not saved.
						return 0;
					}
				  	moRoutingDs = ((MoRoutingDs)__moRouting.DataObject);
				  	// HasChanges reports whether any row in the routing DataSet was added, changed
				  	// or deleted since the last accept.
				  	if(!moRoutingDs.HasChanges()) 
				  	{
				  		return 0;
				  	}
					// The routing is validated and packed before its DataSet is passed to the save
					// call below.
					__moRouting.CheckStructureIntegrity();
					__moRouting.Pack();
				}
				catch(System.NullReferenceException e)
				{
					throw new UFRunTimeException("the MoRouting entity object is null",e);
				}
				// The order parameters are loaded on each save. IsUpdMoDate is passed to the
				// routing save and also decides whether a variation record is written.
				MomParameter param=new MomParameter((SelsaRo.U8.WELNOREN.DOSchema.MO.MomParameterDs) MOMExecutor.BFMomParameter_LoadData(this));
				SFExecutor.BFSfcProcess_MoRoutingSave(moRoutingDs,param.IsUpdMoDate,1,1,this);
				if(param.IsUpdMoDate)
				{
					// When order dates may be updated, the change is also logged against the
					// order's MoId and MoCode with the PUBLISHED status and BUSSINESS mode.
					MOMExecutor.BFMomProcess_SaveVariation(__moRouting.MoId,MoCode,EnumVariationStatus.PUBLISHED,EnumVariationMode.BUSSINESS,1,1,this);
				}
			}
			return 1;
		}

		/// <summary>
		/// Empty and virtual, so undo does nothing unless a subclass overrides it.
		/// </summary>
		public virtual void Undo()
		{}
		
        /// <summary>
        /// 行号
        /// </summary>
        /// <return></return>
		public int CurrentId
		{
			get { return __currentId; }
			// The setter does no range check; only the Load methods validate against the step
			// count.
			set { __currentId = value; }
		}


        void IDataLoad.LoadById(object Id)
        {
            // The object id is unboxed to int, so any other boxed type throws InvalidCastException
            // before the range check runs.
            LoadById((int)Id);
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Same unboxing rule: a non-int value throws InvalidCastException.
                this.CurrentId = (int)value;
            }
        }
		#endregion				
		#region 双表头相关
		/// <summary>
		/// 表头
		/// </summary>
		/// <remarks></remarks>
		protected override bool _ApplyHeadXmlSchemaAndData(
			out string schemaName, out string dataXml)
		{
			// The schema name is set even when there is no step, and then empty data is returned
			// with true.
			schemaName = "SF02002Detail";
			if(__detail == null)
			{
				dataXml = "";
				return true;
			}
			

			DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
			// The header is one data row built from the current step, the order row and the part.
			xmlDataCreator.NewDataRow();
			
			xmlDataCreator.AddData("DOpSeq", DOpSeq);										//工序号
			xmlDataCreator.AddData("DOpCode", DOpCode);									//工序编码
			xmlDataCreator.AddData("DOpDescription", DDescription);//工序描述
			xmlDataCreator.AddData("DWcCode", DWcCode);							//工作中心编码
			xmlDataCreator.AddData("DWcDescription", DWcDescription);			//工作中心名称
			xmlDataCreator.AddData("DSubFlag", DSubFlag);							//委外加工
			xmlDataCreator.AddData("DSVendorCode", DSVendorCode);			//委外供应商编码
			xmlDataCreator.AddData("DVenName", DVenName);							//委外加工商名称
			xmlDataCreator.AddData("DStartDate", DStartDate);					//开工时间
			xmlDataCreator.AddData("DDueDate", DDueDate);						//完工时间
			xmlDataCreator.AddData("DQualifiedQty", DQualifiedQty);	//计划合格数量
			xmlDataCreator.AddData("DRemark", DRemark);						//备注
			xmlDataCreator.AddData("MoCode", MoCode);						//生产订单
			xmlDataCreator.AddData("MoSeq", MoSeq);						//序号
			xmlDataCreator.AddData("InvCode", InvCode);						//存货编码
			xmlDataCreator.AddData("InvName", InvName);						//存货名称
			xmlDataCreator.AddData("InvStd", InvStd);							//规格型号
			xmlDataCreator.AddData("BasEngineerFigNo", BasEngineerFigNo);	//存货图号
			xmlDataCreator.AddData("InvAddCode", InvAddCode);				//辅助信息
			xmlDataCreator.AddData("DIsReport", DIsReport);					//是否报工
			xmlDataCreator.AddData("DIsBF", DIsBF);							//是否成套
			xmlDataCreator.AddData("DDeliverDays", DDeliverDays);			//提前期天数
			xmlDataCreator.AddData("DIsFee", DIsFee);						//是否计算费用
			xmlDataCreator.AddData("DIsPlanSub", DIsPlanSub);				//是否自制
			
			//辅单位
			xmlDataCreator.AddData("DOpUnitCode", DOpUnitCode);							//辅计量单位编码
			xmlDataCreator.AddData("DOpUnitName", DOpUnitName);							//辅计量单位名称
			xmlDataCreator.AddData("DChangeRate", DChangeRate);							//换算率
			// Carries the auxiliary order quantity, which is "" when the step has no conversion
			// rate.
			xmlDataCreator.AddData("DAuxMoQty", DAuxMoQty);

			xmlDataCreator.AddData("CreateUser", CreateUser);							//制单人
		
			//订单工序自定义项
			for(int i=22;i<=37;i++)
			{
				// Adds Define_22 to Define_37, which makes 16 custom fields taken from the step.
				xmlDataCreator.AddData("Define_"+i, this.GetUserDefinedItemProperty(i));
			}

			// An empty editprop column is added to every header row.
			xmlDataCreator.AddData("editprop", "");

			xmlDataCreator.EndDataRow();
			// PushData returns the XML gathered since the row started, and it is handed to the
			// caller through dataXml.
			dataXml = xmlDataCreator.PushData();
			return true;
		}
		#endregion
		#region Detail
        
        /// <summary>
        /// 获取Grid数据
        /// </summary>
        /// <remarks></remarks>
        protected override bool _ApplyDetailXmlSchemaAndData(
				out string schemaName, out string dataXml)
		{	
			// As with the header, no current step yields empty grid data with a true result.
			schemaName = "SF02002_ShiftDetail";
			if(__detail==null)			
			{
				dataXml = "";
				return true;
			}

			DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
			// The count is read once before the loop, so the row count is fixed for the loop's
			// length.
			int row=__detail.MoRoutingDShifts.Count;
			for (int i = 0; i < row; ++i)
			{
				// Each grid property reads the row at this index, so it must be set before the
				// reads. It stays at the last row when the loop ends.
				_CurrentDetailPropertyRow = i;
				xmlDataCreator.NewDataRow();
				xmlDataCreator.AddData("DSortSeq",__detailDSortSeq);
				xmlDataCreator.AddData("DCode",__detailDCode);
				xmlDataCreator.AddData("DWsDescription",__detailDWsDescription);
				// DQty is read before DAuxQty, so a new row's quantity is filled in before its
				// auxiliary quantity is derived from it.
				xmlDataCreator.AddData("DQty",__detailDQty);
				// Read before DAuxCompletedQty, which repeats the same completed-quantity lookup
				// for saved rows.
				xmlDataCreator.AddData("DCompletedQty",__detailDCompletedQty);
				xmlDataCreator.AddData("DEmployCode",__detailDEmployCode);
				xmlDataCreator.AddData("DEmployeeName",__detailDEmployeeName);
				xmlDataCreator.AddData("DEQId",__detailDEQId);
				xmlDataCreator.AddData("DEQCode",__detailDEQCode);
				xmlDataCreator.AddData("DMachineName",__detailDMachineName);
				xmlDataCreator.AddData("DMachineStd",__detailDMachineStd);
				xmlDataCreator.AddData("DMachineType",__detailDMachineType);
				xmlDataCreator.AddData("DPgRemark",__detailDPgRemark);
				xmlDataCreator.AddData("DAuxQty",__detailDAuxQty);
				xmlDataCreator.AddData("DAuxCompletedQty",__detailDAuxCompletedQty);
				
				//Begin Custom Define Property
				for(int j=22; j<=37; ++j)
				{
					// Adds DDefine_22 to DDefine_37 for each shift row, using the same 16 indexes
					// as the header.
					xmlDataCreator.AddData("DDefine_"+j,__GetDetailDDefineProperty(j));
				}
				
				xmlDataCreator.AddData("editprop", "");
				// Closes the row before the loop moves to the next index, so each shift becomes
				// one row of the grid.
				xmlDataCreator.EndDataRow();
			}
			// All rows are pushed as one XML string after the loop, and this method always returns
			// true.
			dataXml = xmlDataCreator.PushData();
			return true;	
		}
		#endregion
		}
}
