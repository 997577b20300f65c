/*
 * Supplies the voucher-list framework with credit-specific objects: a business facade and a query
 * facade, each bound to the current login product context before being returned, a filter-string
 * object built on a login service, and a fixed object ID string.
 */
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class CreditListController : ComplexVoucherListControllerBase
    {
        public CreditListController()
        {
        }

        public override object CreateBF()
        {
            CreditBF bf = new CreditBF();
            // Binding happens on every call, so each facade returned carries the login context
            // current when it was created.
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override object CreateQueryBF()
        {
            CreditQueryBF queryBF = new CreditQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }

        public override string GetObjectID()
        {
            return "EX28";
        }

        public override object CreateFS()
        {
            LoginService service = new LoginService(LoginProductContext.ProductContext.calledContext);
            CreditFilterString fs = new CreditFilterString(service);
            return fs;
        }
    }

    public class DemoControl
    {
    }
}
