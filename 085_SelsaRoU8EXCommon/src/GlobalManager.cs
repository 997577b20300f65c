/*
 * Shared definitions for the export (EX) modules: string constants naming voucher sections, enum
 * tables and archive tables, integer codes for stored states, and a few runtime helpers.
 * VoucherSections.SectionType and IMVoucherSections.SectionType both classify a section name as a
 * header or a detail section. The first uses a lookup table built on first use and falls back to
 * Header; the second uses a switch that rejects unknown names. ElapsedTime records a start time
 * and passes a timing message to LogInfo.Log when ended. LoginService holds a call context and
 * loads, then caches, the user data, authorisation objects and a connection string derived from
 * that user data.
 */
using System;
using System.Text;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.SecurityCommon;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SelsaRo.U8.Framework.Login.BO;
using System.IO;
using U8Login;

namespace SelsaRo.U8.EX.Common
{
    /// <summary>
    /// 出口业务单据表体
    /// </summary>
    public sealed class VoucherSections
    {
        //公共
        /// <summary>
        /// 环保表头
        /// </summary>
        public const string Common_Mark = "Mark";

        /// <summary>
        /// 环保表头
        /// </summary>
        public const string Common_SideMark = "SideMark";

        /// <summary>
        /// Only Order_Header and Order_Detail are registered in SectionType's table, so
        /// Order_Assistant and Order_List fall back to Header there.
        /// </summary>
        public const string Order_Header = "OrderHeader";

        public const string Order_Detail = "OrderDetail";

        public const string Order_Assistant = "OrderAssistant";

        public const string Order_List = "OrderList";

        //出口价格管理
        /// <summary>
        /// 价格归档
        /// </summary>
        public const string PriceArchive_Header = "PriceArchiveHeader";

        /// <summary>
        /// 价格归档明细
        /// </summary>
        public const string PriceArchive_Detail = "PriceArchiveDetail";

        //出口固定档案
        public const string ArcIncoterms_Header = "ArcIncoterms";	//贸易方式
        /// <summary>
        /// The multi-archive query name is the same string, "Archives", for incoterms, trade mode,
        /// nation and port, so that value alone does not tell those four apart; each of their
        /// single-archive names equals the matching _Header constant.
        /// </summary>
        public const string ArcQueryMultiIncoterms = @"Archives"; //常规、综合等队列查询，一次加载多个档案
        public const string ArcQuerySingleIncoterms = "ArcIncoterms"; //弹出选择，一次仅加载一个档案

        public const string ArcTradeMode_Header = "ArcTradeMode";	//贸易术语
        public const string ArcQueryMultiTradeMode = @"Archives"; //常规、综合等队列查询，一次加载多个档案
        public const string ArcQuerySingleTradeMode = "ArcTradeMode"; //弹出选择，一次仅加载一个档案


        public const string ArcNation_Header = "ArcNation";//国别档案
        public const string ArcQueryMultiNation = @"Archives"; //常规、综合等队列查询，一次加载多个档案
        public const string ArcQuerySingleNation = "ArcNation"; //弹出选择，一次仅加载一个档案


        public const string ArcPort_Header = "ArcPort";//港口档案
        public const string ArcQueryMultiPort = @"Archives"; //常规、综合等队列查询，一次加载多个档案
        public const string ArcQuerySinglePort = "ArcPort"; //弹出选择，一次仅加载一个档案


        /// <summary>
        /// The mark archive has its own multi-query name, "ArcHeads", and its single-query name
        /// "ArcMark" differs from both its header and detail section names.
        /// </summary>
        public const string ArcMark_Header = "ArcMarkHeader";//环保单档案头
        public const string ArcMark_Detail = "ArcMarkDetail";//环保单档案明细
        public const string ArcQueryMultiMark = @"ArcHeads"; //常规、综合等队列查询，一次加载多个档案
        public const string ArcQuerySingleMark = "ArcMark"; //弹出选择，一次仅加载一个档案


        /// <summary>
        /// Neither system option name is in SectionType's table, so both resolve to Header,
        /// "SystemOptionDetail" included.
        /// </summary>
        public const string SystemOption_Header = "SystemOptionHeader"; //系统参数
        public const string SystemOption_Detail = "SystemOptionDetail"; //系统参数


        /// <summary>
        /// The consignment, stockup, packing and unconsignment header and detail names are
        /// registered in SectionType; the _List names are not and resolve to Header.
        /// </summary>
        public const string Consignment_Header = "ConsignmentHeader";//出口委托报关单
        public const string Consignment_Detail = "ConsignmentDetail";	//出口委托报关单明细表
        public const string Consignment_List = "ConsignmentList"; //出口委托报关单全表

