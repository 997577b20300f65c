using System.Collections;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 执行计划项目参数校验接口
    /// </summary>
    interface IEntryProjectParasCheck
    {
        /// <summary>
        /// This checks the plan project parameters passed in the table.
        /// </summary>
        bool CheckPlanProjectParas(Hashtable Paras);
    }

    interface IEntrySchPartQueryCheck
    {
        bool CheckSchPartQueryParas(Hashtable Paras);
    }

    /// <summary>The checks of a query screen's entry parameters, both of them.</summary>
    interface IEntryParasCheck : IEntryProjectParasCheck, IEntrySchPartQueryCheck
    {
    }
}
