/*
 * Price archive voucher list controller: it supplies a PriceArchiveBF for voucher work and a
 * PriceArchiveQueryBF for queries, each with the login context set, and reports no audit or close
 * arguments.
 */
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Reference;

using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.ReportServer;
using U8Login;
using log4net;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class PriceArchiveListController : CommonVoucherListControllerBase
    {
        #region 必须要实现的方法

        /// <summary>
        /// 获取单据的审核参数。
        /// </summary>
        protected override AuditArgs[] GetAuditArgs()
        {
            // Null rather than an empty array, so the base class receives no audit arguments for
            // this list.
            return null;
        }

        /// <summary>
        /// 获取单据的关闭参数。
        /// </summary>
        protected override CloseArgs[] GetCloseArgs()
        {
            return null;
        }

        public override object CreateBF()
        {
            PriceArchiveBF bf = new PriceArchiveBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }


        public override object CreateQueryBF()
        {
            // The query side uses a different facade type from CreateBF, unlike the execution
            // controller.
            PriceArchiveQueryBF bf = new PriceArchiveQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override string GetObjectID()
        {
            return "EX20";
        }
        #endregion
    }
}