        public const string Stockup_Header = "StockupHeader";//出口备货单
        public const string Stockup_Detail = "StockupDetail";	//出口备货单明细表
        public const string Stockup_List = "StockupList"; //出口备货单全表


        public const string Packing_Header = "PackingHeader";//装箱单
        public const string Packing_Detail = "PackingDetail";	//装箱单明细表
        public const string Packing_List = "PackingList"; //装箱单全表


        public const string Unconsignment_Header = "UnconsignmentHeader"; //出口退委托报关单
        public const string Unconsignment_Detail = "UnconsignmentDetail"; //出口退委托报关单明细表
        public const string Unconsignment_List = "UnconsignmentList"; //出口退委托报关单全表


        /// <summary>
        /// QuotationHeader and QuotationDetail are registered as Header and Detail; QuotationList
        /// is not.
        /// </summary>
        public const string QuotationHeader = "QuotationHeader"; //报价单
        public const string QuotationDetail = "QuotationDetail"; //报价单明细
        public const string QuotationList = "QuotationList"; //报价单全表

        //出口销售发票
        public const string InvoiceHeader = "InvoiceHeader"; //销售发票表头
        /// <summary>
        /// InvoiceDetail and UnInvoiceDetail are registered as Detail; the two list names fall back
        /// to Header.
        /// </summary>
        public const string InvoiceDetail = "InvoiceDetail"; //销售发票明细
        public const string InvoiceList = "InvoiceList"; //销售发票资料表

        //出口退发票
        public const string UnInvoiceHeader = "UnInvoiceHeader"; //销售发票表头
        public const string UnInvoiceDetail = "UnInvoiceDetail"; //销售发票明细
        public const string UnInvoiceList = "UnInvoiceList"; //销售发票资料表

        /// <summary>
        /// FaceMark and SideMark are registered as Detail. Common_SideMark holds the same value
        /// "SideMark", so it also resolves to Detail. ProfitMain is not registered and gives
        /// Header, while LocalProfit and ForeignProfit are Detail.
        /// </summary>
        public const string FaceMark = "FaceMark"; //面唛
        public const string SideMark = "SideMark"; //中性删
        public const string ProfitMain = "ProfitMain"; //利润分析主表
        public const string LocalProfit = "LocalProfit"; //利润分析本币
        public const string ForeignProfit = "ForeignProfit"; //利润分析外币

        /// <summary>
        /// FareHeader and FareDetail are registered; FareList falls back to Header.
        /// </summary>
        public const string FareHeader = "FareHeader"; //费用单表头
        public const string FareDetail = "FareDetail"; //费用单表体
        public const string FareList = "FareList"; //费用单资料表

        /// <summary>
        /// The credit constants hold "CreditHeader" and "CreditDetail". The table also gets the
        /// separate literal keys "Credit_Header" and "Credit_Detail", so both spellings classify.
        /// </summary>
        public const string Credit_Header = "CreditHeader"; //贷款单表头
        public const string Credit_Detail = "CreditDetail"; //贷款单明细
        public const string Credit_List = "CreditList"; //贷款单资料表



        /// <summary>
        /// Phase and PhaseToVouchs are both registered as Detail, although neither name says so.
        /// The Process, Plan and Execution pairs each map to one Header and one Detail.
        /// </summary>
        public const string Phase = "Phase"; //执行过程表
        public const string PhaseToVouchs = "PhaseToVouchs"; //执行过程与单据关系表
        public const string ProcessHeader = "ProcessHeader"; //委托过程执行表过程表头
        public const string ProcessDetail = "ProcessDetail"; //委托过程执行表过程明细
        public const string PlanHeader = "PlanHeader"; //委托过程执行表计划表头
        public const string PlanDetail = "PlanDetail"; //委托过程执行表计划明细
        public const string ExecutionHeader = "ExecutionHeader"; //委托过程执行表执行表头
        public const string ExecutionDetail = "ExecutionDetail"; //委托过程执行表执行明细


        /// <summary>
        /// None of the three Outer names is registered, so SectionType returns Header for all of
        /// them, OuterDetail included.
        /// </summary>
        public const string OuterHeader = "OuterHeader"; //车辆头信息表
        public const string OuterDetail = "OuterDetail"; //车辆信息表
        public const string OuterInfo = "OuterInfo"; //外运信息表
        #region 单据结构类型信息
        /// <summary>
        /// Null until the first SectionType call fills it; after that it is kept and read for the
        /// rest of the process.
        /// </summary>
        private static System.Collections.Hashtable _htSectionType = null;

