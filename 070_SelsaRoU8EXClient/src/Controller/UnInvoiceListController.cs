/*
 * Supplies a voucher list controller with its business facade objects, header object ID and
 * filter-string object by overriding base-class factory methods. Each facade getter builds a fresh
 * facade and passes it to LoginProductContext.SetContext before returning it, and CreateBF and
 * CreateQueryBF simply call those getters.
 */
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 未开票发票列表控制
    /// </summary>
    public class UnInvoiceListController : CommonVoucherListControllerBase
    {
        /// <summary>
        /// Holds only the most recent facade built by BF, overwritten on every read.
        /// </summary>
        SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceBF _unInvoiceBF;
        SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceQueryBF _queryBF = null;

        public UnInvoiceListController()
        { }

        /// <summary>
        /// 未开票单业务对象
        /// </summary>
        public SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceBF BF
        {
            get
            {
                // A new facade is created on every read, so two reads of BF return different
                // objects.
                _unInvoiceBF = new SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceBF();
                // The context is applied before returning, so each facade handed out has gone
                // through SetContext.
                LoginProductContext.SetContext(_unInvoiceBF);
                return _unInvoiceBF;
            }
        }

        /// <summary>
        /// 未开票单查询业务对象
        /// </summary>
        public SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceQueryBF QueryBF
        {
            get
            {
                // Like BF, this builds and sets up a new query facade on every read.
                _queryBF = new SelsaRo.U8.EX.Server.BusinessFacade.UnInvoiceQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }

        /// <summary>
        /// 取得表头数据对象ID
        /// </summary>
        public string ObjectID
        {
            // Same literal as GetObjectID returns; change both together.
            get { return "EX27"; }
        }

        /// <summary>
        /// 创建业务对象
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            return BF;
        }

        /// <summary>
        /// 创建查询业务对象
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            return QueryBF;
        }

        /// <summary>
        /// 表头对象ID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            return "EX27";
        }

        /// <summary>
        /// 创建过虑串
        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            // The login service is built from the calledContext of the current product context.
            SelsaRo.U8.EX.Common.LoginService o = new SelsaRo.U8.EX.Common.LoginService(
                        LoginProductContext.ProductContext.calledContext);
            
            return new SelsaRo.U8.EX.Framework.Rule.UnInvoiceFilterString(o);
        }
    }
}
