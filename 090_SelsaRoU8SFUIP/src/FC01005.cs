/*
 * Presents one operation record to a bill screen as string properties. Reads and writes go through
 * the Operation entity in __op, its OperationInsp inspection record and its OperationRess
 * collection of resource rows. Empty strings from the screen become nulls or fixed defaults, and
 * display text is turned into enum values and back. Records are loaded, saved and deleted through
 * SFExecutor, which also sets CurrentId and _BillEditingMode. The head and detail are written out
 * as XML rows for the framework. New or one of the Load methods must run before any property is
 * read, because every accessor dereferences __op. Detail accessors read the row at
 * _CurrentDetailPropertyRow, so that index must be set first.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.SF.BE;

namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	/// 工序卡类
	/// </summary>
	public class FC01005 : DPBill, IPageUpDown, IDataLoad, IBillCommand
	{
		#region  constructor and field
		/// <summary>
		/// 构造方法
		/// </summary>
		public FC01005() : base("SFC")
		{
		}
		/// <summary>
		/// 工序表对象
		/// </summary>
		private Operation __op = null;
		#endregion
		
		#region property

		#region 单据头property
		/// <summary>
		/// 工序Id
		/// </summary>
		public string OperationId
		{
			// Read-only text form of the entity's id: an empty string while the id is null, as on
			// a record built by New. After a load, CurrentId is taken from the same
			// __op.OperationId.
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("OperationId"))
				{
					val = this.__op.OperationId.ToString();
				}
				return val;
			}
		}
		
		/// <summary>
		/// 工序号
		/// </summary>
		public string OpCode
		{
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("OpCode"))
				{
					val = this.__op.OpCode;
				}
				return val;
			}
			// An empty string is stored as a null column rather than as "", so the getter returns
			// "" either way. A null value throws NullReferenceException at value.Equals.
			set
			{
				if (!value.Equals(""))
				{
					this.__op.OpCode = value;
				}
				else
				{
					this.__op.SetPropertyNull("OpCode");
				}
			}
		}		
		
		/// <summary>
		/// 描述
		/// </summary>
		public string Description
		{
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("Description"))
				{
					val = this.__op.Description;
				}
				return val;
			}
			// Same empty-to-null rule as OpCode. After the write, GetHeadWarning reports any
			// validation warning the entity raised for the new description.
			set
			{
				if (!value.Equals(""))
				{
					this.__op.Description = value;
				}
				else
				{
					this.__op.SetPropertyNull("Description");
				}
				GetHeadWarning();
			}
		}

		/// <summary>
		/// 取可能的单据头警告
		/// </summary>
		private void GetHeadWarning()
		{
			// Only the first entry returned by GetCheckWarnnings(true) is pushed, wrapped in a
			// one-element array. If the entity holds three warnings, the screen sees one. When the
			// count is zero, nothing is pushed.
			if (__op.CountOfCheckWarnnings > 0)
			{
				object[] warnnings = this.__op.GetCheckWarnnings(true);
				object[] temp = new object[]{warnnings[0]};
						
				_PushWarnings(temp);
			}
		}
		/// <summary>
		/// 工作中心编号
		/// </summary>
		public string WcCode
		{
			get
			{
				String val = "";
				if (BASBEValidater.IsValidWorkCenter(this.__op.WorkCenter))
				{
					val = this.__op.WorkCenter.WcCode;
				}
				return val;
			}
			// The code is not stored as given. SetWcId on the entity resolves it to a work-center
			// id, and the getter reads the code back through __op.WorkCenter only when
			// BASBEValidater accepts that reference.
			set
			{
				this.__op.SetWcId(value);
			}
		}
		/// <summary>
		/// 工作中心的id
		/// </summary>
		private int WcId
		{
			// Returns -1 in place of a null WcId. __detailDIsCrp passes this value straight to
			// SFExecutor, so a head with no work center sends -1.
			get
			{
				if (!this.__op.IsPropertyNull("WcId"))
				{
					return this.__op.WcId;
				}				
				return -1;
			}
		}
		/// <summary>
		/// 工作中心描述
		/// </summary>
		public string WcDescription
		{
			get
			{
				String val = "";
				if (BASBEValidater.IsValidWorkCenter(this.__op.WorkCenter))
				{
					val = this.__op.WorkCenter.Description;
				}
				return val;
			}
		}
		/// <summary>
		/// 是否委外
		/// </summary>
		public string IsSub
		{
			// The null check uses the column name "SubFlag", while the value comes from IsSub. A
			// null flag shows as the display text for false.
			get
			{
				if (!this.__op.IsPropertyNull("SubFlag"))
				{
					return _GetDisplayValue(this.__op.IsSub);
				}
				return _GetDisplayValue(false);
			}
			// An empty string is treated as "0" before conversion. When the resulting flag is
			// false, the vendor code is nulled, so a record that is not subcontracted keeps no
			// SVendorCode. Turning the flag back on does not restore it.
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsSub = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsSub = _GetBoolValue(value);
				}
				if (!this.__op.IsSub )
				{
					this.__op.SetPropertyNull("SVendorCode");
				}
			}
		}
		/// <summary>
		/// 委外商编码
		/// </summary>
		public string SVendorCode
		{
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("SVendorCode"))
				{
					val = this.__op.SVendorCode;
				}
				return val;
			}
			// The given code is written first and then replaced with __op.Vendor.VenCode. The
			// stored code is therefore whatever the Vendor reference reports after the first
			// write, not the raw input.
			set
			{
				if (!value.Equals(""))
				{
					this.__op.SVendorCode = value;
					this.__op.SVendorCode = this.__op.Vendor.VenCode;
				}	   
				else
				{
					__op.SetPropertyNull("SVendorCode");
				}
			}
		}
		/// <summary>
		/// 委外商名称
		/// </summary>
		public string VenName
		{
			// Reads the vendor name only when BASBEValidater accepts the Vendor reference, so an
			// unresolved code yields "" rather than an exception here.
			get
			{
				String val = "";
				if (BASBEValidater.IsValidVendor(this.__op.Vendor))
				{
					val = this.__op.Vendor.VenName;
				}
				return val;
			}
		}
		/// <summary>
		/// 是否选择属性
		/// </summary>
		public string IsRltOption
		{
			get
			{
				if (!this.__op.IsPropertyNull("RltOptionFlag"))
				{
					return _GetDisplayValue(this.__op.IsRltOption);
				}
				return _GetDisplayValue(false);
			}
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsRltOption = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsRltOption = _GetBoolValue(value);
				}
			}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("Remark"))
				{
					val = this.__op.Remark;
				}
				return val;
			}
			set
			{
				if (!value.Equals(""))
				{
					__op.Remark = value;
				}
				else
				{
					this.__op.SetPropertyNull("Remark");
				}
			}
		}
		
		/// <summary>
		/// VT标志
		/// </summary>
		public string VTid
		{
			get
			{
				string val = "";
				if (!__op.IsPropertyNull("VTid"))
				{
					val = this.__op.VTid.ToString();
				}
				return val;
			}
			// Convert.ToInt32 throws FormatException on text that is not an integer, for example
			// "1.5". An empty string nulls the column instead.
			set
			{
				if (!value.Equals(""))
				{
					__op.VTid = Convert.ToInt32(value);
				}
				else
				{
					__op.SetPropertyNull("VTid");
				}
			}
		}
		/// <summary>
		/// 获取自定义属性
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetDefineProperty(int index)
		{
			// No range or null check is made here. The head XML builder calls this for indexes 22
			// through 37, and the item is turned into text with ToString.
			return this.__op.UserDefinedItem[index].ToString(); 
		}
		/// <summary>
		/// 设置自定义属性
		/// </summary>
		/// <param name="index"></param>
		/// <param name="val"></param>
		public void SetDDefineProperty(int index,string val)
		{
			this.__op.UserDefinedItem[index]=val;
		}
		/// <summary>
		/// 准备天数
		/// </summary>
		public string DeliverDays
		{
			get
			{
				String val = "";
				if (!__op.IsPropertyNull("DeliveryDays"))
				{
					val = this.__op.DeliveryDays.ToString();
				}
				return val;
			}
			// Unlike the text fields, an empty string stores 0 instead of nulling DeliveryDays.
			// Non-numeric text throws from Convert.ToInt32.
			set
			{
				if (!value.Equals(""))
				{
					__op.DeliveryDays = Convert.ToInt32(value);
				}
				else
				{
					__op.DeliveryDays = 0;
				}
			}
		}
		/// <summary>
		/// 是否返工
		/// </summary>
		public string IsBF
		{
			// The same flag pattern as IsSub: the null check on the "BFFlag" column falls back to
			// the display text for false, and the setter below maps "" to "0".
			get
			{
				if (!this.__op.IsPropertyNull("BFFlag"))
				{
					return _GetDisplayValue(this.__op.IsBF);
				}
				return _GetDisplayValue(false);
			}
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsBF = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsBF = _GetBoolValue(value);
				}
			}
		}
		/// <summary>
		/// 是否计费
		/// </summary>
		public string IsFee
		{
			get
			{
				if (!this.__op.IsPropertyNull("FeeFlag"))
				{
					return _GetDisplayValue(this.__op.IsFee);
				}
				return _GetDisplayValue(false);
			}
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsFee = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsFee = _GetBoolValue(value);
				}
			}
		}
		/// <summary>
		/// 计划委外
		/// </summary>
		public string IsPlanSub
		{
			get
			{
				if (!this.__op.IsPropertyNull("PlanSubFlag"))
				{
					return _GetDisplayValue(this.__op.IsPlanSub);
				}
				return _GetDisplayValue(false);
			}
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsPlanSub = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsPlanSub = _GetBoolValue(value);
				}
			}
		}
		/// <summary>
		///是否报工点 
		/// </summary>
		public string IsReport
		{
			// The null check uses "ReportFlag", while the value comes from IsReportPoint. The
			// other flag properties follow the same pattern.
			get
			{
				if (!this.__op.IsPropertyNull("ReportFlag"))
				{
					return _GetDisplayValue(this.__op.IsReportPoint);
				}
				return _GetDisplayValue(false);
			}
			set
			{
				if (value.Length == 0)
				{
					this.__op.IsReportPoint = _GetBoolValue("0");
				}
				else
				{
					this.__op.IsReportPoint = _GetBoolValue(value);
				}
			}
		}
		/// <summary>
		/// 质检方式
		/// </summary>
		public string QTMethod
		{
			get
			{
				// The display text for NONE is the default when there is no inspection record or
				// its QTMethod is null. The && short-circuits, so OperationInsp is touched only
				// when OperationInspId is set.
				string val = _GetDisplayValue(EnumQTMethod.NONE);
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("QTMethod")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.QTMethod);
				}
				return val;
			}
			// Choosing a method resets dependent fields through the public setters below, so each
			// setter's own empty-string rule applies. For example, OpTransType = "" stores
			// UP_ARROW rather than null. NONE clears every sampling field plus ProjectCode and
			// OpTransType. CHECK_PROCESS_CARD clears the sampling fields but keeps ProjectCode and
			// OpTransType. Any other method only fills in defaults.
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.QTMethod = EnumQTMethod.NONE;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTMethod, value);
					this.__op.OperationInsp.QTMethod = (EnumQTMethod)val;
				}
				if (this.__op.OperationInsp.QTMethod == EnumQTMethod.NONE)
				{
					DtMethod = "";	
					DtRate = "";
					DtNum = "";	
					QtLevel = "";
					AqlVal = "";	
					DtStyle = "";	
					CstDtCode = "";
					ProjectCode = "";
					OpTransType = "";
				}
				else if (this.__op.OperationInsp.QTMethod == EnumQTMethod.CHECK_PROCESS_CARD)
				{
					DtMethod = "";	
					DtRate = "";
					DtNum = "";	
					QtLevel = "";
					AqlVal = "";	
					DtStyle = "";	
					CstDtCode = "";

				}
				else
				{
					///当抽检方法为空，那么填写默认的抽检方法
					if (this.DtMethod == "")
					{
						// Defaults are applied only when no sampling method was set. Choosing a
						// third method on a record with DtMethod already set leaves that method
						// and its related fields untouched. On an empty record, the result is AQL
						// sampling, style NONE, level GENERAL and AQL value "0.010".
						this.__op.OperationInsp.DtMethod = EnumDtMethod.AQL_SAMPLING;
						//抽检类型空，则填写默认值：不抽检
						if (this.DtStyle == "")
						{
							this.__op.OperationInsp.DtStyle = EnumDtStyle.NONE;
						}
						//质量等级空，则填写默认值：一般
						if (this.QtLevel == "")
						{
							this.__op.OperationInsp.QtLevel = EnumQTLevel.GENERAL;
						}
						//AQL值为空，按默认值处理
						if (this.AqlVal == "")
						{
							this.__op.OperationInsp.AqlVal = "0.010";
						}
					}

				}
			}
		}
		/// <summary>
		/// 抽检方式
		/// </summary>
		public string DtMethod
		{
			get
			{
				string val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("DtMethod")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.DtMethod);
				}
				return val;
			}
			// An empty string nulls DtMethod alone and leaves the related fields as they were. For
			// a non-empty value, the four checks below are independent equality tests on the
			// stored method, so at most one of them runs its clearing.
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("DtMethod");
				}
				else
				{
					///更改了抽检方式，相关属性进行相应的处理
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtMethod,value);
					// _GetEnumValueFromDisplayValue turns the screen text into the enum's integer,
					// which is then cast. The clearing below depends on reading the value back
					// from the entity after this write.
					this.__op.OperationInsp.DtMethod = (EnumDtMethod)val;

					///如果逐批检验，则清空抽检比率以外的值
					if( this.__op.OperationInsp.DtMethod == EnumDtMethod.BY_BATCH_TEST )
					{
						DtNum = "";
						QtLevel = "";
						AqlVal = "";
						DtStyle = "";
						CstDtCode = "";
						
					}
					//如果固定抽检，则清空抽检比率等值
					if( this.__op.OperationInsp.DtMethod == EnumDtMethod.FIXED_RATE_SAMPLING)
					{
						DtRate = "";
						QtLevel = "";
						AqlVal = "";
						DtStyle = "";
						CstDtCode = "";
					}
					//如果AQL抽检，则清空比率、数量和抽检规则
					if( this.__op.OperationInsp.DtMethod == EnumDtMethod.AQL_SAMPLING)
					{
						DtRate = "";
						DtNum = "";
						CstDtCode = "";
						//如果其他量为空，则填充默认
						if (this.DtStyle == "")
						{
							// Each default fills only an empty field. If QtLevel was already set
							// before switching to AQL, that level is kept while DtStyle and AqlVal
							// are filled.
							this.__op.OperationInsp.DtStyle = EnumDtStyle.NONE;
						}
						//质量等级空，则填写默认值：一般
						if (this.QtLevel == "")
						{
							this.__op.OperationInsp.QtLevel = EnumQTLevel.GENERAL;
						}
						//AQL值为空，按默认值处理
						if (this.AqlVal == "")
						{
							this.__op.OperationInsp.AqlVal = "0.010";
						}
					}
					//如果客户抽检，则清空抽检规则以外的值
					if( this.__op.OperationInsp.DtMethod == EnumDtMethod.CUSTOMER_SAMPLING)
					{
						DtRate = "";
						DtNum = "";
						QtLevel = "";
						AqlVal = "";
						DtStyle = "";
					}

				}
			}
		}
		/// <summary>
		/// 抽检比率
		/// </summary>
		public string DtRate
		{
			get
			{
				String val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("DtRate")))
				{
					val = this.__op.OperationInsp.DtRate.ToString();
				}
				return val;
			}
			set
			{
				// Convert.ToDecimal parses with the current culture and throws on non-numeric
				// text. An empty string nulls the rate, which is how the method setters above
				// clear it.
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("DtRate");
				}
				else
				{
					this.__op.OperationInsp.DtRate = Convert.ToDecimal(value);
				}
			}
		}
		/// <summary>
		/// 抽检数量
		/// </summary>
		public string DtNum
		{
			get
			{
				String val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("DtNum")))
				{
					val = this.__op.OperationInsp.DtNum.ToString();
				}
				return val;
			}
			set
			{
				// Stored as a decimal, so "5" reads back as the decimal's ToString form. Parsing
				// errors throw as in DtRate.
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("DtNum");
				}
				else
				{
					this.__op.OperationInsp.DtNum = Convert.ToDecimal(value);
				}
			}
		}
		/// <summary>
		/// 抽检类型
		/// </summary>
		public string DtStyle
		{
			get
			{
				string val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("DtStyle")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.DtStyle);
				}
				return val;
			}
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("DtStyle");
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtStyle,value);
					this.__op.OperationInsp.DtStyle = (EnumDtStyle)val;
				}
			}
		}
		/// <summary>
		/// 过程检验方案编号
		/// </summary>
		public string ProjectCode
		{
			get
			{
				String val = "";
				// Three guards must all pass before the project code is read: an inspection record
				// exists, it holds a project id, and the linked QCheckProjectB record has a code.
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("QcProjectId"))
					&& (!this.__op.OperationInsp.QCheckProjectB.IsPropertyNull("ProjectCode")))
				{
					val = this.__op.OperationInsp.QCheckProjectB.ProjectCode;
				}
				return val;
			}
			// The code is resolved to a project id by SetQcProjectId on the inspection record. An
			// empty string nulls QcProjectId, which also makes the getter return "".
			set
			{
				if (!value.Equals(""))
				{
					this.__op.OperationInsp.SetQcProjectId(value);
				}
				else
				{
					this.__op.OperationInsp.SetPropertyNull("QcProjectId");
				}
			}
		}
		/// <summary>
		/// 质量检验等级
		/// </summary>
		public string QtLevel
		{
			get
			{
				String val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("QtLevel")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.QtLevel);
				}
				return val;
			}
			// Empty nulls the level. QTMethod and DtMethod test this getter for "" to decide
			// whether to write GENERAL.
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("QtLevel");
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTLevel,value);
					this.__op.OperationInsp.QtLevel = (EnumQTLevel)val;
				}
			}
		}
		/// <summary>
		/// AQL值
		/// </summary>
		public string AqlVal
		{
			get
			{
				String val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("AqlVal")))
				{
					val = this.__op.OperationInsp.AqlVal.ToString();
				}
				return val;
			}
			// The AQL value is kept as text with no parsing, so any string is accepted. The
			// defaulting code writes "0.010" the same way.
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("AqlVal");
				}
				else
				{
					this.__op.OperationInsp.AqlVal = value;
				}
			}
		}
		/// <summary>
		/// 质检规则
		/// </summary>
		public string QtRule
		{
			get
			{
				// The null check uses the column name "ItestRule". A missing rule displays as
				// ALL_PASS, and the setter stores ALL_PASS for "", so the screen cannot tell the
				// two apart.
				string val = _GetDisplayValue(EnumQTRule.ALL_PASS);
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("ItestRule")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.QTRule);
				}
				return val;
			}
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.QTRule = EnumQTRule.ALL_PASS;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTRule,value);
					this.__op.OperationInsp.QTRule = (EnumQTRule)val;
				}
			}
		}
		/// <summary>
		/// 过程前转处理
		/// </summary>
		public string OpTransType
		{
			get
			{
				// Defaults to UP_ARROW both when read with no value and when set to "". QTMethod
				// NONE therefore leaves UP_ARROW stored rather than a null.
				string val = _GetDisplayValue(EnumOpTranslateType.UP_ARROW);
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("OpTransType")))
				{
					val = _GetDisplayValue(this.__op.OperationInsp.OpTransType);
				}
				return val;
			}
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.OpTransType = EnumOpTranslateType.UP_ARROW;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpTranslateType,value);
					this.__op.OperationInsp.OpTransType = (EnumOpTranslateType)val;
				}
			}
		}
		/// <summary>
		/// 抽检规则
		/// </summary>
		public string CstDtCode
		{
			get
			{
				String val = "";
				// The null check is on "CruleCode", while the value shown is CstDTMethod as text.
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (!this.__op.OperationInsp.IsPropertyNull("CruleCode")))
				{
					val = this.__op.OperationInsp.CstDTMethod.ToString();
				}
				return val;
			}
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationInsp.SetPropertyNull("CruleCode");
				}
				else
				{
					this.__op.OperationInsp.CstDTMethod = value;
				}
			}
		}
		/// <summary>
		/// CstDtCode Name
		/// </summary>
		public string CstDtCodeName
		{
			// The rule name is shown only when an inspection record exists and BASBEValidater
			// accepts its Crule reference. Otherwise it is "".
			get
			{
				string val = "";
				if ((!this.__op.IsPropertyNull("OperationInspId"))
					&& (BASBEValidater.IsValidCrule(this.__op.OperationInsp.Crule)))
				{
					val = this.__op.OperationInsp.Crule.CruleName.ToString();
				}
				return val;
			}
		}
		#endregion

		#region 单据体property
		/// <summary>
		/// 单据体总行数
		/// </summary>
		protected override int _DetailCount
		{
			// The framework sizes the detail grid from this count. It dereferences __op without a
			// null check.
			get
			{
				return __op.OperationRess.Count;
			}
		}

		/// <summary>
		/// 它对单据体行的顺序进行排序
		/// </summary>
		private string __detailDSortSeq
		{
			// All __detail accessors index OperationRess with _CurrentDetailPropertyRow. The
			// caller must set that index to a valid row, 0 to count-1, before reading or writing,
			// or the indexer receives an out-of-range row.
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("SortSeq"))
				{
					val = operationRes.SortSeq.ToString();
				}
				return val;
			}
			set
			{
				if (value.Equals(""))
				{
					this.__op.OperationRess[_CurrentDetailPropertyRow].SetPropertyNull("SortSeq");
				}
				else
				{
					this.__op.OperationRess[_CurrentDetailPropertyRow].SortSeq = Convert.ToInt32(value);
				}
			}
		}
		
		/// <summary>
		/// 资源码
		/// </summary>
		private string __detailDResCode
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (BASBEValidater.IsValidResouce(operationRes.Resource))
				{
					val = operationRes.Resource.ResCode;
				}
				return val;
			}
			// A resource is resolved within the head's work center. The work-center id is looked
			// up from WcCode through SFExecutor, so WcCode has to be set before resource codes are
			// entered. If either code is empty, ResId is nulled instead. Row warnings are pushed
			// afterwards.
			set
			{
				if ((!value.Equals(""))&& (WcCode!=""))
				{
					int WorkCenterId=SFExecutor.BFWorkCenter_GetIdByCode(WcCode,this);
					this.__op.OperationRess[_CurrentDetailPropertyRow].SetResId(value,WorkCenterId);
				}
				else
				{
					this.__op.OperationRess[_CurrentDetailPropertyRow].SetPropertyNull("ResId");
				}
				GetWarning();
			}
		}
		
		/// <summary>
		/// 资源Id
		/// </summary>
		private int __detailDResId
		{
			// Returns -1 for a null ResId. __detailDIsCrp forwards it unchanged.
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (!operationRes.IsPropertyNull("ResId"))
				{
					return operationRes.ResId;
				}
				return -1;
			}
		}

		/// <summary>
		/// 资源名称
		/// </summary>
		private string __detailDResName
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (BASBEValidater.IsValidResouce(operationRes.Resource))
				{
					val = operationRes.Resource.Description;
				}
				return val;
			}
		}
		/// <summary>
		/// 资源活动
		/// </summary>
		private string __detailDResActivity
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("ResActivity"))
				{
					val = operationRes.ResActivity.ToString();
				}
				return val;
			}
			// An empty string is stored as "", not as null.
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.ResActivity = "";
				}
				else
				{
					operationRes.ResActivity = Convert.ToString(value);
				}
			}
		}
		
		/// <summary>
		/// 基准类型
		/// </summary>
		private string __detailDBaseType
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("BaseType"))
				{
					val = _GetDisplayValue(operationRes.BaseType);
				}
				return val;
			}
			// An empty string stores DEGREE. Afterwards GetWarning pushes the first validation
			// warning of the current row, if there is one.
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.BaseType = EnumBaseType.DEGREE;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumBaseType,value);
					operationRes.BaseType = (EnumBaseType)val;
				}
				GetWarning();
			}
		}
		
		/// <summary>
		/// 基准数量分子
		/// </summary>
		private string __detailDBaseQtyN
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("BaseQtyN"))
				{
					val = operationRes.BaseQtyN.ToString();
				}
				return val;
			}
			// An empty string stores 0 rather than null. Convert.ToDecimal throws on text that is
			// not a number. BaseQtyD below follows the same rule.
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.BaseQtyN = 0;
				}
				else
				{
					operationRes.BaseQtyN = Convert.ToDecimal(value);
				}
			}
		}
		
		/// <summary>
		/// 基准数量分母
		/// </summary>
		private string __detailDBaseQtyD
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("BaseQtyD"))
				{
					val = operationRes.BaseQtyD.ToString();
				}
				return val;
			}
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.BaseQtyD = 0;
				}
				else
				{
					operationRes.BaseQtyD = Convert.ToDecimal(value);
				}
			}
		}

		/// <summary>
		/// 计划标志
		/// </summary>
		private string __detailDPlanFlag
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				// The display text for PLAN is the default when the flag is null. The setter also
				// stores PLAN for "", so an empty cell always ends up as PLAN.
				String val = _GetDisplayValue(EnumPlanFlag.PLAN);
				if (!operationRes.IsPropertyNull("PlanFlag"))
				{
					val = _GetDisplayValue(operationRes.PlanFlag);
				}
				return val;
			}
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.PlanFlag = EnumPlanFlag.PLAN;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanFlag,value);
					operationRes.PlanFlag = (EnumPlanFlag)val;
				}
			}
		}
		/// <summary>
		/// 资源数量
		/// </summary>
		private string __detailDResQty
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				if (!operationRes.IsPropertyNull("ResQty"))
				{
					val = operationRes.ResQty.ToString();
				}
				return val;
			}
			set
			{
				// Unlike the base quantities, an empty resource quantity is nulled and reads back
				// as "".
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.SetPropertyNull("ResQty");
				}
				else
				{
					operationRes.ResQty = Convert.ToDecimal(value);
				}
			}
		}

		/// <summary>
		/// 效率百分比
		/// </summary>
		private string __detailDEfficientRate
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				String val = "";
				// The null check uses the column name "EffRate", while the value comes from
				// EfficiencyRate. An empty string stores 0.
				if (!operationRes.IsPropertyNull("EffRate"))
				{
					val = operationRes.EfficiencyRate.ToString();
				}
				return val;
			}
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.EfficiencyRate = 0;
				}
				else
				{
					operationRes.EfficiencyRate = Convert.ToDecimal(value);
				}
			}
		}
		
		/// <summary>
		/// 用费类型
		/// </summary>
		private string __detailDFeeType
		{
			get
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				// WATING_ONE is the display default for a null fee type and the value stored for
				// an empty string.
				String val = _GetDisplayValue(EnumFeeType.WATING_ONE);
				if (!operationRes.IsPropertyNull("FeeType"))
				{
					val = _GetDisplayValue(operationRes.FeeType);
				}
				return val;
			}
			set
			{
				OperationRes operationRes = this.__op.OperationRess[_CurrentDetailPropertyRow];
				if (value.Equals(""))
				{
					operationRes.FeeType = EnumFeeType.WATING_ONE;
				}
				else
				{
					int val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumFeeType,value);
					operationRes.FeeType = (EnumFeeType)val;
				}
			}
		}
		/// <summary>
		/// CRP日历
		/// </summary>
		private string __detailDIsCrp
		{
			get
			{
				// Asks SFExecutor for the CRP flag of the head's work center and this row's
				// resource. Either id may be -1 when unset. The flag is returned as "1" or "0" for
				// the grid.
				bool val =	SFExecutor.BFOperation_GetCrpFlagByWcIdResId(this.WcId,this.__detailDResId,this);
				if(!val)
					return "0";
				else
					return "1";
			}
		}
		#endregion
		#endregion

		#region   method
		#region IDataAdapter接口方法
		/// <summary>
		/// 新建单据
		/// </summary>
		public void New()
		{
			// Builds a fresh dataset holding one empty Operation row and wraps it. CurrentId is
			// left as it was, so an Undo right after New reloads the previously loaded id.
			_BillEditingMode = EnumBillEditingMode.NEW;
			OperationDs ds  = new OperationDs(); //数据集
			OperationDs.OperationRow row = ds.Operation.NewOperationRow();
			ds.Operation.AddOperationRow(row);
			__op = new Operation(ds);
		}
		
		/// <summary>
		/// 根据Id加载单据
		/// </summary>
		/// <param name="id">单据Id</param>
		public void LoadById(int id)
		{
			// Argument errors are rethrown as UFRunTimeException. When no record exists, __op and
			// CurrentId are reset to null and -1 before the exception propagates, so a later head
			// XML build returns empty data. On success, CurrentId comes from the loaded entity and
			// the mode becomes BROWSE.
			OperationDs ds = null;
			try
			{
				ds = SFExecutor.BFOperation_LoadData("LoadById" , id,this);
			}
			catch(UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!",e);
			}
			catch(UFNoDataException ex)
			{
				__op = null;
				CurrentId = -1;
				throw ex;
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}
		/// <summary>
		/// 加载首单据
		/// </summary>
		public void LoadFirst()
		{
			OperationDs ds = null;
			try
			{
				// Passes -1 in place of an id. The mode string is what differs from LoadById.
				ds = SFExecutor.BFOperation_LoadData("LoadFirst" , -1,this);
			}
			catch(UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!",e);
			}				
			catch(UFNoDataException ex)
			{
				__op = null;
				CurrentId = -1;
				throw ex;
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}
		/// <summary>
		/// 加载末单据
		/// </summary>
		public void LoadLast()
		{
			OperationDs ds = null;
			try
			{
				ds = SFExecutor.BFOperation_LoadData("LoadLast" , -1 ,this);
			}
			catch(UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!",e);
			}				
			catch(UFNoDataException ex)
			{
				__op = null;
				CurrentId = -1;
				throw ex;
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}
		
		/// <summary>
		/// 加载上条单据
		/// </summary>
		public void LoadPrev()
		{
			int id=-1;
			try
			{
				// The current id is the anchor for the previous record. Unlike LoadById,
				// UFNoDataException is not caught here, so it propagates with __op and CurrentId
				// unchanged.
				id = CurrentId;
			}
			catch(SystemException e)
			{
				throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOperation_LoadData" , e);
			}
			OperationDs ds= null;
			try
			{
				ds = SFExecutor.BFOperation_LoadData("LoadPrev" , id,this);
			}
			catch (UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!" , e);
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}
		
		/// <summary>
		/// 加载下条单据
		/// </summary>
		public void LoadNext()
		{
			int id=-1;
			try
			{
				id = CurrentId;
			}
			catch(SystemException e)
			{
				throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOperation_LoadData" , e);
			}
			OperationDs ds=null;
			try
			{
				// Same flow as LoadPrev, with "LoadNext" as the mode string.
				ds = SFExecutor.BFOperation_LoadData("LoadNext" , id,this);                    
			}
			catch (UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!" , e);
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}

		/// <summary>
		/// 切换到编辑状态
		/// </summary>
		public void Edit()
		{
			// Changes only the editing mode. The entity is neither reloaded nor copied.
			_BillEditingMode = EnumBillEditingMode.EDIT;
		}

		/// <summary>
		/// 删除单据
		/// </summary>
		public void Delete()
		{
			// The entity is marked deleted and its dataset is sent through the same save call that
			// Save uses. OperationRef.Instance is cleared afterwards. __op still holds the deleted
			// entity and CurrentId keeps its old value.
			__op.Delete();
			OperationDs op = (OperationDs)__op.DataObject;
			SFExecutor.BFOperation_Save(op,this);
			OperationRef.Instance.Clear();
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}

		/// <summary>
		/// 撤销未保存的操作
		/// </summary>
		public void Undo()
		{
			// Changes are discarded by reloading the current id from storage, with the same
			// no-data handling as LoadById. After New, CurrentId still holds the previously loaded
			// id, or -1 if none was loaded.
			int id = -1;
			try
			{
				id = CurrentId;
			}
			catch(SystemException e)
			{
				throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOperation_LoadData" , e);
			}
			OperationDs ds = null;
			try
			{
				ds = SFExecutor.BFOperation_LoadData("LoadById" , id,this);
			}
			catch(UFArgumentException e)
			{
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOperation_LoadData!",e);
			}
			catch(UFNoDataException ex)
			{
				__op = null;
				CurrentId = -1;
				throw ex;
			}
			__op = new Operation(ds);
			CurrentId = __op.OperationId;
			_BillEditingMode = EnumBillEditingMode.BROWSE;
		}

		/// <summary>
		/// 保存单据
		/// </summary>
		public int Save()
		{
			// Returns 0 without calling the executor when the entity is blank or the dataset has
			// no changes. Otherwise the entity's structure is checked and packed before saving.
			// The returned id is then reloaded, so __op, CurrentId and the BROWSE mode reflect the
			// stored record, and 1 is returned. A null __op surfaces as UFRunTimeException.
			OperationDs ds = null;
			try
			{
				if(__op.IsBlank())
				{
					return 0;
				}
				ds = (OperationDs)__op.DataObject;
				if (!ds.HasChanges())
				{
					return 0;
				}
				__op.CheckStructureIntegrity();
				__op.Pack();
			}
			catch(NullReferenceException ex)
			{
				throw new UFRunTimeException("the operation entity object is null", ex);
			}
			int id = SFExecutor.BFOperation_Save(ds,this);
			LoadById(id);
			return 1;
		}

		/// <summary>
		/// 删除单据体中指定行
		/// </summary>
		/// <param name="row"></param>
		public void DeleteDetail(int row)
		{
			// The row is removed from the entity first. _SynchroDataSortDelete is then told the
			// same index.
			IBusinessRowItemContainer container = null;
			try
			{
				container = __op.OperationRess;
			}
			catch(NullReferenceException ex)
			{
				throw new UFRunTimeException("Some operation entity object is null", ex);
			}				
			container.Remove(row);
			_SynchroDataSortDelete(row);
		}

		/// <summary>
		/// 取可能的选单体行警告 
		/// </summary>
		private void GetWarning()
		{
			// Works on the row at _CurrentDetailPropertyRow, so it must follow a detail setter
			// that set that index. As with the head, only the first warning is pushed.
			if (__op.OperationRess[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
			{
				object[] warnnings = this.__op.OperationRess[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
				object[] temp = new object[]{warnnings[0]};
						
				_PushWarnings(temp);
			}
		}

		/// <summary>
		/// 加载引用类界面时的参数(连接点)
		/// </summary>
		/// <param name="entryType">进入类型</param>
		/// <param name="row">行</param>
		/// <returns>数据</returns>
		public override Hashtable GetEntryData(string entryType, int row)
		{
			Hashtable ht = new Hashtable();
			try
			{
				// The entity reference itself is passed, so the opened screen works on the same
				// Operation object as this bill.
				ht.Add("OperationEntity" , __op);
				ht.Add("Row" , row); //选择行
			}
			catch(NullReferenceException ex)
			{
				throw new UFRunTimeException("The Operation entity object is null", ex);
			}
			return ht;
		}

		/// <summary>
		/// 加载引用类界面的后的返回值(连接点)
		/// </summary>
		/// <param name="data">内容</param>
		public override void GetEntryReturnData(object data )
		{
			// The returned table must hold a bool under "CloseType" and a Hashtable under "Data".
			// A missing key or a wrong type throws on the casts. When CloseType is false, __op is
			// rebuilt from the returned "EntityDataSet". CurrentId and the editing mode are not
			// touched.
			Hashtable ht = (Hashtable)data;
			bool close = (bool)ht["CloseType"];
			Hashtable returnData = (Hashtable)ht["Data"];
			//返回数据集
			if (!close)
			{
				OperationDs ds = (OperationDs)returnData["EntityDataSet"];
				__op = new Operation(ds);
			}
			
		}

		void IDataLoad.LoadById( object Id )
		{
			// Casts the boxed id to int, so a boxed long or a string throws InvalidCastException.
			LoadById((int)Id);
		}

		/// <summary>
		/// 工序Id
		/// </summary>
		public int CurrentId
		{
			// Backed by __currentId, which starts at -1. The load methods reset it to -1 when no
			// record is found.
			get{ return __currentId; }
			set{ __currentId = value; }
		}

		/// <summary>
		/// 工序Id
		/// </summary>
		object IDataLoad.CurrentId
		{
			get{ return CurrentId; }
			set{ CurrentId = (int)value; }
		}
		private int __currentId = -1;

		/// <summary>
		/// 获取当前单据的数据加载接口类型实例
		/// </summary>
		public IDataLoad DataLoader
		{
			// The bill serves as its own IDataLoad.
			get{ return this; }
		}
		#endregion
		#region XML数据
		/// <summary>
		/// 单据头schema和data
		/// </summary>
		/// <param name="schemaName">返回的HeadSchema的名称</param>
		/// <param name="dataXml">返回的HeadData</param>
		/// <returns>返回值：true，代表提供给框架的数据；false，代表没有数据提供给框架</returns>
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			// The schema name is set even when there is no entity. In that case an empty data
			// string is returned with true, not false.
			schemaName = "SF01005Head";
			if (object.Equals(this.__op, null))
			{
				dataXml = "";
				return true;
			}
			XmlDataCreator dataCreator = new XmlDataCreator();
			dataCreator.NewDataRow();
						
			dataCreator.AddData("OperationId", this.OperationId);
			dataCreator.AddData("OpCode", this.OpCode);
			dataCreator.AddData("Description", this.Description);
			dataCreator.AddData("WcCode", this.WcCode);
			dataCreator.AddData("WcDescription", this.WcDescription);
			dataCreator.AddData("IsSub", this.IsSub);
			dataCreator.AddData("SVendorCode", this.SVendorCode);
			dataCreator.AddData("VenName", this.VenName);
			dataCreator.AddData("IsRltOption", this.IsRltOption);
			dataCreator.AddData("Remark", this.Remark);
			dataCreator.AddData("IsBF", this.IsBF);
			dataCreator.AddData("IsFee", this.IsFee);
			dataCreator.AddData("IsPlanSub", this.IsPlanSub);
			dataCreator.AddData("IsReport", this.IsReport);
			dataCreator.AddData("DeliverDays", this.DeliverDays);
			// Bounds are inclusive, so sixteen fields are written, named DDefine_22 through
			// DDefine_37.
			for(int i=22;i<=37;i++)
				dataCreator.AddData("DDefine_"+i,this.GetDefineProperty(i));
			dataCreator.AddData("VTid", this.VTid);
			dataCreator.AddData("QTMethod", this.QTMethod);
			dataCreator.AddData("DtMethod", this.DtMethod);
			dataCreator.AddData("DtRate", this.DtRate);
			dataCreator.AddData("DtNum", this.DtNum);
			dataCreator.AddData("DtStyle", this.DtStyle);
			dataCreator.AddData("ProjectCode", this.ProjectCode);
			dataCreator.AddData("QtLevel", this.QtLevel);
			dataCreator.AddData("AqlVal", this.AqlVal);
			dataCreator.AddData("QtRule", this.QtRule);
			dataCreator.AddData("CstDtCode", this.CstDtCode);
			dataCreator.AddData("CstDtCodeName",this.CstDtCodeName);
			dataCreator.AddData("OpTransType", this.OpTransType);
			// Every head row carries an empty editprop column.
			dataCreator.AddData("editprop", "");
		
			dataCreator.EndDataRow();
			dataXml = dataCreator.PushData();
			return true;
		}

		/// <summary>
		/// 单据体schema和data
		/// </summary>
		/// <param name="schemaName">返回的DetailSchema的名称</param>
		/// <param name="dataXml">返回的DetailData</param>
		/// <returns>返回值：true，代表提供给框架的数据；false，代表没有数据提供给框架</returns>
		protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = "SF01005Detail";
			if (object.Equals(this.__op, null))
			{
				dataXml = "";
				return true;
			}
			XmlDataCreator dataCreator = new XmlDataCreator();

			// The row count is read once. Each pass sets _CurrentDetailPropertyRow to i so the
			// private row accessors read row i. After the loop the index is left at count-1, or
			// unchanged when there are no rows.
			int count = this.__op.OperationRess.Count;
			for(int i = 0; i<count; i++)
			{
				this._CurrentDetailPropertyRow = i;
				dataCreator.NewDataRow();
								
				dataCreator.AddData("DSortSeq", this.__detailDSortSeq);
				dataCreator.AddData("DResCode", this.__detailDResCode);
				dataCreator.AddData("DResName", this.__detailDResName);
				dataCreator.AddData("DResActivity", this.__detailDResActivity);
				dataCreator.AddData("DBaseType", this.__detailDBaseType);
				dataCreator.AddData("DBaseQtyN", this.__detailDBaseQtyN);
				dataCreator.AddData("DBaseQtyD", this.__detailDBaseQtyD);
				dataCreator.AddData("DPlanFlag", this.__detailDPlanFlag);
				dataCreator.AddData("DEfficientRate", this.__detailDEfficientRate);
				dataCreator.AddData("DFeeType", this.__detailDFeeType);
				dataCreator.AddData("DResQty", this.__detailDResQty);
				// DIsCrp triggers one SFExecutor call per row, through __detailDIsCrp.
				dataCreator.AddData("DIsCrp", this.__detailDIsCrp);
				dataCreator.AddData("editprop", "");
				
				dataCreator.EndDataRow();
			}
			dataXml = dataCreator.PushData();
			return true;
		}
		#endregion
		#endregion
	}
}