        /// <summary>
        /// Lookup is by exact, case-sensitive string. "OrderDetail" gives Detail, while "ArcPort"
        /// and "orderdetail" are absent and give Header. A misspelt detail name therefore resolves
        /// silently as a header instead of failing.
        /// </summary>
        public static VoucherSectionType SectionType(string section)
        {
            if (_htSectionType == null)
            {
                // The field is assigned before any Add runs. Hashtable.Add throws
                // ArgumentException on a repeated key, so every key below must be distinct. A
                // repeated key would make the first call throw, and later calls would see a
                // non-null, partly filled table and skip filling it.
                _htSectionType = new System.Collections.Hashtable();
                //出口销售报价单
                _htSectionType.Add(Order_Header, VoucherSectionType.Header);
                _htSectionType.Add(Order_Detail, VoucherSectionType.Detail);
                //出口价格归档
                _htSectionType.Add(PriceArchive_Header, VoucherSectionType.Header);
                _htSectionType.Add(PriceArchive_Detail, VoucherSectionType.Detail);
                //报价单
                _htSectionType.Add(QuotationHeader, VoucherSectionType.Header);
                _htSectionType.Add(QuotationDetail, VoucherSectionType.Detail);
                //委托报关单
                _htSectionType.Add(Consignment_Header, VoucherSectionType.Header);
                _htSectionType.Add(Consignment_Detail, VoucherSectionType.Detail);
                _htSectionType.Add(Unconsignment_Header, VoucherSectionType.Header);
                _htSectionType.Add(Unconsignment_Detail, VoucherSectionType.Detail);
                _htSectionType.Add(Stockup_Header, VoucherSectionType.Header);
                _htSectionType.Add(Stockup_Detail, VoucherSectionType.Detail);
                _htSectionType.Add(Packing_Header, VoucherSectionType.Header);
                _htSectionType.Add(Packing_Detail, VoucherSectionType.Detail);

                //固定档案
                _htSectionType.Add(ArcIncoterms_Header, VoucherSectionType.Header);
                _htSectionType.Add(ArcNation_Header, VoucherSectionType.Header);

                //费用单
                _htSectionType.Add(FareHeader, VoucherSectionType.Header);
                _htSectionType.Add(FareDetail, VoucherSectionType.Detail);

                //贷款单
                _htSectionType.Add(Credit_Header, VoucherSectionType.Header);
                _htSectionType.Add(Credit_Detail, VoucherSectionType.Detail);

                //出口发票

                _htSectionType.Add(InvoiceHeader, VoucherSectionType.Header);
                _htSectionType.Add(InvoiceDetail, VoucherSectionType.Detail);

                //出口退发票

                _htSectionType.Add(UnInvoiceHeader, VoucherSectionType.Header);
                _htSectionType.Add(UnInvoiceDetail, VoucherSectionType.Detail);

                //利润分析

                _htSectionType.Add(LocalProfit, VoucherSectionType.Detail);
                _htSectionType.Add(ForeignProfit, VoucherSectionType.Detail);

                //执行过程
                _htSectionType.Add(Phase, VoucherSectionType.Detail);
                _htSectionType.Add(PhaseToVouchs, VoucherSectionType.Detail);

                //委托过程执行表
                _htSectionType.Add(ProcessHeader, VoucherSectionType.Header);
                _htSectionType.Add(ProcessDetail, VoucherSectionType.Detail);
                _htSectionType.Add(PlanHeader, VoucherSectionType.Header);
                _htSectionType.Add(PlanDetail, VoucherSectionType.Detail);
                _htSectionType.Add(ExecutionHeader, VoucherSectionType.Header);
                _htSectionType.Add(ExecutionDetail, VoucherSectionType.Detail);

                //环保档案
                _htSectionType.Add(FaceMark, VoucherSectionType.Detail);
                _htSectionType.Add(SideMark, VoucherSectionType.Detail);
                _htSectionType.Add(ArcMark_Header, VoucherSectionType.Header);
                _htSectionType.Add(ArcMark_Detail, VoucherSectionType.Detail);

                //核算统一
                _htSectionType.Add("OrderDetails", VoucherSectionType.Detail);

                //贷款单
                _htSectionType.Add("Credit_Header", VoucherSectionType.Header);
                // These literal keys are spellings not produced by this class's constants, such as
                // "OrderDetails", "Invoice_Header" and "FeeInvoiceHeader". Several equal values
                // declared in IMVoucherSections, so those names classify here as well.
                _htSectionType.Add("Credit_Detail", VoucherSectionType.Detail);

                _htSectionType.Add("Invoice_Header", VoucherSectionType.Header);
                _htSectionType.Add("Invoice_Detail", VoucherSectionType.Detail);

                //出口退发票
                _htSectionType.Add("UnInvoice_Header", VoucherSectionType.Header);
                _htSectionType.Add("UnInvoice_Detail", VoucherSectionType.Detail);

                _htSectionType.Add("FeeInvoice_Header", VoucherSectionType.Header);
                _htSectionType.Add("FeeInvoice_Detail", VoucherSectionType.Detail);

                //出口退发票

                _htSectionType.Add("UnFeeInvoice_Header", VoucherSectionType.Header);
                _htSectionType.Add("UnFeeInvoice_Detail", VoucherSectionType.Detail);

                _htSectionType.Add("FeeInvoiceHeader", VoucherSectionType.Header);
                _htSectionType.Add("FeeInvoiceDetail", VoucherSectionType.Detail);

                //出口退发票

                _htSectionType.Add("UnFeeInvoiceHeader", VoucherSectionType.Header);
                _htSectionType.Add("UnFeeInvoiceDetail", VoucherSectionType.Detail);


                // Both the underscore and plain calc spellings are registered. The plain detail
                // key is "CalcDetails", with a trailing s, which matches
                // IMVoucherSections.Calc_Detail.
                _htSectionType.Add("Calc_Header", VoucherSectionType.Header); //财务资金成本核算汇总表
                _htSectionType.Add("Calc_Detail", VoucherSectionType.Detail); //财务资金成本核算详细表
                _htSectionType.Add("CalcHeader", VoucherSectionType.Header); //外汇结算单 
                _htSectionType.Add("CalcDetails", VoucherSectionType.Detail); //外汇结算单 

                _htSectionType.Add("ArrivalHeader", VoucherSectionType.Header);  //外汇到账单
                _htSectionType.Add("ArrivalDetail", VoucherSectionType.Detail); //外汇到账单

            }
            // Hashtable.Contains throws ArgumentNullException for a null key, so a null section
            // fails here rather than defaulting.
            if (!_htSectionType.Contains(section))
            {
                // Any name outside the table, for example "ProfitMain" or "SystemOptionDetail", is
                // treated as a header.
                return VoucherSectionType.Header;
            }
            // The stored value is boxed, so the cast unboxes it back to the enum.
            return (VoucherSectionType)_htSectionType[section];
        }

