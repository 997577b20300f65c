/*
 * Backs a planning-run parameter form. The constructor loads three things: the default plan
 * project for MPS or MRP, the inventory item with the largest lead time, and the server date. The
 * string properties then read and write fields of that one project object, and some of them fill
 * in defaults on first read. Booleans and enums reach the UI as display strings through the
 * base-class helpers _GetDisplayValue, _GetBoolValue and _GetEnumValueFromDisplayValue. Process
 * checks the end date, saves the project, resolves its id and runs the MRP process. An info
 * exception from that run becomes a message and sets isShowMsg, so the next message-info query
 * asks for a modeless dialog.
 */
using System;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using WELNORENException= SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 制定计划参数 的摘要说明
    /// </summary>
    public class MP04001 : DPProcess, IDPInfoGetter
    {
        /// <summary>
        /// The plan-project entity behind most properties; it is created in the constructor and not
        /// reassigned anywhere in this class.
        /// </summary>
        private MPS.BE.PlanProject __project;

        /// <summary>
        /// Item found for the largest lead time; it stays null when no inventory code comes back,
        /// and MaxLeadTimeDays, InvCode, InvName and InvStd then return empty strings.
        /// </summary>
        private SelsaRo.U8.BAS.BE.InventoryRefItem __invItem;
        /// <summary>
        /// Server date read once at construction; it is the reference for the default AnchorDate
        /// and EndDate and for converting between EndDate and EndDays, while Process reads the date
        /// again.
        /// </summary>
        private DateTime _ServerTime;
        /// <summary>
        /// Set when the MRP run raises an info exception and cleared on the next MessInfos query,
        /// so the modeless dialog is requested once per caught exception.
        /// </summary>
        bool isShowMsg = false;
        /// <summary>
        /// Name returned by _ApplyProcessXmlSchema as the process schema.
        /// </summary>
        const string SchemaName = "MP04001";
        /// <summary>
        /// 默认参数进行初始化
        /// </summary>
        public MP04001()
            : this("MPS")
        { }

		/// <summary>
		/// Plan type chosen from the module name; it selects the default project, the lead-time
		/// item, the default forecast version, and whether MrpPlanCode is active.
		/// </summary>
		private EnumPlanType _PType = EnumPlanType._MPS;

		/// <summary>
		/// 用参数初始化
		/// </summary>
		/// <param name="ModuleName"></param>
		public MP04001( string ModuleName )
			:base("MPS")
		{
			// Only the exact, case-sensitive string "MRP" selects MRP; any other name, including
			// the "MPS" passed by the parameterless constructor, gives MPS, and the base always
			// receives "MPS".
			if( string.Equals( ModuleName , "MRP" ) )
			    _PType = EnumPlanType._MRP;
            else
                _PType = EnumPlanType._MPS;
			// The default project data for the plan type is wrapped in the entity that every
			// project-backed property reads from and writes to.
			PlanProjectDs projectSchema = MPSExecutor.BFPlanProject_GetDefaultPlanProject(_PType, this);
			__project = new MPS.BE.PlanProject(projectSchema, _PType);

            // A null code leaves __invItem unset, which the item-based getters treat as no item.
            string invCode=BASExecutor.BFInventory_GetInvCodeByMaxLT(_PType, this);
            if( invCode!=null )
                __invItem = SelsaRo.U8.BAS.BE.InventoryRef.Instance[invCode];

			// A MinValue result counts as no date and is replaced by the configured minimum system
			// date, so later defaults and day counts start from that date rather than
			// DateTime.MinValue.
			_ServerTime = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
            if (_ServerTime == DateTime.MinValue)
                _ServerTime = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
		}
		/// <summary>
		/// 预测版本
		/// </summary>
		public string Version
		{
			get{
                // With no forecast version id on the project, the getter looks up the default
                // version for the plan type and stores it through the setter only if its id is
                // positive, so reading Version can change the project.
                if( __project.IsPropertyNull( "FVersionId" ) )
                {
                    int versionId = MPSExecutor.BFForecastVersion_GetDefaultIdByMpsFlag(_PType, this);
                    string version = MPSExecutor.BFForecastVersion_GetVersionById(versionId, this);
                    if (versionId > 0)
                        this.Version = version;
                }
				// No referenced version reads as an empty string.
				return __project.RefFVersion==null?
					string.Empty:__project.RefFVersion.Version;
			}
            set
            {
                __project.SetFVersionId(value);
            }
		}

		/// <summary>
		/// 预测版本说明
		/// </summary>
		public string VersionDesc
		{
			get{
				// Unlike Version, this getter does not fill in a default version before reading
				// the reference.
				return __project.RefFVersion == null?
					string.Empty:__project.RefFVersion.Description;
			}
		}
 
		/// <summary>
		///时区编码
		/// </summary>
		public string TbCode
		{
			get{
				
				// A null TbId means no time bucket and reads as empty; otherwise the code comes
				// from the referenced bucket, and TbDesc follows the same rule for the
				// description.
				return this.__project.IsPropertyNull( "TbId" )?
					string.Empty:this.__project.RefTimeBucket.TbCode;				
			}
            set
            {
                __project.SetTbId(value);
            }
		}
		/// <summary>
		/// 时区名称
		/// </summary>
		public string TbDesc
		{
			get{
				return this.__project.IsPropertyNull( "TbId" ) ?
					string.Empty : this.__project.RefTimeBucket.Description;
			}
		}

		/// <summary>
		///时界编码
		/// </summary>
		public string TfCode
		{
			get{
				// Same pattern as the time bucket: a null TfId reads as empty, otherwise the
				// referenced time fence supplies code and description.
				return this.__project.IsPropertyNull( "TfId" )?
					string.Empty:this.__project.RefTimeFence.TfCode;
			}
            set
            {
                __project.SetTfId(value);
            }
		}
		/// <summary>
		/// 时界说明
		/// </summary>
		public string TfDesc
		{
			get{
				return this.__project.IsPropertyNull( "TfId" ) ?
					string.Empty : this.__project.RefTimeFence.Description;
			}
		}

		/// <summary>
		/// 锚点日期
		/// </summary>
		public string AnchorDate
		{
			get
            {
                // The first read with no anchor date stores a default. If the plan period start is
                // unset (MinValue), the default is the server date; otherwise it is the earlier of
                // the period start and the server date. For example, a start on day 5 with a
                // server date of day 12 gives day 5.
                if (__project.IsPropertyNull("AnchorDate"))
                {
                    if (__project.PlanPeriodSDate == DateTime.MinValue)
                    {
                        __project.AnchorDate = this._ServerTime;
                    }
                    else
                    {
                        __project.AnchorDate = __project.PlanPeriodSDate < this._ServerTime ? __project.PlanPeriodSDate : this._ServerTime;
                    }
                }
                return this.__project.AnchorDate.ToShortDateString( );
			}
            set
            {
                // Null, empty or whitespace text clears the anchor date, so the next read computes
                // the default again; other text goes through Convert.ToDateTime, which throws on
                // text it cannot parse.
                if (value == null || value.Trim().Length == 0)
                {
                    this.__project.SetPropertyNull("AnchorDate");
                    return;
                }
                else
                    this.__project.AnchorDate = Convert.ToDateTime(value);
            }
		}
		/// <summary>
		/// 计划结束日期
		/// </summary>
		public string EndDate
		{
			get
            {
                // An unset end date defaults to the server date and is written back to the project
                // on read.
                if (__project.IsPropertyNull("EndDate"))
                {
                    __project.EndDate = _ServerTime;
                }

                return this.__project.EndDate.ToShortDateString( );
			}
            set
            {
                // Blank text clears the end date; EndDays then reads empty and the next EndDate
                // read restores the server date.
                if (value == null || value.Trim().Equals(String.Empty))
                {
                    this.__project.SetPropertyNull("EndDate");
                    return;
                }
                this.__project.EndDate = Convert.ToDateTime(value);
            }
		}
         
        /// <summary>
        /// 计划结束天数
        /// </summary>
        public string EndDays
        {
            get
            {
                if (this.__project.IsPropertyNull("EndDate"))
                    return string.Empty;
                // The count includes the server date: an end date equal to it gives 1, and two
                // days later gives 3; TimeSpan.Days truncates partial days, so time parts on
                // either value can shift the result.
                return Convert.ToString((__project.EndDate - _ServerTime).Days + 1);
            }
            set
            {
                // Inverse of the getter: "1" sets the server date and "3" sets two days after it;
                // non-numeric text throws, and null converts to 0, which gives the day before the
                // server date.
                __project.EndDate = _ServerTime.AddDays(Convert.ToInt32(value) - 1);
            }
        }
		/// <summary>
		/// 前次制定计划时间
		/// </summary>
		public string LstProDate
		{
			get
			{
                if (__project == null)
                    return string.Empty;
				DateTime dt = __project.LstProDate;
				// DateTime.MinValue stands for no previous run and reads as an empty string.
				if (dt == DateTime.MinValue)
					return string.Empty;
				else
					return __project.LstProDate.ToShortDateString();
			}
		}
		/// <summary>
		/// 计划期初日期
		/// </summary>
		public string PlanPeriodSDate
		{
			get
			{
				// An unset period start (MinValue) reads as empty instead of a placeholder date.
				if (__project.PlanPeriodSDate == DateTime.MinValue)
					return string.Empty;
				else
					return __project.PlanPeriodSDate.ToShortDateString();
			}
		}		
        /// <summary>
        /// 规划类型
        /// </summary>      
        private int pType
        {
            get
            {
                // A null pType column falls back to MPS.
                if (__project.IsPropertyNull("pType"))
                    return (int)EnumPlanType._MPS;
                else
                    return (int)__project.PType;
            }
        }

        /// <summary>
        /// 最大提前期
        /// </summary>
        public string MaxLeadTimeDays
        {
            get
            {
                if (object.Equals(__invItem,null))
                    return string.Empty;
                else {
                    // An accumulated lead time of zero reads as empty, the same as having no item.
                    if (__invItem.AccuLeadTime == 0)
                        return string.Empty;
                    else
                        return __invItem.AccuLeadTime.ToString();
                }

            }
        }
        #region 以下属性为计算最大提前期的物料属性
        /// <summary>
        /// 物料编码
        /// </summary>
        public string InvCode
        {
            get
            {
                if( __invItem == null )
                    return string.Empty;
                // InvCode, InvName and InvStd describe the item chosen at construction for the
                // largest lead time.
                return __invItem.InvCode.ToString();
            }
        }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string InvName
        {
            get
            {
                if (object.Equals(__invItem,null))
                    return string.Empty;
                else
                    return __invItem.InvName.ToString();
            }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string InvStd
        {
            get
            {
                if (__invItem == null)
                    return string.Empty;
                return __invItem.InvStd.ToString();
            }
        }
        #endregion

		public string ServerTime
		{
			get{
				// Short date of the server date captured at construction, not the current time.
				return this._ServerTime.ToShortDateString();
			}
		}

        /// <summary>
        /// 计划编码
        /// </summary>
        public string PlanCode
        {
            get
            {
                // Either no project or no referenced plan code reads as empty.
                if (__project == null || __project.RefPlanCode == null)
                    return string.Empty;
                return __project.RefPlanCode.PlanCode;
            }
            set
            {
                __project.SetPlanCodeId(value);
            }
        }
        /// <summary>
        /// 计划说明
        /// </summary>
        public string PlanCodeDesc
        {
            get
            {
                return __project.RefPlanCode == null ?
                    string.Empty : __project.RefPlanCode.Description;
            }
        }

        /// <summary>
        /// 是否使用计划展开法求取销售订单需求
        /// </summary>
        public string DSTypeMO
        {
            get
            {
                // The DS* flags are stored as integers, so any nonzero value reads as true, and
                // the setter stores 1 or 0 from the parsed display value.
                bool is_flag = Convert.ToBoolean(__project.DSTypeMO);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool= _GetBoolValue(value);
                __project.DSTypeMO = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否使用计划展开法求取请购单需求
        /// </summary>
        public string DSTypeRQ
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypeRQ);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool = _GetBoolValue(value);
                __project.DSTypeRQ = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否对替代需求进行投放
        /// </summary>
        public string DSTypeSU
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypeSU);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool = _GetBoolValue(value);
                __project.DSTypeSU = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否从需求中扣减计划内的产出
        /// </summary>
        public string DSTypeMP
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypeMP);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool =_GetBoolValue(value);
                __project.DSTypeMP = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否从需求中扣减现有预测量
        /// </summary>
        public string DSTypeFP
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypeFP);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool = _GetBoolValue(value);
                __project.DSTypeFP = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否使用期初未投产成品统筹需求
        /// </summary>
        public string DSTypeOH
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypeOH);
                return _GetDisplayValue(is_flag);

            }
            set
            {
                bool tmpbool =_GetBoolValue(value);
                __project.DSTypeOH = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否将采购订单需求和采购建议在成品及独立件的需求累加中考虑
        /// </summary>
        public string DSTypePU
        {
            get
            {
                bool is_flag = Convert.ToBoolean(__project.DSTypePU);
                return _GetDisplayValue(is_flag);
            }
            set
            {
                bool tmpbool = _GetBoolValue(value);
                __project.DSTypePU = Convert.ToInt32(tmpbool);
            }
        }
        /// <summary>
        /// 是否系统主动进行回溯
        /// </summary>
        public string PeggingFlag
        {
            get
            {
                // PeggingFlag and the flags after it are booleans on the project, so they go
                // straight through the display conversions without integer steps.
                return _GetDisplayValue(__project.PeggingFlag);
            }
            set
            {
                __project.PeggingFlag = _GetBoolValue(value);
            }
        }
        /// <summary>
        /// 合并产出
        /// </summary>
        public string ReplaceFlag
        {
            get
            {
                return _GetDisplayValue(__project.ReplaceFlag)
                    ;
            }
            set
            {
                __project.ReplaceFlag = _GetBoolValue(value);

            }
        }
        /// <summary>
        /// 替换后独立需求的符号量是否可以超出原独立需求
        /// </summary>
        public string SubstituteFlag
        {
            get
            {
               return _GetDisplayValue(__project. SubstituteFlag);
            }
            set
            {
                __project.SubstituteFlag = _GetBoolValue(value);
                
            }
        }
        /// <summary>
        /// 自动转为有效产出
        /// </summary>
        public string DefActiveFlag
        {
            get
            {
                return _GetDisplayValue(__project.DefActiveFlag);
            }
            set
            {
                __project.DefActiveFlag = _GetBoolValue(value);
                
            }
        }
         
        /// <summary>
        /// 主排产参数方案编码
        /// </summary>
        public string MpsPlanCode
        {
            get
            {
                // The plan-code validity check guards both the code and the description of the
                // referenced MPS plan.
                return BAS.BE.BASBEValidater.IsValidPlanCode(__project.RefMpsPlanCode)?
                    __project.RefMpsPlanCode.PlanCode:string.Empty;
            }
            set
            {
                __project.SetMpsProjectId(value);
            }
        }
        /// <summary>
        /// 主排产参数方案说明
        /// </summary>
        public string MpsPlanDesc
        {
            get
            {
                return BAS.BE.BASBEValidater.IsValidPlanCode(__project.RefMpsPlanCode)?
                    __project.RefMpsPlanCode.Description:string.Empty;
            }
        }
         
        /// <summary>
        /// 物料需求计划参数方案编码
        /// </summary>
        public string MrpPlanCode
        {
            get
            {
                // In MPS mode the MRP plan code reads empty and writes are ignored; MrpPlanDesc
                // has no such gate and reads whatever reference the project holds.
                if (_PType == EnumPlanType._MPS)
                    return string.Empty;
                return BAS.BE.BASBEValidater.IsValidPlanCode(__project.RefMrpPlanCode) ?
                    __project.RefMrpPlanCode.PlanCode : string.Empty;
            }
            set
            {
                if( _PType != EnumPlanType._MPS )
                    __project.SetMrpProjectId(value);
            }
        }
        /// <summary>
        /// 物料需求计划参数方案说明
        /// </summary>
        public string MrpPlanDesc
        {
            get
            {
                return __project.RefMrpPlanCode==null?
                    string.Empty:__project.RefMrpPlanCode.Description ;
            }
        }       

        /// <summary>
        ///   时界内产出优先原则
        /// </summary>
        public string TFPrioty
        {
            get
            {
                return _GetDisplayValue(
                    __project.TFPrioty);
                
            }
            set
            {
                // The display text is mapped back to an integer for the EnumTFPrioty display type
                // and then cast; OpeningStock follows the same pattern with its own display type.
                int tmpai = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumTFPrioty,value);
                __project.TFPrioty =(EnumTFPrioty) tmpai;
            }
        }
        /// <summary>
        ///  时界内考虑的现有量集合
        /// </summary>
        public string OpeningStock
        {
            get
            {
                return _GetDisplayValue(
                    __project.OpeningStock);
            }
            set
            {
                int tmpai = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpeningStock,value);
                __project.OpeningStock = (EnumOpeningStock)tmpai;
            }
        }
        /// <summary>
        /// 是否对过期需求进行需求投放
        /// </summary>
        public string PastDueProc
        {
            get
            {
                return _GetDisplayValue(__project.PastDueProc);
            }
            set
            {
                __project.PastDueProc = _GetBoolValue(value);
            }
        }
         
        /// <summary>
        /// 是否使用消耗件预测抵消消耗
        /// </summary>
        public string ShpConsmpFlag
        {
            get
            {
                return _GetDisplayValue(__project.ShpConsmpFlag);
            }
            set
            {
                __project.ShpConsmpFlag = _GetBoolValue(value);
            }
        }
        #region BaseProcess 成员

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            // Supplies the fixed process schema name to the base class.
            schemaName = SchemaName;
            return true;
        }
        #endregion

        #region Process 成员

        public override void Process()
        {
            // The server date is read again here instead of using the one captured at
            // construction; an end date before it stops with a business exception before anything
            // is saved.
            DateTime dt = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
            if (Convert.ToDateTime(__project.EndDate) < dt)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    CResource.CreateResource("U8.MPS.1015005"));
                
            }
            // The plan code id is read before saving; after the save it is turned into the project
            // id, and the same variable carries that id into the MRP run.
            int planCodeId = __project.PlanCodeId;
            // The entity's SaveData step runs first, then its DataObject, cast to PlanProjectDs,
            // is sent to the save service.
            __project.SaveData();
            MPSExecutor.BFPlanProject_Save(__project.DataObject as PlanProjectDs, this);
            
            planCodeId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);           

            try {
                // Only WELNORENInfoException is caught, and its message is queued as a message
                // info; any other exception propagates after the project has already been saved.
                MRPExecutor.BFMrpProcess_MrpProcess(planCodeId, _PType, this);
            }
            catch ( WELNORENException.WELNORENInfoException  ex)
            {
                string summary = ex.Message;
                isShowMsg = true;
                // The exception text is the only message argument, and no resources are attached.
                _PushMessInfos(new object[] { summary }, new CResource[0]);
                
            }
        }

        #endregion

        #region IDPInfoGetter 成员

        SelsaRo.U8.WELNOREN.DP.EnumDPInfoShowType IDPInfoGetter.GetInfoShowType(SelsaRo.U8.WELNOREN.DP.EnumDPInfoType infoType)
        {
            // Maps each info type to how the UI shows it: check errors and warnings use the
            // base-class settings, and unknown types show nothing.
            switch (infoType)
            {
                case SelsaRo.U8.WELNOREN.DP.EnumDPInfoType.CheckError:
                    return _CheckErrorShowType;
                case SelsaRo.U8.WELNOREN.DP.EnumDPInfoType.Warnings:
                    return _WarningsShowType;
                case SelsaRo.U8.WELNOREN.DP.EnumDPInfoType.MessInfos:
                    // The flag is reset on read, so only the first query after a caught info
                    // exception returns ModelessDialog; later ones fall back to
                    // _MessInfosShowType.
                    if (isShowMsg)
                    {
                        isShowMsg = false;
                        return EnumDPInfoShowType.ModelessDialog;
                    }
                    return _MessInfosShowType;
                default:
                    return EnumDPInfoShowType.None;

            }
        }

        #endregion
    }
}
