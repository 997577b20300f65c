/*
 * Query-form rules built on FormCommonRules: the SaveOtherData and DeleteOrtherData hooks save and
 * delete the query-form content through a QueryformAccess that is created once and reused. Data
 * requests for a query form are passed to a MakingServiceRules that has no transaction.
 */
namespace SELSARO.U8.Budget.Rules
{
    using System;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.SystemFramework.Utility;
    using SELSARO.U8.Budget.BO.MakingData;

    public class QueryformRules : FormCommonRules
    {
        private QueryformAccess mAccess;

        /// <summary>
        /// The transaction is optional; without one, the access object gets null.
        /// </summary>
        public QueryformRules(LoginData objLogin, TransactionWrapper objTrans = null)
            : base(objLogin, objTrans) { }

        private QueryformAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new QueryformAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        public string ConvertSql(QueryformCollection obj)
        {
            return "";
        }

        public CustomQueryFormContent GetQueryform(string formcode)
        {
            return GetAccess().GetQueryform(formcode);
        }


        public bool Contains(string formcode)
        {
            return GetAccess().Contains(formcode);
        }

        protected override void SaveOtherData(FormContent formContent)
        {
            // formContent must be a CustomQueryFormContent; any other type raises
            // InvalidCastException here.
            CustomQueryFormContent content = (CustomQueryFormContent)formContent;
            GetAccess().Update(content);
        }

        protected override void DeleteOrtherData(string formCode)
        {
            GetAccess().Delete(formCode);
        }

        public string GetQueryFormData(string formcode)
        {
            using (MakingServiceRules makingRules = new MakingServiceRules(base.GetLoginData(), null))
            {
                CustomQueryFormContent queryForm = GetQueryform(formcode);

                //如果使用审批员管理规则的话就不用进行预算编制环节的控制
                makingRules.AuthControlType = AuthControlType;
                // AuthControlType must be copied before this call so that the making rules use the
                // same control mode.
                BudgetDataCell celldata = makingRules.GetQueryFormData(queryForm);
                int i = 0;
            }
            return "";
        }
        public string GetQueryFormDataByQueryForm(CustomQueryFormContent queryform)
        {
            using (MakingServiceRules makingRules = new MakingServiceRules(base.GetLoginData(), null))
            {
                BudgetDataCell celldata = makingRules.GetQueryFormData(queryform);
            }
            return "";
        }

    }

}