        #endregion

    }

    /// <summary>
    /// A second set of section names with its own classifier. Several values match VoucherSections
    /// constants ("OrderHeader", "CreditHeader", "InvoiceHeader"), but the order and calc detail
    /// names end in s.
    /// </summary>
    public sealed class IMVoucherSections
    {
        //出口销售报价单
        public const string Order_Header = "OrderHeader";

        /// <summary>
        /// Unlike VoucherSections.Order_Detail ("OrderDetail"), this is "OrderDetails". Passing the
        /// VoucherSections value to this class's SectionType reaches the default branch and throws.
        /// </summary>
        public const string Order_Detail = "OrderDetails";

        public const string Credit_Header = "CreditHeader";
        public const string Credit_Detail = "CreditDetail";

        public const string Invoice_Header = "InvoiceHeader";
        public const string Invoice_Detail = "InvoiceDetail";

        //出口退发票
        public const string UnInvoice_Header = "UnInvoiceHeader";
        public const string UnInvoice_Detail = "UnInvoiceDetail";

        public const string FeeInvoice_Header = "FeeInvoiceHeader";
        public const string FeeInvoice_Detail = "FeeInvoiceDetail";

        public const string UnFeeInvoice_Header = "UnFeeInvoiceHeader";
        public const string UnFeeInvoice_Detail = "UnFeeInvoiceDetail";

        public const string SystemInfoHeader = "SystemInfoHeader";

        //财务资金成本核算单
        public const string Calc_Header = "CalcHeader";
        public const string Calc_Detail = "CalcDetails";

        public const string RdRecord_Header = "RdRecordHeader";
        /// <summary>
        /// Classified as Detail here. VoucherSections.SectionType has no entry for "RdRecordDetail"
        /// and returns Header for it.
        /// </summary>
        public const string RdRecord_Detail = "RdRecordDetail";

