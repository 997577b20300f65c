/*
 * Entry point, marked for COM interop, for EAI import and export of export-trade archives and
 * vouchers. A static constructor hooks AppDomain.AssemblyResolve so that dependent assemblies are
 * loaded from the product's install folders, whose root is read from the registry. Each interface
 * method lowercases a type string and dispatches to one archive or voucher class. Recordset
 * imports return a result string and exports return an ADODB recordset. Unknown types fall back to
 * trade mode for single-recordset calls and to the mark archive for header/body calls.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Ex.EAI.BusinessLib
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients see the class only through IclsEXEAIOutIn; the
    /// Guid fixes its COM class id.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8A29BF28-4603-45ed-A743-69D5195D5BC5")]
    /// <summary>
    /// 出口贸易EAI集成API
    /// </summary>
    public class clsExEaiOutIn : IclsEXEAIOutIn
    {
        /// <summary>
        /// 设置动态链接库的寻找路径
        /// </summary>
        static clsExEaiOutIn()
        {
            // Runs once before the type is first used, so the resolver is in place before any
            // dispatch method needs an assembly that cannot be found by default.
            Common.EaiLog.Log("clsExEaiOutIn  " );
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

        }

        /// <summary>
        /// An already loaded assembly with exactly the requested full name is returned first, so
        /// the same assembly is not loaded again from disk.
        /// </summary>
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            SelsaRo.U8.Ex.EAI.BusinessLib.Common.EaiLog.Log("CurrentDomain_AssemblyResolve  " + args.Name);
            foreach (System.Reflection.Assembly used in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (args.Name.Equals(used.FullName))
                    return used;

            }
            // GetInstallPath throws ApplicationException when the key or value is missing, and
            // that exception leaves the resolve handler.
            string ApplicationPath = GetInstallPath();
            // The file name is the simple name before the first comma, e.g.
            // "SelsaRo.U8.Report.Menu, Version=..., Culture=neutral" becomes
            // "SelsaRo.U8.Report.Menu.dll".
            string filename = args.Name.Split(',')[0] + ".dll";
            // Names are matched case-insensitively by substring. For example,
            // "SelsaRo.U8.Report.Menu, Version=..." matches selsaro.u8.report.menu and resolves
            // under the install root's ckgl folder. A name matching none of these fragments, such
            // as "Foo, Version=...", resolves to Foo.dll under the framework folder.
            if (args.Name.ToLower().Contains("selsaro.u8.ex.")
             || args.Name.ToLower().Contains("selsaro.u8.customvoucher.voucherserver")
        || args.Name.ToLower().Contains("selsaro.u8.customvoucher.controlgenerator")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.customdatatype")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.entityinfo")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.msgaopframework")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.rule.billcodeservice")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.ruleinterface")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.validator")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.vouchermanagement")
    || args.Name.ToLower().Contains("selsaro.u8.customvoucher.voucherserver")
    || args.Name.ToLower().Contains("selsaro.u8.framework.datamodel")

    || args.Name.ToLower().Contains("selsaro.u8.report.basedefinition")
    || args.Name.ToLower().Contains("selsaro.u8.report.commonserver")
    || args.Name.ToLower().Contains("selsaro.u8.report.designer")
    || args.Name.ToLower().Contains("selsaro.u8.report.exhibition")
    || args.Name.ToLower().Contains("selsaro.u8.report.menu")
    || args.Name.ToLower().Contains("selsaro.u8.report.scriptserver")
    || args.Name.ToLower().Contains("selsaro.u8.report.windowframework"))
            {
                ApplicationPath = ApplicationPath + "\\ckgl\\" + filename;
            }
            else
            {
                ApplicationPath = ApplicationPath + "\\framework\\" + filename;
            }
            SelsaRo.U8.Ex.EAI.BusinessLib.Common.EaiLog.Log("CurrentDomain_AssemblyResolve  asmFilePath" + ApplicationPath);
            // LoadFrom throws if the file is not at the built path; no other folder is tried.
            return System.Reflection.Assembly.LoadFrom(ApplicationPath);
        }
        private static string GetInstallPath()
        {
            // Reads the default value of this install-path key under HKEY_LOCAL_MACHINE.
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\selsaro\wf\v8.700\install\CurrentInstPath");

            if (regKey == null)
            {
                throw new ApplicationException("U8 do not install.");
            }
            object regValue = regKey.GetValue("");
            if (regValue == null)
            {
                throw new ApplicationException("U8 do not install.");
            }
            return regValue.ToString();
        }
        #region IclsEXEAIOutIn 成员
        /// <summary>
        /// Hands the task id to ProductLogin.SetLogin and returns its result unchanged.
        /// </summary>
        public bool EaiLogin(string taskid)
        {
            return ProductLogin.SetLogin(taskid);
        }
        public string EaiRecordSetIn(ADODB.Recordset obj, string type)
        { 
            string result = string.Empty;
            // Type names are matched case-insensitively, and a null type throws
            // NullReferenceException. Any unmatched name, including a misspelt one, is imported as
            // a trade mode.
            switch (type.ToLower())
            {
                case "ex_archive_incoterms":
                    result = new Archives.EaiArcIncoterms(obj).AddEaiIncoterm();
                    break;
                case "ex_archive_trademode":
                    result = new Archives.EaiArcTradeMode(obj).AddEaiTradeMode();
                    break;
                case "ex_archive_nation":
                    result = new Archives.EaiArcNation(obj).AddEaiNation();
                    break;
                case "ex_archive_port":
                    result = new Archives.EaiArcPort(obj).AddEaiPort();
                    break;
                default:
                    result = new Archives.EaiArcTradeMode(obj).AddEaiTradeMode();
                    break;
            }
            return result;
        }
        public string EaiRecordsIn(ADODB.Recordset header, ADODB.Recordset body, string type)
        {
            string result = string.Empty;
            // Header/body types cover the mark archive and the voucher classes; an unmatched name
            // is imported as a mark.
            switch (type.ToLower())
            {
                case "ex_archive_mark":
                    result = new Archives.EaiArcMark(header, body).AddEaiMark();
                    break;
                case "ex_pricearchive":
                    result = new Vouchers.EaiPriceArchive(header, body).AddEaiPriceArchive();
                    break;
                case "ex_quotation":
                    result = new Vouchers.EaiQuotation(header, body).AddEaiQuotation();
                    break;
                case "ex_order":
                    result = new Vouchers.EaiOrder(header, body).AddEaiOrder();
                    break;
                case "ex_credit":
                    result = new Vouchers.EaiCredit(header, body).AddEaiCredit();
                    break;
                case "ex_fare":
                    result = new Vouchers.EaiFare(header, body).AddEaiFare();
                    break;
                default:
                    result = new Archives.EaiArcMark(header, body).AddEaiMark();
                    break;
            }
            return result;
        }

        public ADODB.Recordset EaiCommonSetOut(string xmlCondition, string type)
        {
            ADODB.Recordset result=null;
            // xmlCondition is passed unchanged as the filter; an unmatched type exports trade
            // modes.
            switch (type.ToLower())
            {
                case "ex_archive_incoterms":
                    result = new Archives.EaiArcIncoterms().GetIncotermsList(xmlCondition);
                    break;
                case "ex_archive_trademode":
                    result = new Archives.EaiArcTradeMode().GetTradeModeList(xmlCondition);
                    break;
                case "ex_archive_nation":
                    result = new Archives.EaiArcNation().GetNationList(xmlCondition);
                    break;
                case "ex_archive_port":
                    result = new Archives.EaiArcPort().GetPortList(xmlCondition);
                    break;
                default:
                    result = new Archives.EaiArcTradeMode().GetTradeModeList(xmlCondition);
                    break;
            }
            return result;
        }
        public ADODB.Recordset EaiHeaderSetOut(string xmlCondition, string type)
        {
            ADODB.Recordset result=null;
            // Header export by filter for the same types as EaiRecordsIn; an unmatched type
            // exports mark headers.
            switch (type.ToLower())
            {
                case "ex_archive_mark":
                    result = new Archives.EaiArcMark().GetMarkHeaderList(xmlCondition);
                    break;
                case "ex_pricearchive":
                    result = new Vouchers.EaiPriceArchive().GetPriceArchiveHeaderList(xmlCondition);
                    break;
                case "ex_quotation":
                    result = new Vouchers.EaiQuotation().GetHeaderList(xmlCondition);
                    break;
                case "ex_order":
                    result = new Vouchers.EaiOrder().GetHeaderList(xmlCondition);
                    break;
                case "ex_credit":
                    result = new Vouchers.EaiCredit().GetHeaderList(xmlCondition);
                    break;
                case "ex_fare":
                    result = new Vouchers.EaiFare().GetHeaderList(xmlCondition);
                    break;
                default:
                    result = new Archives.EaiArcMark().GetMarkHeaderList(xmlCondition);
                    break;
            }
            return result;
        }
        public ADODB.Recordset EaiBodySetOut(int id, string type)
        {
            ADODB.Recordset result=null;
            // id selects the document whose detail rows are exported; an unmatched type exports
            // mark details.
            switch (type.ToLower())
            {
                case "ex_archive_mark":
                    result = new Archives.EaiArcMark().GetMarkDetailList(id);
                    break;
                case "ex_pricearchive":
                    result = new Vouchers.EaiPriceArchive().GetPriceArchiveDetailList(id);
                    break;
                case "ex_quotation":
                    result = new Vouchers.EaiQuotation().GetDetailList(id);
                    break;
                case "ex_order":
                    result = new Vouchers.EaiOrder().GetDetailList(id);
                    break;
                case "ex_credit":
                    result = new Vouchers.EaiCredit().GetDetailList(id);
                    break;
                case "ex_fare":
                    result = new Vouchers.EaiFare().GetDetailList(id);
                    break;
                default:
                    result = new Archives.EaiArcMark().GetMarkDetailList(id);
                    break;
            }
            return result;
        }
        #endregion
    }
}
