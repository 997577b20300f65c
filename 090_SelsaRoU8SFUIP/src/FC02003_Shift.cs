/*
 * Backs the shift-assignment screen for one production-order routing operation. The caller hands
 * in a MoRouting entity and a selected operation row. The class exposes the operation's fields and
 * the order's header values as display strings, pages through the operations, and edits the
 * per-shift rows under the current one. The framework reads these properties through
 * _ApplyHeadXmlSchemaAndData and _ApplyDetailXmlSchemaAndData, which turn them into XML rows; the
 * shift properties depend on _CurrentDetailPropertyRow being set first. InitEntryData must run
 * before anything else, since nearly every member reads __moRouting, __detail or __orderdata.
 * Edits go straight into the entity the caller passed in, and Save sends the routing to the server
 * only when the calling program is "FC03006".
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.SF.BE;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// 工序移动
    /// </summary>
	public class FC02003_Shift : DPBill, IPageUpDown, IDataLoad, IBillCommand
	{
		#region 构造函数   

		/// <summary>
		/// 构造函数。
		/// </summary>
		public FC02003_Shift () : base("SFC")
		{
		}
		#endregion
		#region "私有域"		

		/// <summary>
		/// The routing entity handed in by the caller. Navigation picks operation rows out of its
		/// MoRoutingDetails, and Save packs this entity and sends its data set to the server.
		/// </summary>
		private MoRouting __moRouting;

		/// <summary>
		/// The operation row currently shown. InitEntryData and every Load method set it, and
		/// Delete sets it to null. Most header and shift properties dereference it directly, while
		/// the XML builders, QueryClose and Save check it for null first.
		/// </summary>
		private MoRoutingDetail __detail;
		/// <summary>
		/// Shift collection of the operation chosen in InitEntryData; the navigation methods change
		/// __detail but do not reassign this field.
		/// </summary>
		private BusinessRowCollection __details;

		/// <summary>
		/// Snapshot of the routing's data set, taken in InitEntryData before any edit; QueryClose
		/// hands this snapshot back to the caller under "EntityDataSet".
		/// </summary>
		private SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs __copyData;

		/// <summary>
		/// Reads through __detail on each access, so it follows whichever operation is current.
		/// </summary>
		protected BusinessRowCollection _Details
		{
			get { return __detail.MoRoutingDShifts; }
		}

		/// <summary>
		/// Order data passed in as "OrderData"; only the first row of its first table is read. When
		/// it is null, the order properties fall back to empty strings, MoQty falls back to "0",
		/// and Save uses a schedule type of 1.
		/// </summary>
		private System.Data.DataSet __orderdata;

		#endregion

		#region formation properties
		/// <summary>
		/// 生产订单号
		/// </summary>
		public string MoCode
		{
			get
			{
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                else
                {
                    return "";
                }
			}
		}

		/// <summary>
		/// 订单行号
		/// </summary>
		public string MoSeq
		{
			get
			{
                if (__orderdata != null)
                {
                    // SortSeq goes through Convert.ToInt32 before ToString, so the order line
                    // shows as a whole number and a non-integral numeric value is rounded.
                    return Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SortSeq"]).ToString();
                }
                else
                {
                    return "";
                }
			}
		}

		/// <summary>
		/// 产品Id
		/// </summary>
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
		/// 产品对象
		/// </summary>
		public PartRefItem Part
		{
			get
			{
                // PartId is empty exactly when no order data was given, so the lookup is skipped
                // then; otherwise PartId must parse as an int or Convert.ToInt32 throws.
                if (PartId == "")
                {
                    return null;
                }
                else
                {
                    return PartRef.Instance[Convert.ToInt32(PartId)];
                }
			}
		}
		/// <summary>
		/// 产品编码
		/// </summary>
		public string InvCode
		{
			get
			{
				string strTmp = "";
                // Each inventory property below calls IsValidPart before touching Part, so a
                // missing or invalid part shows as an empty string instead of failing on a null
                // reference.
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(Part))
                {
                    strTmp = Part.InvCode;
                }
				return strTmp;
			}
		}
		/// <summary>
		/// 产品名称
		/// </summary>
		public string InvName
		{
			get
			{
				string strTmp = "";
				if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(Part))
				{
					strTmp = Part.Inventory.InvName;
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 型号规格
		/// </summary>
		public string InvStd
		{
			get
			{
				string strTmp = "";
				if(SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(Part))
				{
					strTmp = Part.Inventory.InvStd;
				}
				return strTmp;
			}
		}
		/// <summary>
		/// InvAddCode
		/// </summary>
		public string InvAddCode
		{
			get
			{
				string strTmp = "";
				if(SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(Part))
				{
					strTmp = Part.Inventory.InvAddCode;
				}
				return strTmp;
			}
		}

		/// <summary>
		/// 工序序列
		/// </summary>
		public string DOpSeq
		{
			get
			{
				string strTmp = "";
                if (!__detail.IsPropertyNull("OpSeq"))
                {
                    strTmp = __detail.OpSeq.ToString(); ;
                }
				return strTmp;
			}
            set
            {
                // An empty string clears the field to null and any other text is assigned as is;
                // the Description, SVendorCode, QualifiedQty, LtRate and Remark setters follow the
                // same rule.
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("OpSeq");
                    return;
                }
                __detail.OpSeq = value;
            }
		}
		/// <summary>
		/// 工序编号
		/// </summary>
		public string DOpCode
		{
			get
			{
				string strTmp = "";
				// The code comes from the related Operation object, so it is read only when
				// OperationId is set.
				if(!__detail.IsPropertyNull("OperationId"))
				{
					strTmp = __detail.Operation.OpCode;
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 工序名称
		/// </summary>
		public string DDescription
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("Description"))
				{
					strTmp = __detail.Description;
				}
				return strTmp;
			}
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Description");
                    return;
                }
                __detail.Description = value;
            }
		}
		/// <summary>
		/// 工作中心编号
		/// </summary>
		public string DWcCode
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("WcId"))
				{
                    strTmp = __detail.WorkCenter.WcCode;
				}
				return strTmp;
			}
            set
            {
                // The raw text is passed to SetWcId unchanged; this setter has no empty-string
                // branch of its own.
                __detail.SetWcId(value);
            }
		}
		/// <summary>
		/// 工作中心描述
		/// </summary>
		public string DWcDescription
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("WcId"))
				{
					strTmp = __detail.WorkCenter.Description;
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 是否委外
		/// </summary>
		public string DSubFlag
		{
			get
			{
				// A null SubFlag displays as the value _GetDisplayValue gives for false.
				string strTmp = _GetDisplayValue(false);
				if(!__detail.IsPropertyNull("SubFlag"))
				{
					strTmp = _GetDisplayValue(__detail.SubFlag);
				}
				return strTmp;
			}
            set
            {
                // _GetBoolValue turns the screen text back into the flag. DSVendorCode's setter
                // reads SubFlag, so this flag must be set before the vendor code for the code to
                // be kept.
                __detail.SubFlag = _GetBoolValue(value);
            }
		}
		/// <summary>
		/// 委外商编号
		/// </summary>
		public string DSVendorCode
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("SVendorCode"))
				{
					strTmp = __detail.SVendorCode;
				}
				return strTmp;
			}
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("SVendorCode");
                    return;
                }
                // With SubFlag false, the vendor code is cleared whatever text arrives, so a
                // vendor is stored only on subcontracted operations.
                if (!__detail.SubFlag)
                {
                    __detail.SetPropertyNull("SVendorCode");
                    return;
                }
                __detail.SVendorCode = value;
            }
		}
		/// <summary>
		/// 委外商名称
		/// </summary>
		public string DVenName
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("SVendorCode"))
				{
					// The vendor name is looked up through the Vendor relation whenever
					// SVendorCode is set.
					strTmp = __detail.Vendor.VenName;
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 计划开工
		/// </summary>
		public string DStartDate
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("StartDate"))
				{
					strTmp = __detail.StartDate.ToShortDateString();
				}
				return strTmp;
			}
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored and leaves the stored start
                // date unchanged; accepted text goes through Convert.ToDateTime.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("StartDate");
                    return;
                }
                __detail.StartDate = Convert.ToDateTime(value);
            }
		}
		/// <summary>
		/// 计划完工
		/// </summary>
		public string DDueDate
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("DueDate"))
				{
					strTmp = __detail.DueDate.ToShortDateString();
				}
				return strTmp;
			}
            set
            {
                // Same rule as DStartDate: rejected text leaves DueDate untouched.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("DueDate");
                    return;
                }
                __detail.DueDate = Convert.ToDateTime(value);
            }
		}
		/// <summary>
		/// 合格品数量
		/// </summary>
		public string DQualifiedQty
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("QualifiedQty"))
				{
					strTmp = __detail.QualifiedQty.ToString();
				}
				return strTmp;
			}
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("QualifiedQty");
                    return;
                }
                // Convert.ToDecimal parses with the current culture and throws FormatException on
                // non-numeric text; LtRate's setter behaves the same way.
                __detail.QualifiedQty = Convert.ToDecimal(value);
            }
		}
		/// <summary>
		/// 合格品比率
		/// </summary>
		public string DLtRate
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("LtRate"))
				{
					strTmp = __detail.LtRate.ToString();
				}
				return strTmp;
			}
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("LtRate");
                    return;
                }
                __detail.LtRate = Convert.ToDecimal(value);
            }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string DRemark
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("Remark"))
				{
					strTmp = __detail.Remark;
				}
				return strTmp;
			}
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Remark");
                    return;
                }
                __detail.Remark = value;
            }
		}
		/// <summary>
		/// 报工否
		/// </summary>
		public string DIsReport
		{
			get
			{
				// A missing flag shows a default: report and fee default to the display value for
				// true, while BF and plan-sub default to the one for false.
				string strTmp = _GetDisplayValue(true);
				if(!__detail.IsPropertyNull("ReportFlag"))
				{
					strTmp = _GetDisplayValue(__detail.IsReportPoint);
				}
				return strTmp;
			}
		}

		/// <summary>
		/// 反冲否
		/// </summary>
		public string DIsBF
		{
			get
			{
				string strTmp = _GetDisplayValue(false);
				if(!__detail.IsPropertyNull("BFFlag"))
				{
					strTmp = _GetDisplayValue(__detail.IsBF);
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 计费否
		/// </summary>
		public string DIsFee
		{
			get
			{
				string strTmp = _GetDisplayValue(true);
				if(!__detail.IsPropertyNull("FeeFlag"))
				{
					strTmp = _GetDisplayValue(__detail.IsFee);
				}
				return strTmp;
			}
		}
        /// <summary>
        /// "计划外委外" 是否标记
        /// </summary>
		public string DIsPlanSub
		{
			get
			{
				string strTmp = _GetDisplayValue(false);
				if(!__detail.IsPropertyNull("PlanSubFlag"))
				{
					strTmp = _GetDisplayValue(__detail.IsPlanSub);
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 交货天数
		/// </summary>
		public string DDeliverDays
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("DeliveryDays"))
				{
					strTmp = __detail.DeliveryDays.ToString();
				}
				return strTmp;
			}
		}

		/// <summary>
		/// 工序单位
		/// </summary>
		public string DOpUnitCode
		{
			get
			{
				string strTmp = "";
				// Both the unit code and the unit name are shown only when AuxUnitCode is set on
				// the operation.
				if(!__detail.IsPropertyNull("AuxUnitCode"))
				{
					strTmp = __detail.OpUnitCode.ToString();
				}
				return strTmp;
			}
		}
		/// <summary>
		/// 工序单位名称
		/// </summary>
		public string DOpUnitName
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("AuxUnitCode"))
				{
					strTmp = __detail.ComMetricUnit.UnitName.ToString();
				}
				return strTmp;
			}
		}
		
		/// <summary>
		/// 换算率
		/// </summary>
		public string DChangeRate
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("ChangeRate"))
				{
					strTmp = __detail.ChangeRate.ToString();
				}
				return strTmp;
			}
		}

		/// <summary>
		/// 订单数量
		/// </summary>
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
                    // Without order data this returns "0" rather than an empty string, so
                    // DAuxMoQty can still parse it as a decimal.
                    return "0";
                }
			}
		}

		/// <summary>
		/// 订单辅计量数量
		/// </summary>
		string DAuxMoQty
		{
			get
			{
				string strTmp = "";
				if(!__detail.IsPropertyNull("ChangeRate"))
				{
					// Example: MoQty "120" with ChangeRate 4 yields "30"; a ChangeRate of zero
					// makes the decimal division throw DivideByZeroException.
					strTmp = (Convert.ToDecimal(MoQty) / __detail.ChangeRate).ToString();
				}
				return strTmp;
			}
		}
		#endregion
		#region 其他属性

        #region "获得、设置对应的自定义属性"

        public string GetUserDefinedItemProperty(int index)
        {
            // The index selects a user-defined slot on the operation, and the header XML reads
            // slots 22 through 37. The value goes through ToString, so the slot must not hold
            // null.
            return  (__detail.UserDefinedItem[index]).ToString();
        }
        public void SetUserDefinedItemProperty(int index, string val)
        {
            __detail.UserDefinedItem[index] = val;
        }

       
        #endregion


        public string BasEngineerFigNo
        {
            get
            {
                string strTmp = "";
                // Returns the drawing number only when the part is valid and its BasEngineerFigNo
                // is not null; otherwise it returns an empty string.
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(Part))
                {
                    if (!Part.IsPropertyNull("BasEngineerFigNo"))
                    {
                        strTmp = Part.BasEngineerFigNo;
                    }
                }
                return strTmp;
            }
        }


        /// <summary>
        /// 生产订单的创建人
        /// </summary>
        public string CreateUser
        {
            get
            {
                // Falls back step by step. It returns empty when there is no common item or
                // creator, the user's name when the code resolves to a valid user with a name, and
                // otherwise the raw user code.
                if (__moRouting.CommonItem == null)
                {
                    return string.Empty;
                }
                if (__moRouting.CommonItem.IsPropertyNull("CreateUser"))
                {
                    return string.Empty;
                }
                string userCode = __moRouting.CommonItem.CreateUser;
                UserRefItem UserItem = UserRef.Instance[userCode];
                if (BASBEValidater.IsValidUser(UserItem))
                {
                    if (!UserItem.IsPropertyNull("UserName"))
                    {
                        return UserItem.UserName;
                    }
                }
                return userCode;
            }
        }

        #region 获得 班组 的 属性

        //{ 获得 班组 的 自定义属性
        private string __GetDetailDDefineProperty(int index)
        {
            // _CurrentDetailPropertyRow selects the shift row, and every shift property below
            // reads it. _ApplyDetailXmlSchemaAndData sets it before reading each row.
            MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
            return (detailShift.UserDefinedItem[index]).ToString();
        }
        //}
        //{ 设置 班组 的 自定义属性
        private void __SetDetailDDefineProperty(int index, string val)
        {
            MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
            detailShift.UserDefinedItem[index] = val;
        }
        //}


        protected override int _DetailCount
        {
            get
            {
                // Counts the shifts of the current operation, not the operations of the routing.
                return __detail.MoRoutingDShifts.Count;
            }
        }


        //{ 班组 的 排序
        string __detailDSortSeq
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                string strTmp = "";
                if (!detailShift.IsPropertyNull("SortSeq"))
                {
                    strTmp = detailShift.SortSeq.ToString();
                }
                return strTmp;
            }
            set
            {
                // Empty text is ignored and keeps the existing sort sequence; any other text must
                // parse as an int.
                if (!value.Equals(""))
                {
                    __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow].SortSeq = Convert.ToInt32(value);
                }
            }
        }
        //}
        //{班组编码  
        string __detailDCode
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                string strTmp = "";
                // The code and the description are read only when the WorkShift relation resolves
                // to a valid work shift.
                if (BASBEValidater.IsValidWorkShift(detailShift.WorkShift))
                {
                    strTmp = detailShift.WorkShift.Code;
                }
                return strTmp;
            }
            set
            {
                if (!value.Equals(""))
                {
                    // Empty text leaves the work shift unchanged rather than clearing it.
                    __detail.MoRoutingDShifts[_CurrentDetailPropertyRow].SetWorkShiftId(value);
                }
            }
        }
        //}
        //{班组名称
        string __detailDWsDescription
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                string strTmp = "";
                if (BASBEValidater.IsValidWorkShift(detailShift.WorkShift))
                {
                    strTmp = detailShift.WorkShift.Description;
                }
                return strTmp;
            }
        }
        //}
        //{数量 
        string __detailDQty
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                // This getter writes to the row. It copies the order quantity from the routing,
                // turns a null Qty into 0, and may fill in Qty, so reading the value for display
                // can change the entity.
                detailShift.MoQty = __moRouting.MoQty;
                string strTmp = "";
                if (detailShift.IsPropertyNull("Qty"))
                {
                    detailShift.Qty = 0;
                }
                // A shift row receives the remaining quantity only when four things hold: it was
                // added in this session, its Qty is 0, isnew finds no shift, employee or machine
                // chosen, and GetAllQty returns less than MoQty. Example: MoQty 100 and GetAllQty
                // 60 give Qty 40, and a ChangeRate of 4 then gives AuxQty 10.
                if (__detail.MoRoutingDShifts.GetAllQty() < detailShift.MoQty
                    && detailShift.ItemState == DataRowState.Added
                    && detailShift.Qty == 0 && this.isnew(detailShift))
                {
                    detailShift.Qty = detailShift.MoQty - __detail.MoRoutingDShifts.GetAllQty();
                    if (!__detail.IsPropertyNull("ChangeRate"))
                    {
                        detailShift.AuxQty = detailShift.Qty / __detail.ChangeRate;
                    }
                }
                strTmp = detailShift.Qty.ToString();
                return strTmp;
            }
            set
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                // Non-empty text sets Qty and, when a change rate exists, derives AuxQty as Qty /
                // ChangeRate; empty text zeroes both. Example: 20 with rate 4 gives AuxQty 5.
                if (value.Length > 0)
                {
                    detailShift.Qty = Convert.ToDecimal(value);
                    if (!__detail.IsPropertyNull("ChangeRate"))
                    {
                        detailShift.AuxQty = detailShift.Qty / __detail.ChangeRate;
                    }
                }
                else
                {
                    detailShift.AuxQty = 0;
                    detailShift.Qty = 0;
                }
                // Warnings raised by the row's checks after assignment are forwarded to the screen
                // through _PushWarnings, with an empty resource array.
                if (detailShift.CountOfCheckWarnnings > 0)
                {
                    object[] message = detailShift.GetCheckWarnnings(true);
                    this._PushWarnings
                        (
                            message, new CResource[0]
                        );
                }
            }
        }
        //}
        //{辅计量数量
        string __detailDAuxQty
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                string strTmp = "";
                // When a change rate exists, AuxQty is recomputed from Qty on every read, so a
                // stored AuxQty is overwritten by Qty / ChangeRate.
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    detailShift.AuxQty = detailShift.Qty / __detail.ChangeRate;
                }
                strTmp = detailShift.AuxQty.ToString();
                return strTmp;
            }
            set
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailShift.AuxQty = 0;
                    detailShift.Qty = 0;
                }
                else
                {
                    // Reverse of the quantity setter: Qty becomes AuxQty times ChangeRate, so
                    // AuxQty 5 with rate 4 gives Qty 20. Without a change rate only AuxQty
                    // changes.
                    detailShift.AuxQty = Convert.ToDecimal(value);
                    if (!__detail.IsPropertyNull("ChangeRate"))
                    {
                        detailShift.Qty = detailShift.AuxQty * __detail.ChangeRate;
                    }
                }

                // Same warning forwarding as in the quantity setter.
                if (detailShift.CountOfCheckWarnnings > 0)
                {
                    object[] message = detailShift.GetCheckWarnnings(true);
                    this._PushWarnings
                        (
                            message, new CResource[0]
                        );
                }
            }
        }

        //辅助判断证明这是一个全新的班组(未选择任何的值)
        bool isnew(MoRoutingDShift shift)
        {
            // Returns true only when work shift, employee and machine are all null; __detailDQty
            // uses it so that only an untouched row receives the remaining quantity.
            if (shift.IsPropertyNull("WorkShiftId")
                && shift.IsPropertyNull("EmployCode")
                && shift.IsPropertyNull("EQId"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //}
        //{ 已完工数量
        string __detailDCompletedQty
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                string strTmp = "";
                // Rows that are not newly added query the server through SFExecutor on each read
                // and store the result on the row; added rows keep their stored value.
                if (detailShift.ItemState != DataRowState.Added)
                {
                    detailShift.CompletedQty = SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingShiftId(detailShift.MoRoutingShiftId, this);
                }
                strTmp = detailShift.CompletedQty.ToString();
                return strTmp;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDShifts[_CurrentDetailPropertyRow].SetPropertyNull("CompletedQty");
                    return;
                }
                // An entered completed quantity is stored on the row, but for rows not newly added
                // the getter replaces it with the server figure on the next read.
                __detail.MoRoutingDShifts[_CurrentDetailPropertyRow].CompletedQty = Convert.ToDecimal(value);
            }
        }
        //}
        //{已完工辅数量
        string __detailDAuxCompletedQty
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                // Reads __detailDCompletedQty, so for rows not newly added this runs another
                // server query. It returns empty without a change rate; a completed quantity of 40
                // with rate 4 gives "10".
                if (__detailDCompletedQty != "")
                {
                    if (!__detail.IsPropertyNull("ChangeRate"))
                    {
                        return (Convert.ToDecimal(__detailDCompletedQty) / __detail.ChangeRate).ToString();
                    }
                }
                return "";
            }
        }
        //}
        //{职业类别
        string __detailDEmployCode
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                if (!detailShift.IsPropertyNull("EmployCode"))
                {
                    return detailShift.EmployCode;
                }
                return "";
            }
            set
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailShift.SetPropertyNull("EmployCode");
                    return;
                }
                detailShift.EmployCode = value;
                // After the typed code is stored, it is replaced by the EmplCode of the resolved
                // Employee relation, so the stored code matches the employee record's form.
                detailShift.EmployCode = detailShift.Employee.EmplCode;
            }
        }
        //}
        //{职业类别
        string __detailDEmployeeName
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidEmployee(detailShift.Employee))
                {
                    return detailShift.Employee.EmplName;
                }
                else
                {
                    return "";
                }
            }
        }
        //}
        //{设备Id
        string __detailDEQId
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                if (!detailShift.IsPropertyNull("EQId"))
                {
                    return detailShift.EQId.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        //}
        //{机床编码
        string __detailDEQCode
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                // The machine code, name, spec and type all come from the Machine relation, and
                // each is empty when IsValidMachine rejects it.
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidMachine(detailShift.Machine))
                {
                    return detailShift.Machine.MachineCode;
                }
                return "";
            }
            set
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    // Clearing the machine code nulls EQId; any other text is resolved through
                    // SetEQId.
                    detailShift.SetPropertyNull("EQId");
                    return;
                }
                detailShift.SetEQId(value);
            }
        }
        //}
        //{机床名称
        string __detailDMachineName
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidMachine(detailShift.Machine))
                {
                    return detailShift.Machine.MachineName;
                }
                else
                {
                    return "";
                }
            }
        }
        //}
        //{机床規格型号
        string __detailDMachineStd
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidMachine(detailShift.Machine))
                {
                    return detailShift.Machine.MachineStd;
                }
                else
                {
                    return "";
                }
            }
        }
        //}
        //{机床類型
        string __detailDMachineType
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidMachine(detailShift.Machine))
                {
                    return detailShift.Machine.MachineType;
                }
                else
                {
                    return "";
                }
            }
        }
        //}
        //备注
        string __detailDPgRemark
        {
            get
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[_CurrentDetailPropertyRow];
                if (!detailShift.IsPropertyNull("Remark"))
                {
                    return detailShift.Remark;
                }
                return "";
            }
            set
            {
                MoRoutingDShift detailShift = __detail.MoRoutingDShifts[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailShift.SetPropertyNull("Remark");
                    return;
                }
                detailShift.Remark = value;
            }
        }
        #endregion
		#endregion
		#region 实现IBillStyle

		/// <summary>
		///用于录入界面在调用QueryClose方法时传回之外部数据。
		///用于非“新增”状态的录入界面集中赋初值。
		///数据为Hashtable ，主要数据项为：
		///MoRoutingEntity 成品物料清单BE
		///Row 选择的行号
		/// </summary>
		/// <param name="data">外部数据</param>
		public override void InitEntryData(object data)
		{
            // The Hashtable must carry "MoRoutingEntity", "Row", "OrderData" and "Program"; a
            // missing "Row" or "Program" throws when it is unboxed or converted.
            Hashtable objData = (Hashtable)data;
			__moRouting = (MoRouting)objData["MoRoutingEntity"];
           // The copy is taken before any property can edit the entity, so it holds the routing
           // data as it was on entry.
           __copyData= (WELNOREN.DOSchema.SF.MoRoutingDs)__moRouting.DataObject.Copy();  
			CurrentId = (int)objData["Row"];
			__orderdata = (System.Data.DataSet)objData["OrderData"];
            // "Row" indexes MoRoutingDetails and becomes the CurrentId that the navigation methods
            // move from.
            __detail = __moRouting.MoRoutingDetails[CurrentId];
            __details = this._Details;
			__program = objData["Program"].ToString();
		}

		/// <summary>
		/// 界面子类通过此方法向前台告知界面是否可以关闭， 
		/// 并返回相关传出数据。 
		/// isOk为真时不会提示是否保存。退出使用时如果isOk=true 则不进行业务对象合法性的检查。 
		/// </summary>
		/// <param name="isOk">是否</param>
		/// <param name="data">外部数据</param>
		/// <returns>是否可以关闭</returns>
		/// <remarks>
		///传回外部数据HashTable ，主要数据项： 
		///EntityDataSet 成品物料清单传出
		/// </remarks>		
		public override bool QueryClose(bool isOk, out object data)
		{
			Hashtable retData = new Hashtable();
			// The output is assigned before any check, so the caller receives the snapshot even
			// when closing is refused.
			retData["EntityDataSet"] = __copyData; 
           
			data = retData;
			// With isOk set, the shift rows of the current operation must pass
			// CheckStructureIntegrity, and a RowStructureIntegrityException keeps the screen open
			// by returning false. Without isOk, or after Delete has set __detail to null, closing
			// is always allowed.
			if (isOk == true && !object.Equals(this.__detail, null))
			{
				try {
                    __detail.MoRoutingDShifts.CheckStructureIntegrity();
				}catch(SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException){
                    return false;
				}
			}
			return true;
		}

        /// <summary>
        /// 界面子类通过此属性指定录入界面是否需要额外数据及额外数据的类型，默认不需要外部数据。 
        /// 界面根据此属性的指示定制界面的打开方式并在调用QueryClose之前调用InitEntryData方法为界面集中赋初值。 
        /// 为枚举类型：EnumRequirmentOfEntryData 不需要外部数据：NoRequired 需要外部数据：Required 
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Required makes the framework call InitEntryData before the screen is used.
                return EnumRequirmentOfEntryData.Required;
            }
        }
		#endregion
		#region "IPageUpDown 成员"

        /// <summary>
        /// 跳转到第一条工序班组
        /// </summary>
        public void LoadFirst()
        {
            // Each Load method throws UFNoDataException instead of moving when the target is the
            // current row or out of range. After changing CurrentId, it reloads __detail from
            // MoRoutingDetails.
            if (CurrentId == 0)
            {
                //如果当前工序行号为0
                //则为第一条记录，无法在向上移动 
                throw new UFNoDataException();
            }
            CurrentId = 0;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }
        /// <summary>
        /// 跳转到下一条工序班组
        /// </summary>
        public void LoadNext()
        {
            //如果当前工序行号已到最后一条工序行则无法再往下移动 
            if (CurrentId >= __moRouting.MoRoutingDetails.Count - 1)
            {
                // With 5 operations, LoadNext moves up to index 4 and throws from there.
                throw new UFNoDataException();
            }
            CurrentId = CurrentId + 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }
        /// <summary>
        /// 按指定Id跳转到特定工序班组
        /// </summary>
        /// <param name="Id">实体编码</param>
        public void LoadById(int Id)
        {
            // Accepts 0 to Count - 1: with 5 operations, ids 0 to 4 load and 5 throws.
            if (Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
            {
                throw new UFNoDataException();
            }
            CurrentId = Id;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }
        /// <summary>
        /// 跳转到上一条工序班组
        /// </summary>
        public void LoadPrev()
        {
            //如果当前工序行号为0
            //则为第一条记录，无法在向上移动 
            if (CurrentId <= 0)
            {
                throw new UFNoDataException();
            }
            CurrentId = CurrentId - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 跳转到最后一条工序班组
        /// </summary>
        public void LoadLast()
        {
            //如果当前工序行号已到最后一条工序行则无法再往下移动 
            if (CurrentId == __moRouting.MoRoutingDetails.Count - 1)
            {
                throw new UFNoDataException();
            }
            // Jumps to the last index, which is Count - 1.
            CurrentId = __moRouting.MoRoutingDetails.Count - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

		#endregion

		#region "IDataLoad 成员"

		/// <summary>
		/// IDataLoad数据加载 
		/// </summary>
		public IDataLoad DataLoader
		{
			get
			{
				// The screen acts as its own data loader.
				return this;
			}
		}
		/// <summary>
		/// 转到新增状态 
		/// </summary>
		public void New()
        {
            // Program "FC03006" cannot add operations, so New returns without changing state.
            if (__program == "FC03006")
            {
                return;
            }
            if (!object.Equals(__detail, null))
            {
                // With a current operation, CurrentId moves to the operation count, one past the
                // last index, and __detail is then fetched at that index. With no current
                // operation, as after Delete, the existing CurrentId is reused.
                CurrentId = __moRouting.MoRoutingDetails.Count;
            }
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }
		/// <summary>
		/// 转到修改状态
		/// </summary>
		public void Edit()
        {
            // Only switches the editing mode; the property setters write to the entity in any
            // mode.
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

		/// <summary>
		/// 删除制定行
		/// </summary>
		///<param name="row">行号</param>
		///<returns>删除是否成功</returns>
        public void DeleteDetail(int row)
        {
            MoRoutingDShift shift = __detail.MoRoutingDShifts[row];
            // Blocks deleting a shift that has a completed quantity, using the value currently
            // stored on the row.
            if (shift.CompletedQty != 0)
            {
                //已做完工报告，不能删除
                throw new U8.Framework.Exceptions.UFBusinessException
                    (
                    CResource.CreateResource("U8.SFC.1014087")
                    );
            }

            IBusinessRowItemContainer rowsContainer = null;
            try
            {
                // The shift collection of the current operation is the container the row is
                // removed from.
                rowsContainer = this._Details;
            }
            catch (NullReferenceException e)
            {
                // A NullReferenceException while reaching the collection is rethrown as
                // UFRunTimeException, with the original as the inner exception.
                throw new U8.Framework.Exceptions.UFRunTimeException("Some bom MOrderDetail entity object is null", e);
            }
            rowsContainer.Remove(row);
            // _SynchroDataSortDelete receives the same row index after the entity row is removed.
            this._SynchroDataSortDelete(row);
        }

		/// <summary>
		/// 删除当前行
		/// </summary>
		/// <returns>删除是否成功</returns>
        public void Delete()
        {

            //工艺流转卡维护界面﹡无权修改 
            if (__program == "FC03006")
            {
                return;
            }

            IBusinessRowItemContainer rowsContainer = null;
            try
            {
                rowsContainer = __moRouting.MoRoutingDetails;
            }
            catch (NullReferenceException e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException
                    ("Some bom entity object is null", e);
            }
            // Removes the current operation, not a shift row. With __detail then null, the XML
            // builders return empty data, Save returns -1, and QueryClose skips its check until a
            // Load method picks another operation.
            rowsContainer.Remove(CurrentId);
            this.__detail = null;
        }

		/// <summary>
		/// 保存
		/// </summary>
		/// <returns>保存是否成功</returns>
        public int Save()
        {
            // Return codes: -1 means no current operation, 0 means nothing to save, and 1 is
            // returned otherwise.
            if (object.Equals(this.__detail, null))
            {
                return -1;
            }
            try
            {
                // A blank operation counts as nothing to save.
                if (__detail.IsBlank())
                {
                    return 0;//none data
                }
                //Deserialize all binded sub-entity objects.
                __detail.CheckStructureIntegrity();
            }
            catch (NullReferenceException e)
            {
                // As in the delete methods, a null along the entity chain becomes
                // UFRunTimeException with the original inner exception.
                throw new U8.Framework.Exceptions.UFRunTimeException("the bom entity object is null", e);
            }

            // Only "FC03006" persists here. For other programs the edits stay in the MoRouting
            // entity the caller passed in, and the method returns 1.
            if (__program == "FC03006")
            {
                MoRoutingDs copyData = null;
                try
                {
                    if (__moRouting.IsBlank())
                    {
                        return 0;
                    }
                    copyData = (MoRoutingDs)__moRouting.DataObject;

                    // Without pending changes in the data set, nothing is sent and 0 is returned.
                    if (!copyData.HasChanges())
                    {
                        return 0; // No changes. No data save needed.
                    }

                    //Deserialize all binded sub-entity objects.
                    __moRouting.CheckStructureIntegrity();

                    // Pack runs after the integrity check and before the data set is passed to the
                    // server save.
                    __moRouting.Pack();

                }
                catch (NullReferenceException e)
                {
                    throw new U8.Framework.Exceptions.UFRunTimeException("the bom entity object is null", e);
                }
                // The schedule type from the order row replaces the default of 1 whenever order
                // data exists.
                int OpScheduleDays = 1;
                if (__orderdata != null)
                {
                    OpScheduleDays = Convert.ToInt32(__orderdata.Tables[0].Rows[0]["OpScheduleType"]);
                }

                // Order-module parameters are loaded from the server on each save so that
                // IsUpdMoDate can be read.
                MomParameter cMomParameter = new MomParameter((SelsaRo.U8.WELNOREN.DOSchema.MO.MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this));

                // The server save receives the packed data set, the IsUpdMoDate parameter, the
                // constant 2 and the schedule type.
                SFExecutor.BFSfcProcess_MoRoutingSave(copyData, cMomParameter.IsUpdMoDate, 2, OpScheduleDays, this);
                // A variation record is saved only when at least one of the three order-log
                // options is on and IsUpdMoDate is true.
                if (MParameters.Instance.Options.MoLogNAStatus
                       || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
                {
                    if (cMomParameter.IsUpdMoDate == true)
                    {
                        MOMExecutor.BFMomProcess_SaveVariation(__moRouting.MoId,
                            this.MoCode,
                            EnumVariationStatus.MO,
                            EnumVariationMode.Process,
                            1, 1, this);
                    }
                }
            }
            return 1;
        }
                
        /// <summary>
        /// 当界面关闭时，取消界面对类的修改，方便用户对BE再次erp引用处理
        /// </summary>
        public virtual void Undo()
        {
           
        }
        #endregion
        #region "IDataLoad 成员"

        /// <summary>
        /// 按指定Id跳转到特定实体
        /// </summary>
        /// <param name="Id">实体编码</param>
        void IDataLoad.LoadById(object Id)
        {
            // Unboxing with (int) requires Id to be a boxed int; any other type throws
            // InvalidCastException.
            this.LoadById((int)Id);
        }

        /// <summary>
        /// Holds -1 until InitEntryData sets it from "Row".
        /// </summary>
        int __currentId = -1;
        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        /// <summary>
        /// 当前表身行号
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                // Same unboxing rule as IDataLoad.LoadById: the value must be a boxed int.
                CurrentId = (int)value;
            }
        }

        #endregion

        #region 界面数据

        /// <summary>
        /// 表头数据
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The header XML holds a single row. With no current operation the data is empty, but
            // the method still returns true.
            schemaName = "SF02003Detail";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator xmlData = new XmlDataCreator();
            xmlData.NewDataRow();
            xmlData.AddData("DOpSeq", DOpSeq);
            xmlData.AddData("DOpCode", DOpCode);
            xmlData.AddData("DOpDescription", DDescription);
            xmlData.AddData("DWcCode", DWcCode);
            xmlData.AddData("DWcDescription", DWcDescription);
            xmlData.AddData("DSubFlag", DSubFlag);
            xmlData.AddData("DSVendorCode", DSVendorCode);
            xmlData.AddData("DVenName", DVenName);
            xmlData.AddData("DStartDate", DStartDate);
            xmlData.AddData("DDueDate", DDueDate);
            xmlData.AddData("DQualifiedQty", DQualifiedQty);
            xmlData.AddData("DLtRate", DLtRate);
            xmlData.AddData("DRemark", DRemark);
            xmlData.AddData("MoCode", MoCode);
            xmlData.AddData("MoSeq", MoSeq);
            xmlData.AddData("InvCode", InvCode);
            xmlData.AddData("InvName", InvName);
            xmlData.AddData("InvStd", InvStd);
            xmlData.AddData("BasEngineerFigNo", BasEngineerFigNo);
            xmlData.AddData("InvAddCode", InvAddCode);
            xmlData.AddData("DIsReport", DIsReport);
            xmlData.AddData("DIsBF", DIsBF);
            xmlData.AddData("DDeliverDays", DDeliverDays);
            xmlData.AddData("DIsFee", DIsFee);
            xmlData.AddData("DIsPlanSub", DIsPlanSub);
            xmlData.AddData("DOpUnitCode", DOpUnitCode);
            xmlData.AddData("DOpUnitName", DOpUnitName);
            xmlData.AddData("DChangeRate", DChangeRate);
            xmlData.AddData("DAuxMoQty", DAuxMoQty);
            xmlData.AddData("CreateUser", CreateUser);
            // Adds 16 user-defined fields, Define_22 through Define_37, each read from the same
            // slot number on the operation.
            for (int index = 22; index <= 37; index++)
            {
                xmlData.AddData("Define_" + index, GetUserDefinedItemProperty(index));
            }
            // editprop is written as an empty value in every row of both builders.
            xmlData.AddData("editprop", "");
            xmlData.EndDataRow();
            dataXml = xmlData.PushData();
            return true;
        }

        /// <summary>
        /// 表体班组数据
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF02003_ShiftDetail";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator xmlData = new XmlDataCreator();
            int count = __detail.MoRoutingDShifts.Count;
            // Sets _CurrentDetailPropertyRow before reading each row, because every shift property
            // reads that index. Reading DQty and DCompletedQty can also write back to the row.
            for (int row = 0; row < count; row++)
            {
                this._CurrentDetailPropertyRow = row;
                xmlData.NewDataRow();
                xmlData.AddData("DSortSeq", __detailDSortSeq);
                xmlData.AddData("DCode", __detailDCode);
                xmlData.AddData("DWsDescription", __detailDWsDescription);
                xmlData.AddData("DQty", __detailDQty);
                xmlData.AddData("DCompletedQty", __detailDCompletedQty);
                xmlData.AddData("DEmployCode", __detailDEmployCode);
                xmlData.AddData("DEmployeeName", __detailDEmployeeName);
                xmlData.AddData("DEId", __detailDEQId);
                xmlData.AddData("DEQCode", __detailDEQCode);
                xmlData.AddData("DMachineName", __detailDMachineName);
                xmlData.AddData("DMachineStd", __detailDMachineStd);
                xmlData.AddData("DMachineType", __detailDMachineType);
                xmlData.AddData("DPgRemark", __detailDPgRemark);
                // DAuxQty is read after DQty, so it is computed from a Qty that DQty may have just
                // filled in.
                xmlData.AddData("DAuxQty", __detailDAuxQty);
                xmlData.AddData("DAuxCompletedQty", __detailDAuxCompletedQty);
                for (int index = 22; index <= 37; index++)
                {
                    // Shift user-defined fields use the same range, 22 to 37, under DDefine_
                    // names.
                    xmlData.AddData("DDefine_" + index, __GetDetailDDefineProperty(index));
                }
                xmlData.AddData("editprop", "");
                xmlData.EndDataRow();
            }
            dataXml = xmlData.PushData();
            return true;
        }

        #endregion
       
        /// <summary>
        /// Set from "Program" in InitEntryData; the value "FC03006" makes New and Delete return
        /// early and turns on the server save in Save.
        /// </summary>
        string __program = string.Empty;
    }
}