        public const string Arrival_Header = "ArrivalHeader";
        public const string Arrival_Detail = "ArrivalDetail";

        /// <summary>
        /// The class only exposes constants and a static method, and the private constructor keeps
        /// it from being instantiated.
        /// </summary>
        private IMVoucherSections() { }
        /// <summary>
        /// Unlike VoucherSections.SectionType, this lookup throws ArgumentException for any
        /// unlisted section, with no fallback. Every section constant declared in this class is
        /// handled.
        /// </summary>
        public static VoucherSectionType SectionType(string section)
        {
            // A switch on a null string goes to the default branch, so null also throws
            // ArgumentException. Case labels must be compile-time constants, which is why they are
            // this class's const fields.
            switch (section)
            {
                //出口销售报价单
                case Order_Header:
                    return VoucherSectionType.Header;
                case Order_Detail:
                    return VoucherSectionType.Detail;

                //贷款单
                case Credit_Header:
                    return VoucherSectionType.Header;
                case Credit_Detail:
                    return VoucherSectionType.Detail;

                //出口发票
                case Invoice_Header:
                    return VoucherSectionType.Header;
                case Invoice_Detail:
                    return VoucherSectionType.Detail;
                case UnInvoice_Header:
                case FeeInvoice_Header:
                case UnFeeInvoice_Header:
                case SystemInfoHeader:
                    return VoucherSectionType.Header;
                case UnInvoice_Detail:
                case FeeInvoice_Detail:
                case UnFeeInvoice_Detail:
                    return VoucherSectionType.Detail;

                //出口财务资金成本核算
                case Calc_Header:
                    return VoucherSectionType.Header;
                case Calc_Detail:
                    return VoucherSectionType.Detail;

                //出口收汇申请单
                case RdRecord_Header:
                    return VoucherSectionType.Header;
                case RdRecord_Detail:
                    return VoucherSectionType.Detail;

                //出口到账入账单
                case Arrival_Header:
                    return VoucherSectionType.Header;
                case Arrival_Detail:
                    return VoucherSectionType.Detail;

                default:
                    throw new ArgumentException("no such a vouchersection like" + section,
                        "section");
            }
        }
    }

    /// <summary>
    /// 业务系统信息
    /// </summary>
    public sealed class SystemInfo
    {

        /// <summary>
        /// 业务系统标志
        /// </summary>
        public const string SystemID = "EX";

        public const string CommonSystemID = "AA";

        public const string magicString = "!@!";
    }

    /// <summary>
    /// Integer codes, grouped by prefix, that are unique only within their group. The value 1, for
    /// instance, means UnAllow, True, in progress, configured or not finished, depending on the
    /// group.
    /// </summary>
    public sealed class EnumData
    {
        /// <summary>
        /// Allow is 0 and UnAllow is 1, the reverse of the boolean pair below, so these codes
        /// cannot be compared with EX_Boolean_True.
        /// </summary>
        public const int EX_Allow_Allow = 0;
        public const int EX_Allow_UnAllow = 1;
        public const int EX_Boolean_False = 0;
        public const int EX_Boolean_True = 1;
        /// <summary>
        /// Verification has three steps: 0 not verified, 1 in progress, 2 verified.
        /// </summary>
        public const int EX_verifystate_No = 0;
        public const int EX_verifystate_ing = 1;
        public const int EX_verifystate_Yes = 2;
        public const int EX_Configstatus_No = 0;
        public const int EX_Configstatus_Yes = 1;
        /// <summary>
        /// Finished is 0 and NoFinished is 1, so this state cannot be read as a boolean completion
        /// flag.
        /// </summary>
        public const int EX_stState_Finished = 0;
        public const int EX_stState_NoFinished = 1;

    }

    /// <summary>
    /// For codes 0 to 3, an even value shows the full view and an odd value hides it, and 2 and 3
    /// add Ctrl multi-select. Codes 4 to 6 are separate modes.
    /// </summary>
    public class ReferenceType
    {
        //参照系统视图
        public const int SHOWDETAILS = 0; //显示全部视图
        public const int NOTSHOWDETAILS = 1;//不显示
        public const int SHOWDETAILSANDRETURNMULITI = 2;//显示全部视图, 按ctrl 多选
        public const int NOTSHOWDETAILSANDRETURNMULITI = 3;//不显示 按ctrl 多选
        public const int FLOATDETAILS = 4; //仅显示浮动修改
        public const int SHOWDETAILSANDALLRETURN = 5; //显示全部视图，可多选
        public const int SHOWDETAILSANDRETURNONE = 6; //显示全部视图，不可多选
    }

