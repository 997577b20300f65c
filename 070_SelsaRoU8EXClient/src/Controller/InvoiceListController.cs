/*
 * Supplies the invoice list controller base with its working objects. Each call to CreateBF or
 * CreateQueryBF builds a new facade and binds it to the current login product context before
 * returning it. CreateFS builds an invoice filter from a login service made from that context's
 * calledContext.
 */
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using System.Data.SqlTypes;
using SelsaRo.U8.Framework.Login;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class InvoiceListController : CommonVoucherListControllerBase 
    {
        private InvoiceBF _invoiceBF;
        private InvoiceQueryBF _queryBF;

        public InvoiceListController()
            : base()
        { }

        public InvoiceBF BF 
        {
            get 
            {
                // Every read creates a new instance and overwrites the field, so the field only
                // holds the most recent facade.
                _invoiceBF = new InvoiceBF();
                LoginProductContext.SetContext(_invoiceBF);
                return _invoiceBF;
            }
        }
        public InvoiceQueryBF QueryBF 
        {
            get 
            {
                _queryBF = new InvoiceQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }

        /// <summary>
        /// Same literal as GetObjectID; change both together or they will disagree.
        /// </summary>
        public string ObjectID
        { get { return "EX26"; } }

        public override object CreateBF()
        {
            return BF;
        }

        public override object CreateQueryBF()
        {
            return QueryBF;
        }

        public override string GetObjectID()
        {
            return "EX26";
        }

        public override object CreateFS()
        {
            // Needs LoginProductContext.ProductContext to be set before this runs.
            LoginService login = new LoginService(LoginProductContext.ProductContext.calledContext);
            InvoiceFilterString fs = new InvoiceFilterString(login);
            return fs;
        }
    }
}
