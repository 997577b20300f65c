/*
 * Declares the MP04002 planning-bucket header class as a subclass of UIP_PlanProject. It adds no
 * fields, properties or overrides, so all of its behavior comes from that base class.
 */
using System.Resources;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 供需查询—计划时区部分—总计—表头，未冻结计划(MP04002)
    /// </summary>
    public class MP04002_PlanProject : SelsaRo.U8.MPS.UIP.ProjectQuery.UIP_PlanProject
    {
        /// <summary>
        /// Empty constructor; any setup happens in the base class constructor.
        /// </summary>
        public MP04002_PlanProject()
        {
        }
    }
}
