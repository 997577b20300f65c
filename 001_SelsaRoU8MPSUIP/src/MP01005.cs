/*
 * Presents the MPS or MRP planning parameter record as a one-row "Head" table of strings for the
 * screen, and writes edits back into that record. The constructor sets the plan type from the
 * module name, reads the server date once and builds the empty table. _LoadData then fetches the
 * parameter record for that plan type, fills missing defaults in SetDefaultData, and copies every
 * string property into the single row. The properties are the only bridge between screen and
 * record: getters turn MpsParameter values into text, setters parse text back, and some getters
 * also store defaults in __paramet as a side effect. _Save sends the record to the server only
 * when it is not blank and has changes.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP
{
    public class MP01005: DPSingleData
    {
        #region Private Variables

        /// <summary>
        /// Plan type used for every server call. The constructor overwrites this default from the
        /// module name, and it decides whether the MRP plan code is defaulted or cleared.
        /// </summary>
        private EnumPlanType _PType = EnumPlanType.MPSPlan;

        /// <summary>
        /// Holds the Head table that _LoadData returns. CreateDataSet defines its columns once, and
        /// SetDataSetData refills its one row on each load.
        /// </summary>
        private CreateDataSet __dsFactory = new CreateDataSet();
        /// <summary>
        /// The parameter record behind every property. It is null until _LoadData runs, so a
        /// property must not be read or set before the first load.
        /// </summary>
        private MpsParameter __paramet;

        //Data
        private InventoryRefItem __invItem;

        #endregion

        #region Property

        /// <summary>
        /// The getter returns the forecast version code only when the referenced version passes
        /// validation. The setter passes the code to SetFVersionId, which resolves the reference
        /// from it.
        /// </summary>
        public string Version
        {
            get
            {
                if (BASBEValidater.IsValidForecastVersion(__paramet.RefFVersion))
                {
                    return __paramet.RefFVersion.Version;
                }

                return string.Empty;
            }
            set
            {
                __paramet.SetFVersionId(value);
            }
        }

        public string VersionDesc
        {
            get
            {
                if (BASBEValidater.IsValidForecastVersion(__paramet.RefFVersion))
                {
                    return __paramet.RefFVersion.Description;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Time bucket code, handled the same way as Version: the getter returns a code only from a
        /// validated reference, and the setter resolves by code.
        /// </summary>
        public string TbCode
        {
            get
            {
                if (BASBEValidater.IsValidTimeBucket(__paramet.RefTimeBucket))
                {
                    return __paramet.RefTimeBucket.TbCode;
                }

                return string.Empty;
            }
            set
            {
                __paramet.SetTbId(value);
            }
        }

        public string TbDesc
        {
            get
            {
                if (BASBEValidater.IsValidTimeBucket(__paramet.RefTimeBucket))
                {
                    return __paramet.RefTimeBucket.Description;
                }

                return string.Empty;
            }
        }

        public string TfCode
        {
            get
            {
                if (BASBEValidater.IsValidTimeFence(__paramet.RefTimeFence))
                {
                    return __paramet.RefTimeFence.TfCode;
                }

                return string.Empty;
            }
            set
            {
                __paramet.SetTfId(value);
            }
        }

        public string TfDesc
        {
            get
            {
                if (BASBEValidater.IsValidTimeFence(__paramet.RefTimeFence))
                {
                    return __paramet.RefTimeFence.Description;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 锚点日期有可能和开始日期相等
        /// </summary>
        public string AnchorDate
        {
            // When no anchor is stored, the getter picks one and saves it into __paramet, so
            // SetHeadDataTable stores this default as a side effect. With no plan start date it
            // uses the server date. Otherwise it uses the earlier of the start date and the server
            // date: a start three days before the server date gives that start, and a later start
            // gives the server date.
            get
            {
                if (__paramet.IsPropertyNull("AnchorDate"))
                {
                    if (__paramet.PlanPeriodSDate == DateTime.MinValue)
                    {
                        __paramet.AnchorDate = _ServerTime;
                    }
                    else
                    {
                        __paramet.AnchorDate = __paramet.PlanPeriodSDate < _ServerTime
                                                 ? __paramet.PlanPeriodSDate
                                                 : _ServerTime;
                    }
                }
                return __paramet.AnchorDate.ToShortDateString();
            }
            set
            {
                // Null or empty text clears the stored anchor, so the next read picks the default
                // again. Any other text goes through Convert.ToDateTime and throws if it is not a
                // date.
                if (value == null || value.Length == 0)
                {
                    __paramet.SetPropertyNull("AnchorDate");
                    return;
                }

                __paramet.AnchorDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// The end date is not stored. It is derived from Period, which counts days from the server
        /// date, with the server date itself counted as day one.
        /// </summary>
        public string EndDate
        {
            get
            {
                // When no Period is stored, the getter saves 1 and shows the server date. Period 1
                // gives the same result through the formula below.
                if (__paramet.IsPropertyNull("Period"))
                {
                    __paramet.Period = 1;

                    return ServerTime;
                }
                // Period 5 gives the server date plus 4 days, because day one is the server date
                // itself.
                return _ServerTime.AddDays(__paramet.Period - 1).ToShortDateString();
            }
            set
            {
                DateTime newvalue;
                // Empty text means the server date and so yields Period 1. A null string is not
                // caught here: Convert.ToDateTime turns it into DateTime.MinValue, which then
                // fails the negative check below.
                if (value == string.Empty)
                {
                    newvalue = _ServerTime;
                }
                else
                {
                    newvalue = Convert.ToDateTime(value);
                }
                // Only whole days count, because TimeSpan.Days drops any part of a day. An end
                // date four days after the server date gives 4, which becomes Period 5.
                TimeSpan dt = (newvalue.Subtract(_ServerTime));
                int newdays = dt.Days;

                // An end date before the server date is rejected with a business error, so Period
                // is never set to zero or below.
                if (newdays < 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015005"));
                }
                __paramet.Period = newdays + 1;//结束日期所在的当前也要计算在内
            }
        }

        /// <summary>
        /// Exposes Period as a plain day count. This property and EndDate edit the same value, so
        /// setting one changes what the other shows.
        /// </summary>
        public string EndDays
        {
            get
            {
                // As in EndDate, a missing Period is stored as 1 when it is read.
                if (__paramet.IsPropertyNull("Period"))
                {
                    __paramet.Period = 1;
                }
                return __paramet.Period.ToString();
            }
            set
            {
                // Empty text clears Period, and the next read turns it back into 1. Text that is
                // not a number makes Convert.ToInt32 throw.
                if (value == string.Empty)
                {
                    __paramet.SetPropertyNull("Period");
                    return;
                }
                __paramet.Period = Convert.ToInt32(value);
            }
        }

        public string LstProDate
        {
            get
            {
                // A null stored value reads as empty text. Setting null or empty text clears it
                // again.
                if (__paramet.IsPropertyNull("LstProDate"))
                {
                    return string.Empty;
                }

                return __paramet.LstProDate.ToShortDateString();
            }
            set
            {
                if (value == null || value.Length == 0)
                {
                    __paramet.SetPropertyNull("LstProDate");
                    return;
                }

                __paramet.LstProDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 计划范围起始日期如果是最小值，则返回空字符串，如果不是，返回具体值。
        /// </summary>
        public string PlanPeriodSDate
        {
            get
            {
                // DateTime.MinValue stands for no start date here, so it is shown as empty text.
                // AnchorDate makes the same test when it chooses its default.
                if (__paramet.PlanPeriodSDate == DateTime.MinValue)
                {
                    return string.Empty;
                }

                return __paramet.PlanPeriodSDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Reads PType as an int. A null value reads as 1.
        /// </summary>
        private int pType
        {
            get
            {
                if (__paramet.IsPropertyNull("pType"))
                {
                    return 1;
                }

                return Convert.ToInt32(__paramet.PType);
            }
        }

        public string MaxLeadTimeDays
        {
            get
            {
                // The result is empty when no item was found and also when its accumulated lead
                // time is zero, so the screen never shows 0.
                if (__invItem == null)
                {
                    return string.Empty;
                }
                if (__invItem.AccuLeadTime == 0)
                {
                    return string.Empty;
                }
                return __invItem.AccuLeadTime.ToString();
            }
        }

        /// <summary>
        /// InvCode, InvName and InvStd all read from __invItem and return empty text when no item
        /// was loaded.
        /// </summary>
        public string InvCode
        {
            get
            {
                if (__invItem == null)
                {
                    return string.Empty;
                }

                return __invItem.InvCode.ToString();
            }
        }

        public string InvName
        {
            get
            {
                if (__invItem == null)
                {
                    return string.Empty;
                }

                return __invItem.InvName.ToString();
            }
        }

        public string InvStd
        {
            get
            {
                if (__invItem == null)
                {
                    return string.Empty;
                }

                return __invItem.InvStd.ToString();
            }
        }

        public string ReplaceFlag
        {
            get
            {
                // A null flag and a false flag both read as "0". The setter stores true only for
                // "1" after trimming spaces, so any other text, including "true", stores false.
                // SubstituteFlag and DefActiveFlag follow the same rule.
                if (__paramet.IsPropertyNull("ReplaceFlag") || !__paramet.ReplaceFlag)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                if (value.Trim().Equals("1"))
                {
                    __paramet.ReplaceFlag = true;
                }
                else
                {
                    __paramet.ReplaceFlag = false;
                }
            }
        }

        /// <summary>
        /// Plan code for the current plan type. SetDefaultData fills it when the loaded record has
        /// none.
        /// </summary>
        public string PlanCode
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefPlanCode))
                {
                    return __paramet.RefPlanCode.PlanCode;
                }

                return string.Empty;
            }
            set
            {
                __paramet.SetPlanCodeId(value);
            }
        }

        public string PlanCodeDesc
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefPlanCode))
                {
                    return __paramet.RefPlanCode.Description;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Each DSType property passes its integer through as text in both directions. Text that is
        /// not a number throws from Convert.ToInt32, and no range is checked here.
        /// </summary>
        public string DSTypeMO
        {
            get
            {
                return __paramet.DSTypeMO.ToString();
            }
            set
            {
                __paramet.DSTypeMO = Convert.ToInt32(value);
            }
        }

        public string DSTypeRQ
        {
            get
            {
                return __paramet.DSTypeRQ.ToString();
            }
            set
            {
                __paramet.DSTypeRQ = Convert.ToInt32(value);
            }
        }

        public string DSTypeSU
        {
            get
            {
                return __paramet.DSTypeSU.ToString();
            }
            set
            {
                __paramet.DSTypeSU = Convert.ToInt32(value);
            }
        }

        public string DSTypeMP
        {
            get
            {
                return __paramet.DSTypeMP.ToString();
            }
            set
            {
                __paramet.DSTypeMP = Convert.ToInt32(value);
            }
        }

        public string DSTypeFP
        {
            get
            {
                return __paramet.DSTypeFP.ToString();
            }
            set
            {
                __paramet.DSTypeFP = Convert.ToInt32(value);
            }
        }
        public string DSTypeOH
        {
            get
            {
                return __paramet.DSTypeOH.ToString();
            }
            set
            {
                __paramet.DSTypeOH = Convert.ToInt32(value);
            }
        }

        public string DSTypePU
        {
            get
            {
                return __paramet.DSTypePU.ToString();
            }
            set
            {
                __paramet.DSTypePU = Convert.ToInt32(value);
            }
        }

        public string PeggingFlag
        {
            get
            {
                if (__paramet.PeggingFlag)
                {
                    return "1";
                }
                return "0";
            }
            set
            {
                // The setter parses an integer and treats any value other than zero as true. So
                // "2" stores true and reads back as "1", and text that is not a number throws.
                int i = Convert.ToInt32(value);
                __paramet.PeggingFlag = Convert.ToBoolean(i);
            }
        }

        /// <summary>
        /// MPS plan code. SetDefaultData fills it from the MPS plan type even when this screen runs
        /// for MRP.
        /// </summary>
        public string MpsPlanCode
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefMpsPlanCode))
                {
                    return __paramet.RefMpsPlanCode.PlanCode;
                }
                return string.Empty;
            }
            set
            {
                __paramet.SetMpsPlanCodeId(value);
            }
        }

        public string MpsPlanDesc
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefMpsPlanCode))
                {
                    return __paramet.RefMpsPlanCode.Description;
                }

                return string.Empty;
            }
        }

        public string MrpPlanCode
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefMrpPlanCode))
                {
                    return __paramet.RefMrpPlanCode.PlanCode;
                }

                return string.Empty;
            }
            set
            {
                // For an MPS plan, the given value is ignored and the MRP plan code is cleared.
                // Only in MRP mode is the code resolved and stored.
                if (_PType == EnumPlanType.MPSPlan)
                {
                    __paramet.SetPropertyNull("MrpPlanCodeId");
                }
                else
                {
                    __paramet.SetMrpPlanCodeId(value);
                }
            }
        }

        public string MrpPlanDesc
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(__paramet.RefMrpPlanCode))
                {
                    return __paramet.RefMrpPlanCode.Description;
                }

                return string.Empty;
            }
        }
        public string SubstituteFlag
        {
            get
            {
                if (__paramet.IsPropertyNull("SubstituteFlag") || !__paramet.SubstituteFlag)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                if (value.Trim().Equals("1"))
                {
                    __paramet.SubstituteFlag = true;
                }
                else
                {
                    __paramet.SubstituteFlag = false;
                }
            }
        }

        public string DefActiveFlag
        {
            get
            {
                if (__paramet.IsPropertyNull("DefActiveFlag") || !__paramet.DefActiveFlag)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                if (value.Trim().Equals("1"))
                {
                    __paramet.DefActiveFlag = true;
                }
                else
                {
                    __paramet.DefActiveFlag = false;
                }
            }
        }
        public string TFPrioty
        {
            get
            {
                // The enum travels as its byte number. The setter casts any byte without checking
                // that it names a member, and text above 255 or text that is not a number throws
                // from Convert.ToByte. OpeningStock works the same way.
                return ((byte)__paramet.TFPrioty).ToString();
            }
            set
            {
                __paramet.TFPrioty = (EnumTFPrioty)Convert.ToByte(value);
            }
        }

        public string OpeningStock
        {
            get
            {
                return ((byte)__paramet.OpeningStock).ToString();
            }
            set
            {
                __paramet.OpeningStock = (EnumOpeningStock)Convert.ToByte(value);
            }
        }

        public string PastDueProc
        {
            get
            {
                // Shown as "1" or "0". The setter, like the other flags, stores true only for
                // trimmed "1".
                if (__paramet.PastDueProc)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                if (value.Trim().Equals("1"))
                {
                    __paramet.PastDueProc = true;
                }
                else
                {
                    __paramet.PastDueProc = false;
                }
            }
        }
        public string ShpConsmpFlag
        {
            get
            {
                if (__paramet.ShpConsmpFlag)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                if (value.Trim().Equals("1"))
                {
                    __paramet.ShpConsmpFlag = true;
                }
                else
                {
                    __paramet.ShpConsmpFlag = false;
                }
            }
        }


        /// <summary>
        /// Short-date text of the date fixed in the constructor. It is not read from the server
        /// again.
        /// </summary>
        public string ServerTime
        {
            get
            {
                return _ServerTime.ToShortDateString();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Without a module name, the screen works as MPS.
        /// </summary>
        public MP01005() : this("MPS")
        {
        }

        /// <summary>
        /// Server date, read once in the constructor. EndDate, EndDays and AnchorDate all measure
        /// from it.
        /// </summary>
        private DateTime _ServerTime;

        public MP01005(string ModuleName) : base(ModuleName)
        {
            // Defines the Head columns once. Later loads only clear and refill the rows.
            CreateDataSet();
            // Only the exact text "MRP" selects MRP planning. Any other name, including "mrp" in
            // lower case, stays MPS.
            if (ModuleName == "MRP")
            {
                _PType = EnumPlanType.MRPPlan;
            }
            else
            {
                _PType = EnumPlanType.MPSPlan;
            }
            _ServerTime = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
            // If the server returns DateTime.MinValue, the system's minimum date is used instead
            // as the base for date calculations.
            if (_ServerTime == DateTime.MinValue)
            {
                _ServerTime = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            }
        }
        #endregion

        #region Data Load

        /// <summary>
        /// The order matters. __paramet must exist before defaults are set, and defaults must be in
        /// place before the row is copied out, because the getters read them and may store further
        /// defaults.
        /// </summary>
        protected override DataSet _LoadData()
        {
            MpsParameterDs oDataSet = _GetDs();
            __paramet = new MpsParameter(oDataSet);
            SetDefaultData();
            SetDataSetData();
            return __dsFactory.DataSet;
        }

        private MpsParameterDs _GetDs()
        {
            return SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMpsParameter_LoadByPlanType(_PType, this);
        }

        /// <summary>
        /// Each value is filled only while it is still null, and only with an id above zero. A
        /// stored choice is never replaced, and when the server has no default the field stays
        /// empty.
        /// </summary>
        private void SetDefaultData()
        {
            int i;
            if (__paramet.IsPropertyNull("FVersionId"))//如果默认预测版本为空，则需要默认选择
            {
                i = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFForecastVersion_GetDefaultIdByMpsFlag(_PType, this);
                if (i > 0)
                {
                    __paramet.SetFVersionId(i);
                }
            }

            if (__paramet.IsPropertyNull("PlanCodeId"))//如果默认计划代码为空，则需要默认选择
            {
                i = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(_PType, this);
                if (i > 0)
                {
                    __paramet.SetPlanCodeId(i);
                }
            }
            // The MPS plan code is defaulted in both modes, always from the MPS plan type.
            if (__paramet.IsPropertyNull("MpsPlanCodeId"))
            {
                i = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(EnumPlanType.MPSPlan, this);
                if (i > 0)
                {
                    __paramet.SetMpsPlanCodeId(i);
                }
            }
            // The MRP plan code is defaulted only outside MPS mode. This matches the MrpPlanCode
            // setter, which clears the code for MPS.
            if (__paramet.IsPropertyNull("MrpPlanCodeId") && _PType != EnumPlanType.MPSPlan)
            {
                i = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(EnumPlanType.MRPPlan, this);
                if (i > 0)
                {
                    __paramet.SetMrpPlanCodeId(i);
                }
            }
            //计算最大累计提前期
            string invCode = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFInventory_GetInvCodeByMaxLT(__paramet.PType, this);
            // A null code leaves __invItem as it was. On a first load it therefore stays null, and
            // the item fields show empty text.
            if (invCode != null)
            {
                __invItem = InventoryRef.Instance[invCode];
            }

        }

        #endregion

        #region Data Save UnDoChanged

        /// <summary>
        /// Has no body, so an undo leaves __paramet and the Head row as they are.
        /// </summary>
        protected override void _UnDo()
        {
        }

        /// <summary>
        /// Returns 1 after the record is sent to the server, and 0 when nothing is sent.
        /// </summary>
        protected override int _Save()
        {
            MpsParameterDs dataObject = null;
            //这是在存储参数明细表和档案，若信息未作修改则不进行存储
            if (__paramet.IsBlank())
                return 0;
            // Save runs first, and only then is the data set behind __paramet checked for changes.
            // With no changes, nothing is validated or sent.
            __paramet.Save();
            dataObject = (MpsParameterDs)__paramet.DataObject;
            if (!dataObject.HasChanges())
                return 0;

            // The integrity check and Pack run only after changes are confirmed, just before the
            // server call.
            __paramet.CheckStructureIntegrity();//主子表检查
            __paramet.Pack();

            SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMpsParameter_Save(dataObject, this);

            return 1;
        }

        #endregion

        #region Create Data Table Method
        /// <summary>
        /// Column names match the property names one to one, and SetHeadDataTable fills each column
        /// under that same name. A new property needs both a column here and a SetColData call
        /// there.
        /// </summary>
        private void CreateDataSet()
        {
            __dsFactory.AppendTable("Head");
            CreateDataSet.MyTable oTable;
            oTable = __dsFactory["Head"];
            oTable.AppendCols("Version", "VersionDesc", "TbCode", "TbDesc", "TfCode", "TfDesc",
                              "PlanCode", "PlanCodeDesc", "AnchorDate", "EndDate",
                              "LstProDate", "PlanPeriodSDate", "PeggingFlag",
                              "DSTypeMO", "DSTypeSU", "DSTypeRQ", "DSTypePU",
                              "DSTypeFP", "DSTypeMP", "DSTypeOH", "EndDays", "MaxLeadTimeDays",
                              "InvCode", "InvName","InvStd","ReplaceFlag", "MpsPlanCode", "MpsPlanDesc",
                              "MrpPlanCode", "MrpPlanDesc", "SubstituteFlag", "DefActiveFlag",
                              "TFPrioty", "OpeningStock", "PastDueProc", "ShpConsmpFlag");
        }

        #endregion
        #region Set DataTable Table Data Method

        private void SetDataSetData()
        {
            // Clearing first keeps the table at exactly one row on each reload.
            __dsFactory.Clear();
            SetHeadDataTable();
        }

        private void SetHeadDataTable()
        {
            // The order of getters here has side effects. AnchorDate and EndDate may store
            // defaults in __paramet, and EndDays, read after EndDate, then sees the Period of 1
            // that EndDate saved.
            __dsFactory["Head"].AppendNewRow();
            __dsFactory["Head"].SetColData("Version", Version);
            __dsFactory["Head"].SetColData("VersionDesc", VersionDesc);
            __dsFactory["Head"].SetColData("TbCode", TbCode);
            __dsFactory["Head"].SetColData("TbDesc", TbDesc);
            __dsFactory["Head"].SetColData("TfCode", TfCode);
            __dsFactory["Head"].SetColData("TfDesc", TfDesc);
            __dsFactory["Head"].SetColData("AnchorDate", AnchorDate);
            __dsFactory["Head"].SetColData("EndDate", EndDate);
            __dsFactory["Head"].SetColData("LstProDate", LstProDate);
            __dsFactory["Head"].SetColData("PlanPeriodSDate", PlanPeriodSDate);
            __dsFactory["Head"].SetColData("EndDays", EndDays);
            __dsFactory["Head"].SetColData("MaxLeadTimeDays", MaxLeadTimeDays);
            __dsFactory["Head"].SetColData("InvCode", InvCode);
            __dsFactory["Head"].SetColData("InvName", InvName);
            __dsFactory["Head"].SetColData("InvStd", InvStd);
            __dsFactory["Head"].SetColData("PlanCode", PlanCode);
            __dsFactory["Head"].SetColData("PlanCodeDesc", PlanCodeDesc);
            __dsFactory["Head"].SetColData("PeggingFlag", PeggingFlag);
            __dsFactory["Head"].SetColData("DSTypePU", DSTypePU);
            __dsFactory["Head"].SetColData("DSTypeOH", DSTypeOH);
            __dsFactory["Head"].SetColData("DSTypeFP", DSTypeFP);
            __dsFactory["Head"].SetColData("DSTypeMP", DSTypeMP);
            __dsFactory["Head"].SetColData("DSTypeSU", DSTypeSU);
            __dsFactory["Head"].SetColData("DSTypeRQ", DSTypeRQ);
            __dsFactory["Head"].SetColData("DSTypeMO", DSTypeMO);
            __dsFactory["Head"].SetColData("ReplaceFlag", ReplaceFlag);
            __dsFactory["Head"].SetColData("MpsPlanCode", MpsPlanCode);
            __dsFactory["Head"].SetColData("MpsPlanDesc", MpsPlanDesc);
            __dsFactory["Head"].SetColData("MrpPlanCode", MrpPlanCode);
            __dsFactory["Head"].SetColData("MrpPlanDesc", MrpPlanDesc);
            __dsFactory["Head"].SetColData("SubstituteFlag", SubstituteFlag);
            __dsFactory["Head"].SetColData("DefActiveFlag", DefActiveFlag);
            __dsFactory["Head"].SetColData("TFPrioty", TFPrioty);
            __dsFactory["Head"].SetColData("OpeningStock", OpeningStock);
            __dsFactory["Head"].SetColData("PastDueProc", PastDueProc);
            __dsFactory["Head"].SetColData("ShpConsmpFlag", ShpConsmpFlag);
        }
        #endregion
    }
}
