/*
 * Keeps one manufacturing-parameter cache per thread, loaded through the MOM and system executors
 * and reloaded whenever the current user token changes. Instance is the only entry point: it
 * creates the object, compares tokens, calls __GetData when needed and attaches the object to
 * RefreshDomainObserver, whose refresh callbacks also call __GetData. Top-level getters read the
 * loaded parameter record and substitute fixed defaults when a value is null, while the
 * per-subsystem authorization methods look rows up in a separate check-auth dataset. Nested MP_
 * classes are read-only views over the loaded business entities, and an XML settings file supplies
 * one extra warehouse flag.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using ContextSrv = SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNORENCommon.GSetup
{
    public sealed class MParameters : IRefreshDomain, IDisposable
    {
        /// <summary>
        /// Calendar code passed to the calendar lookup the first time DefaultCalendarID is read
        /// after a load.
        /// </summary>
        private const string DefaultCalendarCode = "SYSTEM";
        /// <summary>
        /// The same key is used to attach in Instance and to detach in Dispose.
        /// </summary>
        private const string refreshDomainKey = "SelsaRo.U8.WELNORENCommon.GSetup.MParameters";

        /// <summary>
        /// Private so instances come only from Instance; no data is loaded here, only in the token
        /// comparison there.
        /// </summary>
        private MParameters()
        {
            __tokenGetter = ContextSrv.UserTokenGetterFactory.CreateDefault();
        }

        public static MParameters Instance
        {
            get
            {
                // The field is ThreadStatic, so each thread builds and loads its own instance on
                // its first access.
                if (__singleton == null) { __singleton = new MParameters(); }
                if (__tokenGetter == null)
                {
                    __tokenGetter = ContextSrv.UserTokenGetterFactory.CreateDefault();
                }

                // On the client, a cached token that differs from the token getter's current token
                // means the user changed, so the client context is refreshed before the comparison
                // below reads UserContextGetter.UserToken.
                if (!ContextSrv.UserContextGetter.IsRunAtServer && __singleton.__userToken != null
                    && (__singleton.__userToken != __tokenGetter.CurrentUserToken))
                {
                    ContextSrv.ClientUserContext.Instance.RefreshContext();
                }
                // A null cached token, as on first use or after ClearData, differs from any
                // non-null current token and forces a reload; an unchanged token keeps the cached
                // data.
                if (__singleton.__userToken != ContextSrv.UserContextGetter.UserToken)
                {
                    __singleton.__userToken = ContextSrv.UserContextGetter.UserToken;
                    __singleton.__GetData();
                }
                // Attach is called on every access, always under the same key.
                RefreshDomainObserver.Instance.Attach(refreshDomainKey, __singleton);
                return __singleton;
            }
        }

        public int DefaultCalendarID
        {
            get
            {
                // int.MinValue marks "not looked up yet". __GetData and ClearData reset it, so the
                // lookup reruns after each reload. If the lookup itself returned int.MinValue, it
                // would be repeated on every read.
                if (__defaultCalendarID == int.MinValue)
                {
                    __defaultCalendarID = BASExecutor.BFCalendar_GetCalendarIdByCode(DefaultCalendarCode, new internalContextContainer());
                }
                return __defaultCalendarID;
            }
        }

        public EnumStatus MoDefaultStatus
        {
            get
            {
                // Getters from here to LevelNo check IsPropertyNull by key and fall back to a
                // fixed default, so a record with unset columns still yields usable values.
                if (!__parameter.IsPropertyNull("MoDefaultStatus"))
                {
                    return __parameter.MoDefaultStatus;
                }
                return EnumStatus.Approved;
            }
        }

        public bool OpScheduleFlag
        {
            get
            {
                // Null is treated as enabled: an unset value returns true, and a set value returns
                // its own flag. The same rule holds for the three flag getters below.
                return __parameter.IsPropertyNull("IsOpSchedule") || __parameter.IsOpSchedule;
            }
        }

        public EnumOpScheduleType OpScheduleType
        {
            get
            {
                if (!__parameter.IsPropertyNull("OpScheduleType"))
                {
                    return __parameter.OpScheduleType;
                }
                return EnumOpScheduleType.DateConstraint;
            }
        }

        public bool UpdMoDateFlag
        {
            get
            {
                return __parameter.IsPropertyNull("UpdMoDateFlag") || __parameter.IsUpdMoDate;
            }
        }

        public bool OverDrawFlag
        {
            get
            {
                return __parameter.IsPropertyNull("IsOverDraw") || __parameter.IsOverDraw;
            }
        }

        public bool OverInFlag
        {
            get
            {
                return __parameter.IsPropertyNull("OverInFlag") || __parameter.IsOverIn;
            }
        }

        public int OpSeqIncrement
        {
            get
            {
                if (!__parameter.IsPropertyNull("OpSeqIncrement"))
                {
                    return __parameter.OpSeqIncrement;
                }
                return 10;
            }
        }

        public int VersionIncrement
        {
            get
            {
                if (!__parameter.IsPropertyNull("VersionIncrement"))
                {
                    return __parameter.VersionIncrement;
                }
                return 10;
            }
        }

        public DateTime DefaultVersionDate
        {
            get
            {
                if (!__parameter.IsPropertyNull("DefaultVersionDate"))
                {
                    return __parameter.DefaultVersionDate;
                }
                // Not cached: with no stored date, each read asks the system executor for the
                // system date again.
                return WELNORENCommonExecutor.BFSystem_GetSystemDate(new internalContextContainer());
            }
        }

        public int LevelNo
        {
            get
            {
                if (!__parameter.IsPropertyNull("LevelNo"))
                {
                    return __parameter.LevelNo;
                }
                return 20;
            }
        }

        public EnumChgBenchmark ChgBenchmark
        {
            get
            {
                // Unlike the getters above, this one reads the value with no null check or
                // default.
                return this.__parameter.ChgBenchmark;
            }
        }

        /// <summary>
        /// All four methods dereference __checkAuthDs, which stays null after ClearData until
        /// Instance reloads.
        /// </summary>
        public bool IsCheckMakerAuth(EnumSubSysID subSys)
        {
            // The enum member's name is converted to its portal module form and used as the SysID
            // key into the check-auth table.
            MomCheckAuthDs.CheckAuthFlagRow row = this.__checkAuthDs.CheckAuthFlag.FindBySysID(BizModuleNamingConvertor.ConvertToVBBizModuleName(subSys.ToString()));
            // A missing row or an unset column means maker authorization is checked, so the result
            // is true.
            if ((row == null) || row.IsCheckMakerAuthNull())
            {
                return true;
            }
            return Convert.ToBoolean(row.CheckMakerAuth);
        }

        public bool IsCheckDepartAuth(EnumSubSysID subSys)
        {
            MomCheckAuthDs.CheckAuthFlagRow row = this.__checkAuthDs.CheckAuthFlag.FindBySysID(BizModuleNamingConvertor.ConvertToVBBizModuleName(subSys.ToString()));
            // Defaults the opposite way from maker checks: a missing row or an unset column gives
            // false.
            return (((row != null) && !row.IsCheckDepartAuthNull()) && Convert.ToBoolean(row.CheckDepartAuth));
        }

        public EnumReferLikeMode GetReferLikeMode(EnumSubSysID subSys)
        {
            MomCheckAuthDs.CheckAuthFlagRow row = this.__checkAuthDs.CheckAuthFlag.FindBySysID(BizModuleNamingConvertor.ConvertToVBBizModuleName(subSys.ToString()));
            if ((row != null) && !row.IsReferLikeModeNull())
            {
                // The stored value is converted to a byte and cast to the enum; with no row or no
                // value the mode is RelationConis.
                return (EnumReferLikeMode)Convert.ToByte(row.ReferLikeMode);
            }
            return EnumReferLikeMode.RelationConis;
        }

        public bool IsInvRefMultiSelect(EnumSubSysID subSys)
        {
            MomCheckAuthDs.CheckAuthFlagRow row = this.__checkAuthDs.CheckAuthFlag.FindBySysID(BizModuleNamingConvertor.ConvertToVBBizModuleName(subSys.ToString()));
            if ((row != null) && !row.IsInvRefMultiSelectNull())
            {
                return Convert.ToBoolean(row.InvRefMultiSelect);
            }
            // A missing row or an unset column allows multi-select.
            return true;
        }

        public MP_MOptions Options
        {
            get { return __option; }
        }

        public MP_MOWarnDefine MOWarnDefine
        {
            get 
            {
                // Callers get null, not an object, when warning control is off, so they must
                // null-check before reading any warning value.
                if (__warn.IsMOWarnControl)
                {
                    return __warn;
                }
                return null;
            }
        }

        public MP_MOhy MOhy
        {
            get { return __mohy; }
        }

        /// <summary>
        /// True unless the XML settings file sets IsAutoFillVenCode to "1"; see __GetData.
        /// </summary>
        public bool STProxyWhFlag
        {
            get
            {
                return this.__stProxyWhFlag;
            }
        }

        /// <summary>
        /// Per-thread singleton; a thread that never reads Instance has none.
        /// </summary>
        [ThreadStatic]
        private static MParameters __singleton;
        /// <summary>
        /// Token the cached data was loaded for; Instance compares it to decide on a reload, and
        /// ClearData nulls it.
        /// </summary>
        private string __userToken;
        /// <summary>
        /// Loaded together by __GetData; __parameter and the three views are taken from the parts
        /// of __MOPara.
        /// </summary>
        private MomParameterDs __momParameterDs;
        private MomCheckAuthDs __checkAuthDs;
        private MOParameters __MOPara;
        private MomParameter __parameter;
        private MP_MOptions __option;
        private MP_MOWarnDefine __warn;
        private MP_MOhy __mohy;
        /// <summary>
        /// Sentinel for a calendar id that has not been read; see DefaultCalendarID.
        /// </summary>
        private int __defaultCalendarID = int.MinValue;
        /// <summary>
        /// Starts true and is changed only by the XML read in __GetData; neither ClearData nor a
        /// failed read resets it.
        /// </summary>
        private bool __stProxyWhFlag = true;

        /// <summary>
        /// Per-thread like the singleton; the constructor creates it, and Instance creates it again
        /// when absent.
        /// </summary>
        [ThreadStatic]
        private static SelsaRo.U8.Framework.ContextSrv.IUserTokenGetter __tokenGetter;


        /// <summary>
        /// Order matters: the parameter dataset must be wrapped in MOParameters before the option,
        /// warning and other views are built from its parts. Exceptions from the executor calls are
        /// not caught here, so they reach the caller of Instance or of the refresh callback.
        /// </summary>
        private void __GetData()
        {
            // One container serves every executor call; its context getter returns the ambient
            // user context, so all loads run for the current user.
            internalContextContainer container = new internalContextContainer();
            this.__momParameterDs = (MomParameterDs)MOMExecutor.BFMomParameter_LoadData(container);
            this.__MOPara = new MOParameters(this.__momParameterDs);
            this.__parameter = this.__MOPara.ManufactureOptions;
            this.__option = new MP_MOptions(__MOPara.ManufactureOptions);
            this.__warn = new MP_MOWarnDefine(__MOPara.MOWarnDefine);
            this.__mohy = new MP_MOhy(__MOPara.MOhyparameter);
            this.__checkAuthDs = (MomCheckAuthDs)MOMExecutor.BFMomParameter_GetCheckAuthFlag(container);
            // Forces DefaultCalendarID to query again after this reload.
            __defaultCalendarID = int.MinValue;
            // Registers the remote id returned by the system executor against the current
            // context's token in the login info pool.
            SelsaRo.U8.Framework.ContextSrv.U8LoginInfoPool.AppendRemoteId(container.context.calledContext.token,
                WELNORENCommonExecutor.BFSystem_GetRemoteID(container));
            string configFile = __GetSTVoucherSetConfigFile();
            // Only the settings-file read is guarded: any failure, including a missing attribute
            // on the node, is traced and the flag keeps its earlier value.
            try
            {
                System.Xml.XmlNode node = SelsaRo.U8.WELNOREN.Common.IOUtil.XmlFileUtil.GetXmlElement(configFile, "vmivencodefrominv");
                if (node != null)
                {
                    // An attribute value of "1" turns the flag off, and any other value turns it
                    // on; a null node leaves the flag unchanged.
                    this.__stProxyWhFlag = node.Attributes["IsAutoFillVenCode"].Value == "1" ? false : true;
                }
            }
            catch (Exception e)
            {
                Utils.TraceWriteException(e, "GetSTVoucherSetConfigFile");
            }
        }

        /// <summary>
        /// Searches for the settings file beside the executing assembly, then under the install
        /// path taken from the registry, and otherwise returns the bare file name.
        /// </summary>
        private string __GetSTVoucherSetConfigFile()
        {
            string configFile = string.Empty;
            string fileDir = string.Empty;
            // CodeBase is a file URI, so the directory string starts with the scheme prefix.
            // Substring(0, 5) below needs at least five characters here.
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            if (exePath.Substring(0, 5).ToLower() == "file:")
            {
                // Drops six characters: the five of the scheme prefix and the separator after it.
                exePath = exePath.Substring(6);
            }
            configFile = exePath + "\\STVoucherSet.xml";
            if (System.IO.File.Exists(configFile))
            {
                return configFile;
            }
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
            if (regKey == null)
            {
                return "STVoucherSet.xml";
            }
            // GetValue with an empty name reads the key's default value, which holds the install
            // directory; the file is looked for in its UFCOMSQL subfolder.
            fileDir = regKey.GetValue(string.Empty).ToString();
            configFile = fileDir + "\\UFCOMSQL\\STVoucherSet.xml";
            if (System.IO.File.Exists(configFile))
            {
                return configFile;
            }
            return "STVoucherSet.xml";
        }

        /// <summary>
        /// Both refresh callbacks reload everything without touching __userToken, so the next
        /// Instance access reloads again only if the token changed.
        /// </summary>
        void IRefreshDomain.RefreshUserContext()
        {
            __GetData();
        }

        void IRefreshDomain.RefreshDataBaseData()
        {
            __GetData();
        }

        /// <summary>
        /// Drops the loaded data and the token, so the next Instance access on this thread reloads.
        /// Until then, members that read these fields need Instance to be read first.
        /// __stProxyWhFlag is kept.
        /// </summary>
        public void ClearData()
        {
            this.__momParameterDs = null;
            this.__MOPara = null;
            this.__parameter = null;
            this.__option = null;
            this.__warn = null;
            this.__checkAuthDs = null;
            this.__defaultCalendarID = int.MinValue;
            this.__mohy = null;
            this.__userToken = null;
        }

        public void Dispose()
        {
            // Detaches only on the client; on the server, the registration made by Instance stays
            // in place.
            if (!ContextSrv.UserContextGetter.IsRunAtServer)
            {
                RefreshDomainObserver.Instance.Detach(refreshDomainKey);
            }
        }

        /// <summary>
        /// Pass-through view over the loaded manufacture options, with no null checks or defaults,
        /// unlike the outer getters.
        /// </summary>
        public class MP_MOptions
        {
            private SelsaRo.U8.MO.BE.ManufactureOptions __be;
            internal MP_MOptions(SelsaRo.U8.MO.BE.ManufactureOptions data)
            {
                __be = data;
            }
            #region 经（计）营选项
            public SelsaRo.U8.BAS.BE.ScaleRefItem Scale
            {
                get { return __be.Scale; }
            }

            public EnumBomState BomDefaultStatus
            {
                get { return __be.BomDefaultStatus; }
            }

            public EnumRoutingState PRoutingDefaultStatus
            {
                get { return __be.PRoutingDefaultStatus; }
            }

            public bool ResponsesSoFlag
            {
                get { return __be.ResponsesSoFlag; }
            }
            public SelsaRo.U8.BAS.BE.ATPRuleRefItem ATPRule
            {
                get { return __be.ATP; }
            }
           
            #endregion

            #region 产品结构
            public bool MoUseBomNAStatus
            {
                get { return __be.MoUseBomNAStatus; }
            }
            public bool MoUseBomOPStatus
            {
                get { return __be.MoUseBomOPStatus; }
            }
            public bool MoUseBomCLStatus
            {
                get { return __be.MoUseBomCLStatus; }
            }
            #endregion

            #region 工艺路线
            public bool MoUseProutingNAStatus
            {
                get { return __be.MoUseProutingNAStatus; }
            }
            public bool MoUseProutingOPStatus
            {
                get { return __be.MoUseProutingOPStatus; }
            }
            public bool MoUseProutingCLStatus
            {
                get { return __be.MoUseProutingCLStatus; }
            }

            #endregion

            #region 操作选项
            public bool MoLogNAStatus
            {
                get { return __be.MoLogNAStatus; }
            }
            public bool MoLogFMStatus
            {
                get { return __be.MoLogFMStatus; }
            }
            public bool MoLogOPStatus
            {
                get { return __be.MoLogOPStatus; }
            }
            public bool OpReportFlag
            {
                get { return __be.OpReportFlag; }
            }
            public bool ReferenceChkFlag
            {
                get { return __be.ReferenceChkFlag; }
            }

            #endregion

            #region 委外选项
            public int DeclaredSource
            {
                get { return __be.DeclaredSource; }
            }
            public bool BoLogNAStatus
            {
                get { return __be.BoLogNAStatus; }
            }
            public bool BoLogOPStatus
            {
                get { return __be.BoLogOPStatus; }
            }
            public bool BoLogCLStatus
            {
                get { return __be.BoLogCLStatus; }
            }
            #endregion
        }

        /// <summary>
        /// View over the warning definition; each Exist property reports whether the value beside
        /// it is set, so an unset count can be told apart from zero.
        /// </summary>
        public class MP_MOWarnDefine
        {
            SelsaRo.U8.MO.BE.MOWarnDefine __be;
            MP_OverControl __overControl;
            internal MP_MOWarnDefine(SelsaRo.U8.MO.BE.MOWarnDefine data)
            {
                __be = data;
            }

            public int StartLeadDays
            {
                get { return __be.StartLeadDays; }
            }

            public bool ExistStartLeadDays
            {
                get { return !__be.IsPropertyNull("StartLeadDays"); }
            }

            public int DueLeadDays
            {
                get { return __be.DueLeadDays; }
            }

            public bool ExistDueLeadDays
            {
                get { return !__be.IsPropertyNull("DueLeadDays"); }
            }

            public int OverDueDays
            {
                get { return __be.OverDueDays; }
            }

            public bool ExistOverDueDays
            {
                get { return !__be.IsPropertyNull("OverDueDays"); }
            }

            public MP_OverControl OverControl
            {
                get
                {
                    // Wrapped once and cached, so later reads reuse the same wrapper.
                    if (__overControl == null) { __overControl = new MP_OverControl(__be.OverControl); }
                    // Returns null when neither limit is set, so callers see no over-control
                    // object rather than an empty one.
                    if (!__overControl.IsOverControl) { return null; }
                    return __overControl;

                }
            }

            public bool NAStatus
            {
                get { return __be.NAStatus; }
            }

            public bool FMStatus
            {
                get { return __be.FMStatus; }
            }

            public bool OPStatus
            {
                get { return __be.OPStatus; }
            }

            public bool IsMOWarnControl
            {
                get { return __be.EnableWarn; }
            }
        }

        public class MP_OverControl
        {
            private SelsaRo.U8.MO.BE.OverControlDefine __be;
            internal MP_OverControl(SelsaRo.U8.MO.BE.OverControlDefine data)
            {
                __be = data;
            }
            public decimal OverPercent
            {
                get { return __be.OverPercent; }
            }

            public bool ExistOverPercent
            {
                get { return !__be.IsPropertyNull("OverPercent"); }
            }

            public decimal OverQty
            {
                get { return __be.OverQty; }
            }

            public bool ExistOverQty
            {
                get { return !__be.IsPropertyNull("OverQty"); }
            }

            /// <summary>
            /// True when at least one of the two limits is set; for example, OverQty unset and
            /// OverPercent set gives true.
            /// </summary>
            public bool IsOverControl
            {
                get
                {
                    return !__be.IsPropertyNull("OverQty")
                        || !__be.IsPropertyNull("OverPercent");
                }
            }
        }

        /// <summary>
        /// Pass-through view over the loaded MOhyparameter entity, with no null checks or defaults.
        /// </summary>
        public class MP_MOhy
        {
            SelsaRo.U8.MO.BE.MOhyparameter __be;
            internal MP_MOhy(SelsaRo.U8.MO.BE.MOhyparameter data)
            {
                __be = data;
            }

            public bool TaxFlag
            {
                get { return __be.TaxFlag; }
            }


            public decimal LineAllow
            {
                get { return __be.LineAllow; }
            }


            public decimal TotAllow
            {
                get { return __be.TotAllow; }
            }

            public bool SalesFlag
            {
                get { return __be.SalesFlag; }
            }

            public bool VendorFlag
            {
                get { return __be.VendorFlag; }
            }

            public bool InventoryFlag
            {
                get { return __be.InventoryFlag; }
            }

            public bool DeptFlag
            {
                get { return __be.DeptFlag; }
            }

            public bool PersonFlag
            {
                get { return __be.PersonFlag; }
            }

            public bool SubOrderFlag
            {
                get { return __be.SubOrderFlag; }
            }
        }

        /// <summary>
        /// Context adapter for executor calls: the getter reads the current user context on every
        /// access, and the setter discards assignments, so callers cannot replace it.
        /// </summary>
        private class internalContextContainer : SelsaRo.U8.Framework.BizBase.IContextContainer
        {
            #region IContextContainer 成员

            public SelsaRo.U8.Framework.BizBase.Context context
            {
                get
                {
                    return SelsaRo.U8.Framework.ContextSrv.UserContextGetter.UserContext;
                }
                set
                {
                    return;
                }
            }

            #endregion
        }
    }
}
