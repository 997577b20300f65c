/*
 * Builds a data exchange Tool with every exchange handler listed below registered, all sharing the
 * same login data.
 */
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Holds the login passed at construction and hands it to each handler it creates.
    /// </summary>
    public class ExchangeToolFactory
    {
        private LoginData login;

        public ExchangeToolFactory(LoginData login)
        {
            this.login = login;
        }

        public Tool GetTool()
        {
            // A new Tool and new handlers are built on each call. By the comments beside them, ten
            // handlers are marked lower level and four upper level.
            Tool tool = new Tool();
            //下级：基础档案
            tool.Register(new ArchiveExchange(login, null));
            //下级：系统设置
            tool.Register(new BgSystemExchange(login, null));
            //下级：预算数据
            tool.Register(new BudgetDataDownExchange(login, null));
            //下级：部门
            tool.Register(new OrganExchange(login, null));
            //下级：指标公式
            tool.Register(new FormulaExchange(login, null));
            //下级：假设条件
            tool.Register(new HypothesisExchange(login, null));
            //下级：部门费用分配
            tool.Register(new FormOrganExchange(login, null));
            //下级：目标
            tool.Register(new GoalDataDownExchange(login, null));
            //下级：预算数据审核
            tool.Register(new BudgetDataAuditingExchange(login, null));
            //下级：预算调整单
            tool.Register(new BgRegulateDownExchange(login, null));
            //上级：预算数据
            tool.Register(new BudgetDataUpExchange(login, null));
            //上级：实际数据
            tool.Register(new FactDataUpExchange(login, null));
            //上级：预算调整单
            tool.Register(new BgRegulateUpExchange(login, null));
            //上级：目标
            tool.Register(new GoalDataUpExchange(login, null));
            return tool;
        }
    }
}
