/*
 * Exposes the manufacturing parameter settings as string properties for a single-row parameter
 * screen, and loads and saves them through MOMExecutor. _LoadData fetches a MomParameterDs, wraps
 * it in MOParameters and caches its ManufactureOptions and MOhyparameter parts in fields. The
 * properties read and write those cached parts and MOParameters' MOWarnDefine, converting text to
 * typed values and turning an empty string into a null property. _LoadData returns a flattened
 * copy of the data with extra columns plus a CheckAuthFlag table, while SetCheckAuthFlag edits the
 * separately held permission DataSet. _Save commits the parts, returns early when nothing changed,
 * validates and packs the data, sends it with the permission DataSet, then refreshes cached
 * parameter domains. The properties and _Save need _LoadData to have run first.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;

using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BAS.BE;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;

/// 
/// 制造参数控件后台处理类
/// 

namespace SelsaRo.U8.MO.UIP
{
    /// 
    /// 单独成一个类，主要是只有一行数据
    /// 
    public class MO01001 : DPSingleData
    {
        #region 构造与析造

        /// <summary>
        /// The "MOM" string goes to the DPSingleData base constructor; every cached field below
        /// stays null until _LoadData fills it.
        /// </summary>
        public MO01001()
            : base("MOM")
        {
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Options part of __MOPara, cached by _LoadData; most properties go through it, so they
        /// need a completed load before use.
        /// </summary>
        private ManufactureOptions __MoOptions = null;
        /// <summary>
        /// MOhyparameter part of __MOPara, backing the tax, delivery-allowance and permission flag
        /// properties; _LoadData sets it back to null when the load finds no data.
        /// </summary>
        private MOhyparameter __Mohy = null;
        /// <summary>
        /// Whole parameter entity built from the loaded MomParameterDs; the warning properties go
        /// through its MOWarnDefine, and _Save saves, checks and packs it.
        /// </summary>
        private MOParameters __MOPara = null;
        /// <summary>
        /// Passed unchanged as the second argument of BFMomParameter_Save; nothing in this class
        /// changes it from 1.
        /// </summary>
        private int __value = 1;
        /// 
        /// 权限表引用
        /// 
        private DataSet __checkAuthFlagDS = null;
        #endregion

        #region 属性
        /// 
        /// 在不指定单据状态时,Mo单据的默认状态
        /// 
        public string MoDefaultStatus
        {
            get
            {
                // Returns the enum's underlying integer as text, so a member whose value is 2
                // gives "2", and an empty string when the stored property is null, so the screen
                // can show a blank.
                return __MoOptions.IsPropertyNull("MoDefaultStatus") ? String.Empty : ((int)__MoOptions.MoDefaultStatus).ToString();
            }
            set
            {
                // Empty text nulls the property and skips the assignment; other text is converted
                // to an integer and cast to EnumStatus. The cast does not check the integer
                // against the enum's members.
                if (!this.__IsNullAndSetNull(__MoOptions, "MoDefaultStatus", value))
                    __MoOptions.MoDefaultStatus = (EnumStatus)(DataConvertor.ToInt32(value));
            }
        }

        /// 
        /// 自动安排工单工序时间的类型
        /// 
        public string OpScheduleType
        {
            get
            {
                // Same enum-as-integer-text pattern as MoDefaultStatus, on the OpScheduleType
                // property.
                return __MoOptions.IsPropertyNull("OpScheduleType") ? String.Empty : ((int)__MoOptions.OpScheduleType).ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "OpScheduleType", value))
                    __MoOptions.OpScheduleType = (EnumOpScheduleType)(DataConvertor.ToInt32(value));
            }
        }

        /// 
        /// 设置单据BOM在未提交审核前的默认操作状态
        /// 
        public string BomDefaultStatus
        {
            get
            {
                // Blank when null, otherwise the integer value of the BOM state enum.
                return __MoOptions.IsPropertyNull("BomDefaultStatus") ? String.Empty : ((int)__MoOptions.BomDefaultStatus).ToString();
            }
            set
            {
                // Uses Convert.ToInt32, so non-empty text that is not a number throws
                // FormatException from the parse.
                if (!this.__IsNullAndSetNull(__MoOptions, "BomDefaultStatus", value))
                    __MoOptions.BomDefaultStatus = (EnumBomState)Convert.ToInt32(value);
            }
        }

        /// 
        /// 设置单据生产工艺路线在未提交审核前的默认操作状态
        /// 
        public string PRoutingDefaultStatus
        {
            get
            {
                // Same pattern for the routing state enum.
                return __MoOptions.IsPropertyNull("PRoutingDefaultStatus") ? String.Empty : ((int)__MoOptions.PRoutingDefaultStatus).ToString();
            }
            set
            {
                // Convert.ToInt32 parses the text before the cast to EnumRoutingState, as in
                // BomDefaultStatus.
                if (!this.__IsNullAndSetNull(__MoOptions, "PRoutingDefaultStatus", value))
                    __MoOptions.PRoutingDefaultStatus = (EnumRoutingState)Convert.ToInt32(value);
            }
        }
        /// 
        /// 未提交审核前的物料清单操作日志是否记录（否选择）
        /// 
        public string MoUseBomNAStatus
        {
            get
            {
                // These log flags have no null check: the getter returns the bool as "True" or
                // "False", and the setter hands any text, empty included, to
                // DataConvertor.ToBoolean.
                return __MoOptions.MoUseBomNAStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseBomNAStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的物料清单操作日志是否记录（全选择）
        /// 
        public string MoUseBomOPStatus
        {
            get
            {
                return __MoOptions.MoUseBomOPStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseBomOPStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的物料清单操作日志是否记录（无pdm选择）
        /// 
        public string MoUseBomCLStatus
        {
            get
            {
                return __MoOptions.MoUseBomCLStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseBomCLStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的工艺路线操作日志是否记录（否选择）
        /// 
        public string MoUseProutingNAStatus
        {
            get
            {
                return __MoOptions.MoUseProutingNAStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseProutingNAStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的工艺路线操作日志是否记录（全选择）
        /// 
        public string MoUseProutingOPStatus
        {
            get
            {
                return __MoOptions.MoUseProutingOPStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseProutingOPStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的工艺路线操作日志是否记录（无pdm选择）
        /// 
        public string MoUseProutingCLStatus
        {
            get
            {
                return __MoOptions.MoUseProutingCLStatus.ToString();
            }
            set
            {
                __MoOptions.MoUseProutingCLStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 工单发布变更保留方式
        /// 
        public string ChgBenchmark
        {
            get
            {
                // Enum stored as its integer value, blank when null, like the other enum
                // properties.
                return __MoOptions.IsPropertyNull("ChgBenchmark") ? String.Empty : ((int)__MoOptions.ChgBenchmark).ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "ChgBenchmark", value))
                    __MoOptions.ChgBenchmark = (EnumChgBenchmark)(DataConvertor.ToInt32(value));
            }
        }

        /// 
        /// 未提交审核前的工单业务类型错误日志是否记录（否选择）
        /// 
        public string MoLogNAStatus
        {
            get
            {
                // Unguarded bool like the MoUse flags; _LoadData copies it into an added column of
                // the Parameter row.
                return __MoOptions.MoLogNAStatus.ToString();
            }
            set
            {
                __MoOptions.MoLogNAStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 未提交审核前的工单业务类型错误日志是否记录（全选择）
        /// 
        public string MoLogFMStatus
        {
            get
            {
                return __MoOptions.MoLogFMStatus.ToString();
            }
            set
            {
                __MoOptions.MoLogFMStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 未提交审核前的工单计划期审核and生效日期错误日志是否记录（无pdm选择）
        /// 
        public string MoLogOPStatus
        {
            get
            {
                return __MoOptions.MoLogOPStatus.ToString();
            }
            set
            {
                __MoOptions.MoLogOPStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 工单类型编码
        /// 
        public string ATPCode
        {
            get
            {
                // Blank when no ATP rule is linked, which the code treats as either a null ATPId
                // or an ATPId of 0; otherwise the code is read through the linked ATP object.
                return (__MoOptions.IsPropertyNull("ATPId") || __MoOptions.ATPId == 0) ? String.Empty : __MoOptions.ATP.ATPCode;

            }
            set
            {
                // An empty string clears the link by passing null to SetATPCode; other text is
                // handed to SetATPCode as a code.
                if (value.Length == 0)
                    __MoOptions.SetATPCode(null);
                else
                    __MoOptions.SetATPCode(value);
            }
        }

        /// 
        /// 工单类型描述
        /// 
        public string ATPDesc
        {
            get
            {
                // Read-only; shows the description only when BASBEValidater accepts the linked ATP
                // rule, the same test _LoadData uses to fill the ATPDesc column.
                if (BASBEValidater.IsValidATPRule(__MoOptions.ATP))
                    return __MoOptions.ATP.Description;
                else
                    return String.Empty;
            }
        }
        /// 
        /// FMOReferFlag
        /// 
        public string ReferenceChkFlag
        {
            get
            {
                // bool.ToString gives "True" or "False", which the setter converts back through
                // DataConvertor.ToBoolean.
                return __MoOptions.IsPropertyNull("ReferenceChkFlag") ? String.Empty : __MoOptions.ReferenceChkFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "ReferenceChkFlag", value))
                    __MoOptions.ReferenceChkFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 更新工单时事改变约定结束日期
        /// 
        public string UpdMoDateFlag
        {
            get
            {
                // The screen name differs from the stored one: the null check and reset use the
                // IsUpdMoDate property name, which has to match that property.
                return __MoOptions.IsPropertyNull("IsUpdMoDate") ? String.Empty : __MoOptions.IsUpdMoDate.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "IsUpdMoDate", value))
                    __MoOptions.IsUpdMoDate = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 由人控制工序排产(是/否)
        /// 
        public string OpScheduleFlag
        {
            get
            {
                // Backed by IsOpSchedule; the property-name string passed to the null helpers
                // names that property.
                return __MoOptions.IsPropertyNull("IsOpSchedule") ? String.Empty : __MoOptions.IsOpSchedule.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "IsOpSchedule", value))
                    __MoOptions.IsOpSchedule = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 允许超额领料(是/否)
        /// 
        public string OverDrawFlag
        {
            get
            {
                // Backed by IsOverDraw, with the usual empty-to-null rule.
                return __MoOptions.IsPropertyNull("IsOverDraw") ? String.Empty : __MoOptions.IsOverDraw.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "IsOverDraw", value))
                    __MoOptions.IsOverDraw = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 允许超额上线(是/否)
        /// 
        public string OverInFlag
        {
            get
            {
                return __MoOptions.IsPropertyNull("OverInFlag") ? String.Empty : __MoOptions.IsOverIn.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "OverInFlag", value))
                    __MoOptions.IsOverIn = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 允许超额报工
        /// 
        public string OpReportFlag
        {
            get
            {
                // Nullable bool; empty text nulls it, other text is converted with
                // DataConvertor.ToBoolean.
                return __MoOptions.IsPropertyNull("OpReportFlag") ? String.Empty : __MoOptions.OpReportFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "OpReportFlag", value))
                    __MoOptions.OpReportFlag = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 超额忽略检验单处理
        /// 
        public string ResponsesSoFlag
        {
            get
            {
                // Same nullable bool pattern as OpReportFlag.
                return __MoOptions.IsPropertyNull("ResponsesSoFlag") ? String.Empty : __MoOptions.ResponsesSoFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "ResponsesSoFlag", value))
                    __MoOptions.ResponsesSoFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 工单关闭自动抛转出库(是/否)
        /// 
        public string MoSysClosedFlag
        {
            get
            {
                // Same nullable bool pattern, on MoSysClosedFlag.
                return __MoOptions.IsPropertyNull("MoSysClosedFlag") ? String.Empty : __MoOptions.MoSysClosedFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "MoSysClosedFlag", value))
                    __MoOptions.MoSysClosedFlag = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 工序序列增量
        /// 
        public string OpSeqIncrement
        {
            get
            {
                // Integer setting; empty text nulls it, other text goes through
                // DataConvertor.ToInt32, so "10" stores 10.
                return __MoOptions.IsPropertyNull("OpSeqIncrement") ? String.Empty : __MoOptions.OpSeqIncrement.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "OpSeqIncrement", value))
                    __MoOptions.OpSeqIncrement = DataConvertor.ToInt32(value);
            }
        }

        /// 
        /// 物料清单及工艺路线版本增量
        /// 
        public string VersionIncrement
        {
            get
            {
                // Integer setting with the same empty-to-null rule as OpSeqIncrement.
                return __MoOptions.IsPropertyNull("VersionIncrement") ? String.Empty : __MoOptions.VersionIncrement.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "VersionIncrement", value))
                    __MoOptions.VersionIncrement = DataConvertor.ToInt32(value);
            }
        }

        /// 
        /// 默认版号生效日期类型
        /// 
        public string DefaultVersionDate
        {
            get
            {
                // Stored as a DateTime; DateTime.ToString formats it under the current culture,
                // and the setter parses text with DataConvertor.ToDateTime.
                return __MoOptions.IsPropertyNull("DefaultVersionDate") ? String.Empty : __MoOptions.DefaultVersionDate.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "DefaultVersionDate", value))
                    __MoOptions.DefaultVersionDate = DataConvertor.ToDateTime(value);
            }
        }

        /// 
        /// 物料清单及工艺路线最大级次
        /// 
        public string LevelNo
        {
            get
            {
                // Integer level setting with the same empty-to-null rule.
                return __MoOptions.IsPropertyNull("LevelNo") ? String.Empty : __MoOptions.LevelNo.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MoOptions, "LevelNo", value))
                    __MoOptions.LevelNo = DataConvertor.ToInt32(value);
            }
        }

        /// 
        /// 计划生产订单状态是否细化预警(否选择)
        /// 
        public string MoWarnNAStatus
        {
            get
            {
                // Warning flags live on __MOPara.MOWarnDefine rather than the options object, and
                // _Save saves that part separately; they have no null handling.
                return __MOPara.MOWarnDefine.NAStatus.ToString();
            }
            set
            {
                __MOPara.MOWarnDefine.NAStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 计划生产订单状态是否细化预警(完整性选择)
        /// 
        public string MoWarnFMStatus
        {
            get
            {
                // Unguarded bool on MOWarnDefine, copied by _LoadData into the MoWarnFMStatus
                // column.
                return __MOPara.MOWarnDefine.FMStatus.ToString();
            }
            set
            {
                __MOPara.MOWarnDefine.FMStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 计划生产订单状态是否细化预警(无pdm选择)
        /// 
        public string MoWarnOPStatus
        {
            get
            {
                return __MOPara.MOWarnDefine.OPStatus.ToString();
            }
            set
            {
                __MOPara.MOWarnDefine.OPStatus = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 工单开工提前期
        /// 
        public string StartLeadDays
        {
            get
            {
                // The null check and reset act on MOWarnDefine itself, so __IsNullAndSetNull nulls
                // the property on that object rather than on the options.
                return __MOPara.MOWarnDefine.IsPropertyNull("StartLeadDays") ? String.Empty : __MOPara.MOWarnDefine.StartLeadDays.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MOPara.MOWarnDefine, "StartLeadDays", value))
                    __MOPara.MOWarnDefine.StartLeadDays = DataConvertor.ToInt32(value);
            }
        }

        /// 
        /// 工单完工提前期
        /// 
        public string DueLeadDays
        {
            get
            {
                return __MOPara.MOWarnDefine.IsPropertyNull("DueLeadDays") ? String.Empty : __MOPara.MOWarnDefine.DueLeadDays.ToString();
            }
            set
            {
                // Same empty-to-null rule as __IsNullAndSetNull, written inline; non-empty text is
                // parsed with Convert.ToInt32, so "3" stores 3.
                if (value.Length == 0)
                    __MOPara.MOWarnDefine.SetPropertyNull("DueLeadDays");
                else
                    __MOPara.MOWarnDefine.DueLeadDays = Convert.ToInt32(value);
            }
        }

        /// 
        /// 延期预警天数
        /// 
        public string OverDueDays
        {
            get
            {
                // Nullable integer on MOWarnDefine, blank when null.
                return __MOPara.MOWarnDefine.IsPropertyNull("OverDueDays") ? String.Empty : __MOPara.MOWarnDefine.OverDueDays.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MOPara.MOWarnDefine, "OverDueDays", value))
                    __MOPara.MOWarnDefine.OverDueDays = Convert.ToInt32(value);
            }
        }

        /// 
        /// 控制百分比
        /// 
        public string OverPercent
        {
            get
            {
                // OverPercent and OverQty sit one level deeper, on MOWarnDefine.OverControl, which
                // is the object passed to the null helpers.
                return __MOPara.MOWarnDefine.OverControl.IsPropertyNull("OverPercent") ? String.Empty : __MOPara.MOWarnDefine.OverControl.OverPercent.ToString();
            }
            set
            {
                // Convert.ToDecimal parses under the current culture, so the decimal separator in
                // the text follows that culture.
                if (!this.__IsNullAndSetNull(__MOPara.MOWarnDefine.OverControl, "OverPercent", value))
                    __MOPara.MOWarnDefine.OverControl.OverPercent = Convert.ToDecimal(value);
            }
        }

        /// 
        /// 控制数量
        /// 
        public string OverQty
        {
            get
            {
                // Decimal quantity on OverControl; blank when null.
                return __MOPara.MOWarnDefine.OverControl.IsPropertyNull("OverQty") ? String.Empty : __MOPara.MOWarnDefine.OverControl.OverQty.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__MOPara.MOWarnDefine.OverControl, "OverQty", value))
                    __MOPara.MOWarnDefine.OverControl.OverQty = Convert.ToDecimal(value);
            }
        }

        /// 
        /// 未提交审核前的工序委外日志记录（否选择）
        /// 
        public string BoLogNAStatus
        {
            get
            {
                // Same unguarded bool pattern as the MoUse flags; _LoadData copies the three BoLog
                // flags into added columns of the Parameter row.
                return __MoOptions.BoLogNAStatus.ToString();
            }
            set
            {
                __MoOptions.BoLogNAStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的工序委外日志记录（全选择）
        /// 
        public string BoLogOPStatus
        {
            get
            {
                return __MoOptions.BoLogOPStatus.ToString();
            }
            set
            {
                __MoOptions.BoLogOPStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 未提交审核前的工序委外日志记录（无pdm选择）
        /// 
        public string BoLogCLStatus
        {
            get
            {
                return __MoOptions.BoLogCLStatus.ToString();
            }
            set
            {
                __MoOptions.BoLogCLStatus = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 申报来源
        /// 
        public string DeclaredSource
        {
            get
            {
                // Stored as a 16-bit integer; the getter gives its decimal text, blank when null.
                return __MoOptions.IsPropertyNull("DeclaredSource") ? String.Empty : __MoOptions.DeclaredSource.ToString();
            }
            set
            {
                // DataConvertor.ToInt16 converts non-empty text; empty text nulls the property
                // instead.
                if (!this.__IsNullAndSetNull(__MoOptions, "DeclaredSource", value))
                    __MoOptions.DeclaredSource = DataConvertor.ToInt16(value);
            }
        }
        /// 
        /// 赋值显示字段，主要用于把系统缩写换成用户显示,注意：这个方法里主要替换核查权限的和是否启用核查权限的
        /// 
        /// 系统缩写
        /// 替换用的索引值
        /// 替换用的值
        public void SetCheckAuthFlag(string sysid, int index, string val)
        {
            // Scans every row of the first table of the permission DataSet, matching the system
            // abbreviation against column 0 as text; the loop has no break, so each row with that
            // abbreviation is written.
            for (int i = 0; i < this.__checkAuthFlagDS.Tables[0].Rows.Count; i++)
            {
                if (sysid == this.__checkAuthFlagDS.Tables[0].Rows[i][0].ToString())
                {

                    // Only column 3 has its display text turned back into the underlying value
                    // through the base class's bool display mapping before storing; any other
                    // index stores val as given.
                    if (index == 3)//是否启用权限检查
                        val = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, val).ToString();
                    // Writing the row makes __checkAuthFlagDS report changes, which lets _Save go
                    // ahead even when the parameter entity has none. The CheckAuthFlag table
                    // handed to the screen is a separate copy and is not touched here.
                    this.__checkAuthFlagDS.Tables[0].Rows[i][index] = val;
                }
            }
        }

        #region 销售系统参数
        /// 
        /// 估价含税
        /// 
        public string TaxFlag
        {
            get
            {
                // The sales-parameter and permission flags from here on are all backed by __Mohy,
                // with the usual empty-to-null rule.
                return __Mohy.IsPropertyNull("TaxFlag") ? String.Empty : __Mohy.TaxFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "TaxFlag", value))
                    __Mohy.TaxFlag = DataConvertor.ToBoolean(value);
            }
        }

        /// 
        /// 订单行间最大运送偏差
        /// 
        public string LineAllow
        {
            get
            {
                // Nullable decimal; DataConvertor.ToDecimal converts the text, and _LoadData
                // copies the value into the LineAllow column only when it is set.
                return __Mohy.IsPropertyNull("LineAllow") ? String.Empty : __Mohy.LineAllow.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "LineAllow", value))
                    __Mohy.LineAllow = DataConvertor.ToDecimal(value);
            }
        }

        /// 
        /// 单据总运送偏差
        /// 
        public string TotAllow
        {
            get
            {
                return __Mohy.IsPropertyNull("TotAllow") ? String.Empty : __Mohy.TotAllow.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "TotAllow", value))
                    __Mohy.TotAllow = DataConvertor.ToDecimal(value);
            }
        }
        #endregion

        #region 是否启用权限检查
        /// 
        /// 销售订单
        /// 
        public string SalesFlag
        {
            get
            {
                // Permission-check flags are nullable bools on __Mohy; _LoadData copies each into
                // a same-named column.
                return __Mohy.IsPropertyNull("SalesFlag") ? String.Empty : __Mohy.SalesFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "SalesFlag", value))
                    __Mohy.SalesFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 采购订单
        /// 
        public string VendorFlag
        {
            get
            {
                // Same nullable bool pattern as SalesFlag.
                return __Mohy.IsPropertyNull("VendorFlag") ? String.Empty : __Mohy.VendorFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "VendorFlag", value))
                    __Mohy.VendorFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 存货
        /// 
        public string InventoryFlag
        {
            get
            {
                return __Mohy.IsPropertyNull("InventoryFlag") ? String.Empty : __Mohy.InventoryFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "InventoryFlag", value))
                    __Mohy.InventoryFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 部门
        /// 
        public string DeptFlag
        {
            get
            {
                return __Mohy.IsPropertyNull("DeptFlag") ? String.Empty : __Mohy.DeptFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "DeptFlag", value))
                    __Mohy.DeptFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 职员
        /// 
        public string PersonFlag
        {
            get
            {
                // Same nullable bool pattern, on PersonFlag.
                return __Mohy.IsPropertyNull("PersonFlag") ? String.Empty : __Mohy.PersonFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "PersonFlag", value))
                    __Mohy.PersonFlag = DataConvertor.ToBoolean(value);
            }
        }
        /// 
        /// 委外订单
        /// 
        public string SubOrderFlag
        {
            get
            {
                return __Mohy.IsPropertyNull("SubOrderFlag") ? String.Empty : __Mohy.SubOrderFlag.ToString();
            }
            set
            {
                if (!this.__IsNullAndSetNull(__Mohy, "SubOrderFlag", value))
                    __Mohy.SubOrderFlag = DataConvertor.ToBoolean(value);
            }
        }

        #endregion
        #endregion

        #region 实现抽象方法 数据加载
        protected override DataSet _LoadData()
        {
            MomParameterDs masterdata = null;
            try
            {
                // Loads the parameter data set through MOMExecutor with this object as the context
                // container.
                masterdata = (MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this as IContextContainer);
            }
            catch (UFNoDataException)
            {
                // When the server reports no data, the options and MOhyparameter caches are
                // cleared and the exception is replaced by a UFBusinessException built from a
                // resource key, so the caller gets a business message.
                this.__MoOptions = null;
                this.__Mohy = null;
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013035"));
            }
            DataSet ds = null;
            // A null result without an exception skips everything below and returns null.
            if (masterdata != null)
            {
                // The properties read through these caches, so they are replaced together from the
                // new entity on each load.
                __MOPara = new MOParameters(masterdata);
                this.__MoOptions = __MOPara.ManufactureOptions;
                this.__Mohy = __MOPara.MOhyparameter;

                // The permission data is fetched separately and kept whole in __checkAuthFlagDS
                // for SetCheckAuthFlag and _Save.
                this.__checkAuthFlagDS = MOMExecutor.BFMomParameter_GetCheckAuthFlag(this as IContextContainer);
                // Copy is needed because a DataTable that already belongs to one DataSet cannot be
                // added to another; the copy also keeps screen edits apart from __checkAuthFlagDS.
                DataTable check = this.__checkAuthFlagDS.Tables[0].Copy();
                check.TableName = "CheckAuthFlag";

                #region 拼装及赋值新列
                // DataSet.Copy makes an independent set, so the added columns and values exist
                // only in what the screen receives, not in the data object that _Save sends.
                ds = masterdata.Copy();
                // These columns expose values the properties take from the business objects, under
                // the same names as the properties, so the screen can bind to them.
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseBomNAStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseBomOPStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseBomCLStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseProutingNAStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseProutingOPStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoUseProutingCLStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoWarnNAStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoWarnFMStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoWarnOPStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoLogNAStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoLogFMStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"MoLogOPStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"ATPCode", typeof(string));
                ds.Tables[@"Parameter"].Columns.Add(@"ATPDesc", typeof(string));
                ds.Tables[@"Parameter"].Columns.Add(@"BoLogNAStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"BoLogOPStatus", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add(@"BoLogCLStatus", typeof(bool));

                ds.Tables[@"Parameter"].Columns.Add("TaxFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("LineAllow", typeof(decimal));
                ds.Tables[@"Parameter"].Columns.Add("TotAllow", typeof(decimal));
                ds.Tables[@"Parameter"].Columns.Add("SalesFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("VendorFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("InventoryFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("DeptFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("PersonFlag", typeof(bool));
                ds.Tables[@"Parameter"].Columns.Add("SubOrderFlag", typeof(bool));

                // Only row 0 is filled, since the class treats the parameters as a single row; the
                // Parameter table needs at least one row here.
                ds.Tables[@"Parameter"].Rows[0]["TaxFlag"] = this.__Mohy.TaxFlag;
                // The nullable decimals are copied only when set, leaving the new column as DBNull
                // otherwise, which matches the blank that the LineAllow and TotAllow getters
                // return.
                if (!this.__Mohy.IsPropertyNull("LineAllow"))
                    ds.Tables["Parameter"].Rows[0]["LineAllow"] = __Mohy.LineAllow;
                if (!this.__Mohy.IsPropertyNull("TotAllow"))
                    ds.Tables["Parameter"].Rows[0]["TotAllow"] = this.__Mohy.TotAllow;
                ds.Tables[@"Parameter"].Rows[0]["SalesFlag"] = this.__Mohy.SalesFlag;
                ds.Tables[@"Parameter"].Rows[0]["VendorFlag"] = this.__Mohy.VendorFlag;
                ds.Tables[@"Parameter"].Rows[0]["InventoryFlag"] = this.__Mohy.InventoryFlag;
                ds.Tables[@"Parameter"].Rows[0]["DeptFlag"] = this.__Mohy.DeptFlag;
                ds.Tables[@"Parameter"].Rows[0]["PersonFlag"] = this.__Mohy.PersonFlag;
                ds.Tables[@"Parameter"].Rows[0]["SubOrderFlag"] = this.__Mohy.SubOrderFlag;

                ds.Tables[@"Parameter"].Rows[0]["MoUseBomNAStatus"] = this.__MoOptions.MoUseBomNAStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoUseBomOPStatus"] = this.__MoOptions.MoUseBomOPStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoUseBomCLStatus"] = this.__MoOptions.MoUseBomCLStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoUseProutingNAStatus"] = this.__MoOptions.MoUseProutingNAStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoUseProutingOPStatus"] = this.__MoOptions.MoUseProutingOPStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoUseProutingCLStatus"] = this.__MoOptions.MoUseProutingCLStatus;

                // The warning flags come from MOWarnDefine, not from the options object.
                ds.Tables[@"Parameter"].Rows[0]["MoWarnNAStatus"] = this.__MOPara.MOWarnDefine.NAStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoWarnFMStatus"] = this.__MOPara.MOWarnDefine.FMStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoWarnOPStatus"] = this.__MOPara.MOWarnDefine.OPStatus;

                ds.Tables[@"Parameter"].Rows[0]["MoLogNAStatus"] = this.__MoOptions.MoLogNAStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoLogFMStatus"] = this.__MoOptions.MoLogFMStatus;
                ds.Tables[@"Parameter"].Rows[0]["MoLogOPStatus"] = this.__MoOptions.MoLogOPStatus;
                ds.Tables[@"Parameter"].Rows[0]["BoLogNAStatus"] = this.__MoOptions.BoLogNAStatus;
                ds.Tables[@"Parameter"].Rows[0]["BoLogOPStatus"] = this.__MoOptions.BoLogOPStatus;
                ds.Tables[@"Parameter"].Rows[0]["BoLogCLStatus"] = this.__MoOptions.BoLogCLStatus;

                // Same validity test as the ATPDesc property; an invalid or missing rule gives
                // empty strings rather than DBNull in both columns.
                if (BASBEValidater.IsValidATPRule(__MoOptions.ATP))
                {
                    ds.Tables[@"Parameter"].Rows[0]["ATPCode"] = __MoOptions.ATP.ATPCode;
                    ds.Tables[@"Parameter"].Rows[0]["ATPDesc"] = __MoOptions.ATP.Description;
                }
                else
                {
                    ds.Tables[@"Parameter"].Rows[0]["ATPCode"] = String.Empty;
                    ds.Tables[@"Parameter"].Rows[0]["ATPDesc"] = String.Empty;
                }
                #endregion

                // Added after all Parameter edits, so the returned set holds the flattened
                // Parameter data plus the CheckAuthFlag copy.
                ds.Tables.Add(check);
            }
            return ds;
        }
        #endregion

        #region 实现抽象方法 Save
        protected override int _Save()
        {
            MomParameterDs ds;
            try
            {
                // The three parts are saved before any change check, so anything these calls write
                // into the data object is counted by HasChanges below.
                this.__MOPara.ManufactureOptions.Save();
                this.__MOPara.MOWarnDefine.Save();
                this.__MOPara.MOhyparameter.Save();
                // Returning 0 when the entity reports blank and the permission table is unchanged
                // skips the server call and the cache refresh.
                if (__MOPara.IsBlank() && (!this.__checkAuthFlagDS.HasChanges()))
                    return 0;
                // The entity's underlying data object is the set that gets sent; if neither it nor
                // the permission set has changes, the method also returns 0.
                ds = (MomParameterDs)__MOPara.DataObject;
                if ((!ds.HasChanges()) && (!this.__checkAuthFlagDS.HasChanges()))
                    return 0;
                //为了安全性能打包检查，删除脏数据

                #region 交验数据完整性
                this.__MOPara.CheckStructureIntegrity();

                // The integrity check and Pack run only when there is something to save, and sit
                // inside the try so a missing part surfaces as the runtime exception below.
                this.__MOPara.Pack();
                #endregion 交验数据完整性
            }
            catch (System.NullReferenceException nullE)
            {
                // A NullReferenceException from any step above, for example saving before
                // _LoadData has set __MOPara, is rethrown as UFRunTimeException with the original
                // as the inner exception.
                throw new UFRunTimeException("the parameter entity object is null", nullE);
            }

            // ds is always assigned here, because the catch never falls through. The server call
            // gets the packed data, the fixed __value, the whole permission DataSet and this
            // object as context.
            MOMExecutor.BFMomParameter_Save(ds, this.__value, this.__checkAuthFlagDS, this as IContextContainer);
            ((IRefreshDomain)MParameters.Instance).RefreshDataBaseData();
            // After the save, the MParameters singleton reloads from the database, then the
            // sort-sequence domain reloads if the observer has one registered under that name; a
            // null lookup is skipped.
            IRefreshDomain irSortSeqDomain = RefreshDomainObserver.Instance
            .GetDomain("SelsaRo.U8.WELNOREN.SortSrv.SortSeqHelper");
            if (irSortSeqDomain != null)
                irSortSeqDomain.RefreshDataBaseData();
            // 1 means a save was sent; the earlier 0 returns mean nothing needed saving.
            return 1;
        }
        #endregion

        #region 实现抽象方法 UnDo
        /// <summary>
        /// No undo state is kept; edits stay in the cached business objects until the next
        /// _LoadData replaces them.
        /// </summary>
        protected override void _UnDo()
        {
        }
        #endregion

        #region 判断文本框内容是否为null，并且设置数据对象对应属性为null
        private bool __IsNullAndSetNull(BusinessItem aBizItem, string aPropertyName, string aValue)
        {
            // Shared by the setters: empty text nulls the named property on the given object and
            // returns true so the caller skips its conversion; other text returns false and
            // changes nothing. For example "" on OpSeqIncrement nulls it, while "10" returns false
            // and the caller stores 10. aValue must not be null, since its Length is read.
            if (aValue.Length == 0)
            {
                aBizItem.SetPropertyNull(aPropertyName);
                return true;
            }
            else
                return false;
        }
        #endregion
    }
}
