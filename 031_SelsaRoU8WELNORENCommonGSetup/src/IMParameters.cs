/*
 * Declares the read-only contract for manufacturing parameters. It covers top-level scheduling and
 * numbering values, nested views for options, order warning rules, over-control limits and a
 * further group of flags, plus authorization lookups keyed by subsystem. Everything is exposed
 * through getters or query methods only, so consumers read settings but never change them through
 * these interfaces.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNORENCommon.GSetup
{
    /// <summary>
    /// Each subsystem gets its own bit, so values can be OR-combined. The MParameters lookups turn
    /// a member into its name with ToString, so a single member such as MRP yields the key "MRP"
    /// before module-name conversion.
    /// </summary>
    [Flags]
    public enum EnumSubSysID
    {
        BOM = 0x01,
        MOM = 0x02,
        SFC = 0x04,
        ECN = 0x08,
        MPS = 0x10,
        MRP = 0x20,
        CRP = 0x40
    }

    /// <summary>
    /// Bit flags naming the kinds of per-subsystem authorization setting; each has its own bit, so
    /// several can be combined in one value.
    /// </summary>
    [Flags]
    public enum EnumAuthType
    {
        CheckMakerAuth = 0x01,
        CheckDepartAuth = 0x02,
        InvRefMultiSelect = 0x04,
        ReferLikeMode = 0x08
    }
    public interface IMParameters
    {
        IMOptions MOptions { get;}
        IMOWarnDefine MOWarnDefine { get;}
        IMhyparameters MOhy { get;}
        int DefaultCalendarID { get;}
        EnumStatus MoDefaultStatus { get;}
        bool OpScheduleFlag { get;}
        EnumOpScheduleType OpScheduleType { get;}
        bool UpdMoDateFlag { get;}
        bool OverDrawFlag { get;}
        bool OverInFlag { get;}
        int OpSeqIncrement { get;}
        int VersionIncrement { get;}
        DateTime DefaultVersionDate { get;}
        int LevelNo { get;}
        EnumChgBenchmark ChgBenchmark { get;}
        /// <summary>
        /// The four query methods each take one subsystem and answer from that subsystem's
        /// authorization settings rather than from the global parameter values above.
        /// </summary>
        bool IsCheckMakerAuth(EnumSubSysID subSys);
        bool IsCheckDepartAuth(EnumSubSysID subSys);
        EnumReferLikeMode GetReferLikeMode(EnumSubSysID subSys);
        bool IsInvRefMultiSelect(EnumSubSysID subSys);
    }

    public interface IMOptions
    {
        int Scale { get;}
        EnumBomState BomDefaultStatus { get;}
        EnumRoutingState PRoutingDefaultStatus { get;}
        bool ResponsesSoFlag { get;}
        ATPRuleRefItem ATPRule { get;}
        bool MoUseBomNAStatus { get;}
        bool MoUseBomOPStatus { get;}
        bool MoUseBomCLStatus { get;}
        bool MoUseProutingNAStatus { get;}
        bool MoUseProutingOPStatus { get;}
        bool MoUseProutingCLStatus { get;}
        bool MoLogNAStatus { get;}
        bool MoLogFMStatus { get;}
        bool MoLogOPStatus { get;}
        bool OpReportFlag { get;}
        bool ReferenceChkFlag { get;}
        int DeclaredSource { get;}
        bool BoLogNAStatus { get;}
        bool BoLogOPStatus { get;}
        bool BoLogCLStatus { get;}
    }

    public interface IMOWarnDefine
    {
        int StartLeadDays { get;}
        /// <summary>
        /// Each Exist flag says whether the value beside it has been set, so an unset day count can
        /// be told apart from zero.
        /// </summary>
        bool ExistStartLeadDays { get;}
        int DueLeadDays { get;}
        bool ExistDueLeadDays { get;}
        int OverDueDays { get;}
        bool ExistOverDueDays { get;}
        IMPOverControl OverControl { get;}
        bool NAStatus { get;}
        bool FMStatus { get;}
        bool OPStatus { get;}
        bool IsMOWarnControl { get;}
    }

    public interface IMPOverControl
    {
        decimal OverPercent { get;}
        bool ExistOverPercent { get;}
        decimal OverQty { get;}
        bool ExistOverQty { get;}
        /// <summary>
        /// In the MParameters view this is true when either the percentage or the quantity limit is
        /// set.
        /// </summary>
        bool IsOverControl { get;}
    }

    public interface IMhyparameters
    {
        bool TaxFlag { get;}
        decimal LineAllow { get;}
        decimal TotAllow { get;}
        bool SalesFlag { get;}
        bool VendorFlag { get;}
        bool InventoryFlag { get;}
        bool DeptFlag { get;}
        bool PersonFlag { get;}
        bool SubOrderFlag { get;}
    }
}
