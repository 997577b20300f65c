/*
 * Credit audit list controller that hands the base class freshly created CreditBF and
 * CreditQueryBF facades, each given the login context, plus a CreditFilterString for queries; it
 * reports the same object ID as the credit change list.
 */
using SelsaRo.U8.EX.Server.BusinessFacade;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class CreditAuditController : ComplexVoucherListControllerBase
    {
        public SelsaRo.U8.EX.Server.BusinessFacade.CreditBF BF
        {
            get
            {
                // Every read of BF builds and context-stamps a new facade; _bf just keeps the
                // latest, and CreateBF returns this property.
                _bf = new SelsaRo.U8.EX.Server.BusinessFacade.CreditBF();
                LoginProductContext.SetContext(_bf);
                return _bf;
            }
        }

        public SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF QueryBF
        {
            get
            {
                // Likewise, each read creates a new query facade, which is what CreateQueryBF
                // returns.
                _queryBF = new SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }
        /// <summary>
        /// 生成查询过滤器
        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            SelsaRo.U8.EX.Common.LoginService LoginT = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            SelsaRo.U8.EX.Framework.Rule.CreditFilterString FilterBuilder = new SelsaRo.U8.EX.Framework.Rule.CreditFilterString(LoginT);
            return FilterBuilder;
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
            return "EX28";
        }

        private SelsaRo.U8.EX.Server.BusinessFacade.CreditBF _bf;

        private SelsaRo.U8.EX.Server.BusinessFacade.CreditQueryBF _queryBF;
    }
}
