/*
 * Wraps the first Parameter row of a MomParameterDs as the work-order warning settings entity. It
 * holds three day counts, three notify flags and an over-issue control child. The flags are not
 * separate columns: the constructor unpacks the row's single MoWarnStatus integer into a
 * MultiSelectedRef, the flag properties read and write that object, and Save packs its
 * SelectesValue back into the row. The checks tie the parts together: with no flag set the day
 * counts must be empty, without the operator flag the over-issue limits must be empty, and a
 * quantity and a percentage limit may not both be set. Save runs its checks before touching
 * MoWarnStatus, so a failed check leaves MoWarnStatus as it was.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BE
{
	// 主业务实体类
	public class MOWarnDefine: BusinessEntity
	{
		#region Local Members
		MomParameterDs __dataSet;
		MomParameterDs.ParameterRow __dataSource;
		/// <summary>
		/// Holds the notify flags unpacked from MoWarnStatus and is the live copy of them; flag
		/// changes reach the row only when Save writes the packed value back.
		/// </summary>
		SelsaRo.U8.BAS.BE.MultiSelectedRef __MoWarnStatusSelected;
		#endregion

		#region 公共方法、属性
		/// <summary>
		/// 构造实体，执行实体初始化动作
		/// </summary>
		/// <param name="doObj">与实体关联的数据对象</param>
        public MOWarnDefine(MomParameterDs doObj)
			: base("MOWarnDefine", doObj)
		{
			__dataSet = doObj;
            // Only the first Parameter row is used, so the data set must hold at least one.
            __dataSource = doObj.Parameter[0];
			this._Init(this.__dataSource);
            // A null MoWarnStatus is read as 0 and handed to the flag set like any stored value.
            int WarnStatus = (__dataSource.IsMoWarnStatusNull()) ? 0 : __dataSource.MoWarnStatus;
            __MoWarnStatusSelected = __GetMoWarnStatusFlagValue(WarnStatus);
        }
			

        #region 属性 
		/// <summary>
		/// 提前提示天数
		/// </summary>
		/// <value>提前提示天数</value>
		public int StartLeadDays
		{
			// Getters read the typed row directly, while the setter hands the value and the name
			// "StartLeadDays" to _SetProperty. DueLeadDays and OverDueDays follow the same
			// pattern, and the checks below test IsPropertyNull before reading any of them.
			get
			{
				return __dataSource.StartLeadDays;
			}
			set
			{ 
				this._SetProperty("StartLeadDays", value);
			}
		}
        /// <summary>
        /// 到期提示天数
        /// </summary>
        /// <value>到期提示天数</value>
        public int DueLeadDays
        {
            get
            {
                return __dataSource.DueLeadDays;
            }
            set
            {
                this._SetProperty("DueLeadDays", value);
            }
        }
        /// <summary>
        /// 逾期提示天数
        /// </summary>
        /// <value>逾期提示天数</value>
        public int OverDueDays
        {
            get
            {
                return __dataSource.OverDueDays;
            }
            set
            {
                this._SetProperty("OverDueDays", value);
            }
        }
        /// <summary>
        /// 超领控制选择集
        /// </summary>
        public OverControlDefine OverControl
        {
            get
            {
                // Reuses the OverControl child when the lookup finds it and creates it only when
                // the lookup returns null.
                OverControlDefine obj = _GetDirectDataItem("OverControl") as OverControlDefine;
                if (obj == null)
                {
                    obj = this._CreateDirectDataItem("OverControl") as OverControlDefine;
                }
                return obj;
            }
        }
		/// <summary>
		/// 通知不合格品
		/// </summary>
        public bool NAStatus
        {
            get
            {
                // A flag counts as set only when its slot holds exactly 1; the setter stores the
                // bool as an integer through DataConvertor, and FMStatus and OPStatus work the
                // same way.
                return this.__MoWarnStatusSelected["MoWarnNAStatus"] == 1;
            }
            set
            {
                this.__MoWarnStatusSelected["MoWarnNAStatus"] = SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(value);

            }
        }
        /// <summary>
        /// 通知物料计划
        /// </summary>
        public bool FMStatus
        {
            get
            {
                return this.__MoWarnStatusSelected["MoWarnFMStatus"] == 1;
            }
            set
            {
                this.__MoWarnStatusSelected["MoWarnFMStatus"] = SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(value);

            }
        }
        /// <summary>
        /// 通知操作员
        /// </summary>
        public bool OPStatus
        {
            get
            {
                return this.__MoWarnStatusSelected["MoWarnOPStatus"] == 1;
            }
            set
            {
                this.__MoWarnStatusSelected["MoWarnOPStatus"] = SelsaRo.U8.WELNOREN.Common.DataConvertor.ToInt32(value);

            }
        }
        public bool EnableWarn
        {
            get
            {
                // True when at least one of the three notify flags is set; it is read-only and
                // derives from the flag set, not from the row.
                return this.NAStatus || this.FMStatus || this.OPStatus;
            }
        }
        #endregion
        #endregion

		#region 直接数据项实现
		private void __PrepareDirectItemDataSource_OverControl(out object objName, out string[] cols)
		{

			// Names the direct data item "OverControl" with a null column list; this is the same
			// name the OverControl getter asks for.
			objName = "OverControl";
			cols = null;
		}
		#endregion

        private SelsaRo.U8.BAS.BE.MultiSelectedRef __GetMoWarnStatusFlagValue(int iMoWarnStatus)
        {
            // These strings are the keys the flag properties use on the returned object, which is
            // built from them together with the stored status integer.
            string[] strDescription = { "MoWarnNAStatus", "MoWarnFMStatus", "MoWarnOPStatus"
            };
            SelsaRo.U8.BAS.BE.MultiSelectedRef obj;
            obj = new SelsaRo.U8.BAS.BE.MultiSelectedRef(strDescription, iMoWarnStatus);

            return obj;

        }

        #region 检查
        /// <summary>
        /// 超领数量控制
        /// </summary>
        private ItemChangeEventArgs __CheckChildFactorOverQty(ItemChangeEventArgs args)
        {
            
                // Entering a quantity clears the percentage, so the newer limit replaces the
                // other. A quantity of 0 or below is then rejected with -1019904, and the final
                // test still rejects both limits being set.
                if (!this.OverControl.IsPropertyNull("OverQty"))
                    OverControl.SetOverPercentNull();

            //检查数量是否大于零
            if (!this.OverControl.IsPropertyNull("OverQty") && this.OverControl.OverQty <= 0)
                throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));

            if (!this.OverControl.IsPropertyNull("OverQty") && !this.OverControl.IsPropertyNull("OverPercent"))
                throw new CheckException(-1019940, this, CResource.CreateResource("U8.BAS.1019940"));

            return null;
        }

        /// <summary>
        /// 超领比例控制
        /// </summary>
        private ItemChangeEventArgs __CheckChildFactorOverPercent(ItemChangeEventArgs args)
        {

                // Entering a percentage clears the quantity. The percentage must lie strictly
                // between 0 and 1000: 0.5 and 999 pass, while 0 and 1000 raise -1019904.
                if (!this.OverControl.IsPropertyNull("OverPercent"))
                    OverControl.SetOverQtyNull();

            //检查超领百分比的范围是否合法
            if (!this.OverControl.IsPropertyNull("OverPercent"))
            {
                if (this.OverControl.OverPercent >= 1000 || this.OverControl.OverPercent <= 0)
                    throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            }

            if (!this.OverControl.IsPropertyNull("OverQty") && !this.OverControl.IsPropertyNull("OverPercent"))
                throw new CheckException(-1019940, this, CResource.CreateResource("U8.BAS.1019940"));

            return null;
        }

        private void __CheckWarnStatusRange(bool aOnlyOPStatus)
        {
            if (aOnlyOPStatus)
            {

            }

        }
        /// <summary>
        /// 检查属性值
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyStartLeadDays(object oldVal, object newVal)
        {
            return null;
        }
        /// <summary>
        /// 检查属性值
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyDueLeadDays(object oldVal, object newVal)
        {
            return null;
        }

        /// <summary>
        /// 检查属性值
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyOverDueDays(object oldVal, object newVal)
        {
            return null;
        }

        /// <summary>
        /// 检查早期提示时间、到期提示时间、逾期提示限期的值
        /// NAStatus 、FMStatus、OPStatus中没有被选择过时，三个值都必须为空
        /// Warn提示时间 为非负整数
        /// Delay限期时间 必须大于零
        /// </summary>
        private void __CheckDaysValid()
        {
            // With no notify flag set, any non-null day count fails with -1019941.
            if (NAStatus == false && FMStatus == false && OPStatus == false)
            {
                if ((this.IsPropertyNull("StartLeadDays") == false) || (this.IsPropertyNull("DueLeadDays") == false) || (this.IsPropertyNull("OverDueDays") == false))
                    throw new CheckException(-1019941, this, CResource.CreateResource("U8.BAS.1019941"));
            }
            // Lead days may be zero but not negative: 0 passes, while -1 raises -1019942.
            if ((this.IsPropertyNull("StartLeadDays") == false && StartLeadDays < 0) || (this.IsPropertyNull("DueLeadDays") == false && DueLeadDays < 0))
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));

            // Overdue days must be at least 1, so 0 raises -1019945.
            if (this.IsPropertyNull("OverDueDays") == false && OverDueDays <= 0)
                throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));



        }

        /// <summary>
        /// 检查通知不合格品、通知物料计划、通知操作员的值        
        /// 三种方式都不选择，早期提示 、到期提示 、逾期提示时间 必须为空
        /// </summary>
        /// <param name="colname">变更的列名</param>
        private void __CheckFactorWarnStatus(string colname)
        {

            // Unlike the parameterless overload, this one repairs rather than rejects: turning
            // every flag off nulls all three day counts.
            if (NAStatus == false && FMStatus == false && OPStatus == false)
            {
                this.SetPropertyNull("StartLeadDays");
                this.SetPropertyNull("DueLeadDays");
                this.SetPropertyNull("OverDueDays");
            }





            // Over-issue limits are cleared only when the change being handled is OPStatus itself
            // being switched off.
            if (OPStatus == false && colname == "OPStatus")
            {


                OverControl.SetOverQtyNull();
                OverControl.SetOverPercentNull();
            }


        }

        /// <summary>
        /// 检查通知不合格品、通知物料计划、通知操作员的值
        /// 未选择通知操作员的方式时，超领控制必须为空
        /// </summary>
        private void __CheckFactorWarnStatus()
        {
            // Runs at save time. Limits left over while the operator flag is off raise -1019939,
            // and having both a quantity and a percentage raises -1019940.
            if (OPStatus == false)
            {
                if ((!OverControl.IsPropertyNull("OverQty") || !OverControl.IsPropertyNull("OverPercent")))
                    throw new CheckException(-1019939, this, CResource.CreateResource("U8.BAS.1019939"));
            }


            if(!OverControl.IsPropertyNull("OverQty") && !OverControl.IsPropertyNull("OverPercent")) 
                throw new CheckException(-1019940, this, CResource.CreateResource("U8.BAS.1019940"));

        }
        #endregion

        #region 业务保存方法
        public void Save()
        {
            //数据保存之前检查
            __CheckDaysValid();
            this.__CheckFactorWarnStatus();

            // The row is written only when its status is null or differs from the packed flags;
            // for example, a stored 5 and a packed 5 leave the row untouched.
            int iMoWarnStatus = this.__MoWarnStatusSelected.SelectesValue;
            if (__dataSource.IsMoWarnStatusNull() || iMoWarnStatus != __dataSource.MoWarnStatus)
            {
                __dataSource.MoWarnStatus = iMoWarnStatus;

            }

        }
        #endregion

        #region BusinessEntity Members
        public override EntityCommonItem CommonItem
        {
            // Returns null; this entity exposes no common item.
            get { return null; }
        }
        #endregion
    }

}
