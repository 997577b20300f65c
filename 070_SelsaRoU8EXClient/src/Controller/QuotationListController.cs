/*
 * Supplies the generic voucher list base with the quotation-specific pieces it needs: a business
 * facade, a query facade, a filter-string builder and the object ID. Each facade is freshly
 * constructed and bound to the current login product context before it is handed out. CreateBF and
 * CreateQueryBF go through the BF and QueryBF properties, so they get the same fresh,
 * context-bound behaviour.
 */
using System.Collections.Generic;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;

using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.Ex.QueryDefinition;

using AppSvrDAC = SelsaRo.U8.AppSvr.DAC;


namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Quotation List UI Controller
    /// </summary>
    public class QuotationListController : CommonVoucherListControllerBase
    {
        //定义业务层对象
        private QuotationBF _bf;

        /// <summary>
        /// Holds only the instance built by the latest QueryBF read; each read overwrites it, so no
        /// instance is reused between calls.
        /// </summary>
        private QuotationQueryBF _queryBF;

        /// <summary>
        ///QuotationListController Biz object
        /// </summary>
        public QuotationBF BF
        {
            get
            {
                // Every read constructs a new facade and replaces the field, so two reads return
                // two different objects, each with the login product context set.
                _bf = new QuotationBF();
                LoginProductContext.SetContext(_bf);
                return _bf;
            }
        }

        /// <summary>
        /// Quotation Query Biz object
        /// </summary>
        public QuotationQueryBF QueryBF
        {
            get
            {
                _queryBF = new QuotationQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }

        #region CreateBF
        /// <summary>
        /// 创建对应的BF
        /// </summary>
        public override object CreateBF()
        {
            return BF;
        }

        /// <summary>
        /// 创建对应的QueryBF
        /// </summary>
        public override object CreateQueryBF()
        {
            return QueryBF;
        }

        /// <summary>
        /// 创建对应的FS
        /// </summary>
        public override object CreateFS()
        {
            // The filter-string builder is fed a LoginService built from the product context's
            // called context, not from either facade.
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            QuotationFilterString FS = new QuotationFilterString(loginService);
            return FS;
        }

        #endregion

        /// <summary>
        /// 获取当前应用的ObjectID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // This is the same ID that ReferFormController.CreateTemplateQueryBF maps to
            // QuotationQueryBF.
            return "EX22";
        }
    }
}