    /// <summary>
    /// 枚举数据表
    /// </summary>
    public sealed class EnumTable
    {
        /// <summary>
        /// 是否
        /// </summary>
        public const string ex_boolean = "ex_boolean";
        /// <summary>
        /// 备注
        /// </summary>
        public const string ex_incoterms_remark = "ex_incoterms_remark";
        /// <summary>
        /// 备注
        /// </summary>
        public const string ex_incoterms_memo = "ex_incoterms_memo";
        /// <summary>
        /// 业务类型
        /// </summary>
        public const string ex_bustype = "ex_bustype";
        /// <summary>
        /// 贸易进度
        /// </summary>
        public const string ex_TradeProcessMode = "ex_TradeProcessMode";
        /// <summary>
        /// 港口属性
        /// </summary>
        public const string ex_portattr = "ex_portattr";
        /// <summary>
        /// EnumData declares integer codes under matching group names for the allow, configstatus
        /// and verifystate tables.
        /// </summary>
        public const string ex_allow = "ex_allow";
        public const string ex_comrule = "ex_comrule";
        public const string ex_comcriterion = "ex_comcriterion";
        public const string ex_configstatus = "ex_configstatus";
        public const string ex_verifystate = "ex_verifystate";

        /// <summary>
        /// 费用控制
        /// </summary>
        public const string ex_farecontroltype = "ex_farecontroltype";
        /// <summary>
        /// 完成状态
        /// </summary>
        public const string ex_ststatus = "ex_ststatus";

        /// <summary>
        /// 重量计量
        /// </summary>
        public const string ex_massunit = "ex_massunit";

        /// <summary>
        /// 付费方式
        /// </summary>
        public const string ex_paystyle = "ex_paystyle";

        /// <summary>
        /// 付费日限
        /// </summary>
        public const string ex_payday = "ex_payday";
        
        /// <summary>
        /// 单据状态
        /// </summary>
        public const string ex_VouchState = "ex_VouchState";
        /// <summary>
        /// 价格来源
        /// </summary>
        public const string ex_PriceFrom = "ex_PriceFrom";
        /// <summary>
        /// 报价单控制类型
        /// </summary>
        public const string ex_ControlTypeSave = "ex_ControlTypeSave";
        /// <summary>
        /// 报价单控制类型
        /// </summary>
        public const string ex_ControlTypeAudit = "ex_ControlTypeAudit";

        public const string ex_CheckCreditAndInvoice = "ex_CheckCreditAndInvoice";
        public const string ex_FloatRateRule = "ex_FloatRateRule";

        /// <summary>
        /// 参数以定义
        /// </summary>
        public const string ex_orderdatefield = "ex_orderdatefield";
    }

    /// <summary>
    /// 档案名称
    /// </summary>
    public sealed class ArchiveTable
    {
        /// <summary>
        /// 存货
        /// </summary>
        public const string inventory = "inventory";

        //存货引用
        public const string v_refer_inventory = "v_refer_inventory";

        /// <summary>
        /// 客户
        /// </summary>
        public const string customer = "customer";

        /// <summary>
        /// 部门
        /// </summary>
        public const string department = "department";

        /// <summary>
        /// 人员
        /// </summary>
        public const string person = "person";

        /// <summary>
        /// 供应商
        /// </summary>
        public const string vendor = "vendor";

        /// <summary>
        /// 仓库
        /// </summary>
        public const string warehouse = "warehouse";

        /// <summary>
        /// 运输方式
        /// </summary>
        public const string shippingchoice = "shippingchoice";

        /// <summary>
        /// 订单类型
        /// </summary>
        public const string saletype = "saletype";

        /// <summary>
        /// 币种
        /// </summary>
        public const string foreigncurrency = "foreigncurrency";

        /// <summary>
        /// 结算方式
        /// </summary>
        public const string settlestyle = "settlestyle";

        /// <summary>
        /// 付款条件
        /// </summary>
        public const string paycondition = "paycondition";

        /// <summary>
        /// 计量单位
        /// </summary>
        public const string computationunit = "computationunit";

        /// <summary>
        /// 汇率
        /// </summary>
        public const string exch = "exch";

        /// <summary>
        /// 操作员
        /// </summary>
        public const string user = "ua_user";

        /// <summary>
        /// 银行
        /// </summary>
        public const string bank = "bank";

