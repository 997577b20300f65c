/*
 * Takes part in the data exchange framework through IDataExchange for adjustment bills. It takes
 * its display name from the Regulatebill.Title resource. The interface's Import and Export are
 * implemented explicitly, beside public string-based Import, Export and preview methods.
 */
namespace SELSARO.U8.Budget.Rules
{
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework.DataExchange;
    using SELSARO.U8.Budget.SystemFramework.Resources;

    /// <summary>
    ///调整单的数据交换
    /// </summary>
    public class RegulatebillExchange : RulesBase, IDataExchange
    {
        public RegulatebillExchange(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans) { }

        #region IDataExchange 成员

        public string GetName()
        {
            return BudgetResMgr.GetResString("Regulatebill.Title");
        }

        public string GetId()
        {
            return "";
        }

        public string ExportPreview(string conditon)
        {
            return "<Organs><Organ><OrganCode>001</OrganCode><OrganName>财务部</OrganName></Organ></Organs>";
        }

        public string ImportPreview(string conditon)
        {
            return "<Organs><Organ><OrganCode>001</OrganCode><OrganName>财务部</OrganName></Organ></Organs>";
        }

        public void Import(string inputxml)
        {
        }

        public string Export(string inputxml)
        {
            return "返回要下发的Regulatebill的xml";
        }
        /// <summary>
        /// Explicit implementation: callers that hold an IDataExchange reach this method and the
        /// Import below, while callers that hold the class type reach the string-based overloads.
        /// </summary>
        DataExchange IDataExchange.Export(DataExchange objDataExchange)
        {
            return null;
        }

        public Condition GetCondition()
        {
            return null;
        }

        void IDataExchange.Import(DataExchange objDataExchange)
        {
        }

        #endregion
    }
}
