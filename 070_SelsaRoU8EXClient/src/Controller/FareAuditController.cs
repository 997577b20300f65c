/*
 * Supplies the list framework with fare-specific objects in the same way as other list
 * controllers. Facade creation goes through the BF and QueryBF properties, and CreateBF and
 * CreateQueryBF just return those properties. The filter-string object is built from a login
 * service over the called context.
 */
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class FareAuditController : CommonVoucherListControllerBase
    {
        public FareAuditController()
        {
        }

        private FareBF _bf;
        private FareQueryBF _queryBF;
        /// <summary>
        /// Each read builds and binds a new facade and overwrites _bf, so two reads never return
        /// the same instance; the field only keeps the most recent one.
        /// </summary>
        public FareBF BF
        {
            get
            {
                _bf = new FareBF();
                LoginProductContext.SetContext(_bf);
                return _bf;
            }
        }
        /// <summary>
        /// Same as BF: every read returns a freshly created, context-bound query facade and
        /// replaces _queryBF.
        /// </summary>
        public FareQueryBF QueryBF
        {
            get
            {
                _queryBF = new FareQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }
        public override object CreateFS()
        {
            LoginService service = new LoginService(LoginProductContext.ProductContext.calledContext);
            FareFilterString fs = new FareFilterString(service);
            return fs;
        }

        public override object CreateBF()
        {
            return this.BF;
        }

        public override object CreateQueryBF()
        {
            return this.QueryBF;
        }

        public override string GetObjectID()
        {
            return "EX29";
        }
    }
}