        /// <summary>
        /// 公司设置
        /// </summary>
        public const string company = "company";
        /// <summary>
        /// 收款计划
        /// </summary>
        public const string gatheringplan ="gatheringplan";

    }
    /// <summary>
    /// 计算执行时间
    /// </summary>
    public class ElapsedTime : IElapsedTime
    {
        /// <summary>
        /// Start time from DateTime.Now, set by Initialize; End measures against it.
        /// </summary>
        private DateTime _dt;
        /// <summary>
        /// Label placed at the front of the timing message.
        /// </summary>
        private string _spanid;

        /// <param name="spanid">定义此段执行的标志符</param>
        private ElapsedTime(string spanid)
        {
            // The constructor is private, so instances come only from the static Start.
            Initialize(spanid);
        }

        /// <summary>
        /// Shared by the constructor and the interface Start, so an existing instance can be
        /// reused: calling Start again relabels it and resets the clock.
        /// </summary>
        private void Initialize(string spanid)
        {
            this._spanid = spanid;
            _dt = DateTime.Now;
        }

        /// <summary>
        /// Creates and starts the timer in one step and returns only the interface, so callers end
        /// a span through IElapsedTime.End.
        /// </summary>
        public static IElapsedTime Start(string spanid)
        {
            return new ElapsedTime(spanid);
        }

        #region IElapsedTime 成员

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IElapsedTime reference.
        /// </summary>
        void IElapsedTime.Start(string spanid)
        {
            this.Initialize(spanid);
        }

        void IElapsedTime.End()
        {
            DateTime nowtime = DateTime.Now;
            // Wall-clock difference: a start at 12.250 s and an end at 13.000 s gives 750. End
            // does not reset _dt, so calling it twice reports time from the same start.
            TimeSpan span = nowtime.Subtract(this._dt);
            // Passes the label, " elapsed totally:", a tab and the possibly fractional millisecond
            // count to LogInfo.Log.
            LogInfo.Log(_spanid + " elapsed totally:\t" + span.TotalMilliseconds);
        }

        #endregion
    }

    /// <summary>
    /// 用于记录执行过程执行时间
    /// </summary>
    public class LogInfo
    {
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        private static extern uint GetTickCount();

        /// <summary>
        /// Baseline for Log; DateTime.MinValue means no call yet. Only GetPreTime assigns it, and
        /// only once.
        /// </summary>
        private static DateTime preTime = DateTime.MinValue;
        static System.DateTime PreTime2 = DateTime.MinValue;
        /// <summary>
        /// Previous millisecond reading for GetTrimedSpan. 10000 lies outside 0–999 and so marks
        /// that no reading has been taken yet.
        /// </summary>
        static int x = 10000;
        /// <summary>
        /// The first call stores its own curTime, giving a zero span, and every later call gets
        /// that same first time back.
        /// </summary>
        private static DateTime GetPreTime(DateTime curTime)
        {
            if (preTime == DateTime.MinValue)
            {
                preTime = curTime;
            }
            return LogInfo.preTime;
        }

        /// <summary>
        /// 记录log信息用
        /// </summary>
        /// <param name="info"></param>
        public static void Log(string info)
        {
            // The span here is measured from the first Log call in the process, not from the
            // previous call, because the baseline never advances.
            DateTime curTime = DateTime.Now;
            TimeSpan span = curTime - GetPreTime(curTime);
        }

        private static void LOG_TO_FILE2(string info)
        {
            Log(info);
        }

        /// <summary>
        /// LOG_TO_FILE, LOG_TO_FILE2, LOG_TO_EVENT and Log2 all pass the text unchanged to Log, so
        /// they behave the same whatever their names.
        /// </summary>
        public static void LOG_TO_FILE(string info)
        {
            Log(info);
        }

        private static string GetTrimedMillisecond(DateTime curTime)
        {
            // Pads to three digits by prefixing zeros and keeping the last three characters: 7
            // becomes "0007" and then "007"; 245 becomes "000245" and then "245".
            string tmp = "000" + curTime.Millisecond.ToString();
            tmp = tmp.Substring(tmp.Length - 3, 3);
            return tmp;
        }

        /// <summary>
        /// Gives the milliseconds since the previous call, using only the millisecond component.
        /// The first call primes x with the current reading and so returns "000".
        /// </summary>
        private static string GetTrimedSpan(DateTime curTime)
        {
            if (x == 10000)
            {
                x = Convert.ToInt32(GetTrimedMillisecond(curTime));
            }
            int y = Convert.ToInt32(GetTrimedMillisecond(curTime));
            string tmp = "";
            if (x <= y)
            {
                tmp = Convert.ToString(y - x);
            }
            else
            {
                // Wraps across a second boundary: previous 950 and now 20 give 1000 + 20 - 950 =
                // 70, shown as "070". Whole seconds are not counted, so a 1,300 ms gap reads as
                // 300.
                tmp = Convert.ToString(1000 + y - x);
            }
            // Stored so the next call measures from this reading.
            x = y;
            tmp = "000" + tmp;
            tmp = tmp.Substring(tmp.Length - 3, 3);
            return tmp;
        }

        private static void LOG_TO_EVENT(string info)
        {
            Log(info);
        }

        public static void Log2(string info)
        {
            Log(info);
        }

        /// <summary>
        /// Deletes the file when it exceeds size megabytes; size 5 allows up to 5 * 1024 * 1024 =
        /// 5,242,880 bytes. An empty path or a missing file does nothing. A null path throws inside
        /// the try, and that exception, like any other, is written to the console and not rethrown.
        /// </summary>
        private static void FileCheck(string path, int size)
        {
            try
            {
                if (path != string.Empty)
                {
                    FileInfo info = new FileInfo(path);
                    if (info.Exists)
                    {
                        if (info.Length > size * 1024 * 1024)
                        {
                            info.Delete();
                            info = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private static string GetU8InstallPath()
        {
            // Reads the key's default (unnamed) value under HKEY_LOCAL_MACHINE and returns it as
            // text.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
            return regKey.GetValue("").ToString();
        }
    }

    /// <summary>
    /// EX服务登陆相关信息
    /// </summary>
    [Serializable]
    public class LoginService
    {
        /// <summary>
        /// Call context given at construction; its token keys the user data lookup and it alone
        /// builds FuncAuth.
        /// </summary>
        private CalledContext _Context;
        /// <summary>
        /// This and the next two fields are caches filled on the first read of UserInfo, DataAuth
        /// and FuncAuth, then reused; nothing in the class resets them.
        /// </summary>
        private UserData _UserInfo;
        private ContentAuth _DataAuth;
        private ModuleAuth _FuncAuth;

        /// <summary>
        /// A null argument leaves _Context null, so a non-null context is needed before UserInfo,
        /// DataAuth, FuncAuth or ConnectionStringForNet are read, since each uses it directly or
        /// through UserInfo.
        /// </summary>
        public LoginService(CalledContext context)
        {
            if (context != null)
                _Context = context;
        }

        public CalledContext Context
        {
            get { return _Context; }
        }

        public UserData UserInfo
        {
            get
            {
                if (_UserInfo == null)
                {
                    LogInfo.Log2("SelsaRo.U8.EX.Common UserInfo Begin");
                    SelsaRo.U8.Framework.Login.BO.CreditIdentity ci = new SelsaRo.U8.Framework.Login.BO.CreditIdentity();
                    // Loaded once per instance from CreditIdentity.GetConfigFromMem with the
                    // context token, between two Log2 calls that mark its start and end.
                    _UserInfo = ci.GetConfigFromMem(_Context.token);
                    LogInfo.Log2("SelsaRo.U8.EX.Common UserInfo End");
                }
                return _UserInfo;
            }
        }

        public ContentAuth DataAuth
        {
            get
            {
                if (_DataAuth == null)
                {
                    // Reads UserInfo, so the first DataAuth read can also trigger the user data
                    // load; built from that data's connection string and user id.
                    _DataAuth = new ContentAuth(this.UserInfo.ConnString, this.UserInfo.UserId, false);
                }
                return _DataAuth;
            }
        }

        public ModuleAuth FuncAuth
        {
            get
            {
                if (_FuncAuth == null)
                    _FuncAuth = new ModuleAuth(_Context);
                return _FuncAuth;
            }
        }

        public string ConnectionStringForNet
        {
            get
            {
                // Rebuilt on every read from the cached user data; the result is not cached.
                string connstring = this.UserInfo.ConnString;
                string[] items = connstring.Split(';');
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Starts at 1 and stops before the last index, dropping the first and last items.
                // "A=1;B=2;C=3;" splits into A=1, B=2, C=3 and an empty string, giving "B=2;C=3;".
                // With fewer than three items the result is empty, and a string without a trailing
                // semicolon loses its last real item.
                for (int i = 1; i < items.Length - 1; i++)
                {
                    sb.Append(items[i]);
                    sb.Append(";");
                }

                return sb.ToString();
            }
        }

        public string DBUserId
        {
            get
            {
                return "sa";
            }
        }
    }
}
