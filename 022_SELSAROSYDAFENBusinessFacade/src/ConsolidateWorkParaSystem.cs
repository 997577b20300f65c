/*
 * Supplies work parameters for a consolidating unit. Building them is handed to
 * EliminationArithmatic, while reading, inserting and change checks each open a
 * ConsolidateWorkParaAccess in a using block for that single call. Both Build overloads construct
 * a new EliminationArithmatic with the account-set connection string and return its result
 * unchanged.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
    #region using
    using System.Data.SqlClient;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Enum;
    using SELSARO.SYDAFEN.DataAccess;
    using SELSARO.SYDAFEN.BusinessRules;
    using SELSARO.SYDAFEN.GenerateEliminationItem;
    using SELSARO.SYDAFEN.Common.Util;
    #endregion

    /// <summary>
    /// ConsolidateWorkParaSystem 的摘要说明。
    /// </summary>
    public class ConsolidateWorkParaSystem : SystemBase
    {
        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="AccConnStr">账套数据库连结</param>
        public ConsolidateWorkParaSystem(string AccConnStr)
            : base(AccConnStr)
        {
            
        }

        /// <summary>
        /// 为指定的集团汇总单位构造工作参数
        /// </summary>
        /// <param name="userCode">用户所属的单位编码</param>
        /// <param name="showErr">为真，如果在构造工作函数时不能自动确定实施例类型，系统会提示用户手工选择</param>
        /// <returns>构造好的ConsolidateWorkParaData</returns>
        public ConsolidateWorkParaData BuildConsolidateWorkParaByUserCode(string userCode, bool showErr)
        {
            // The showErr flag is forwarded as given; this class does no prompting of its own and
            // does not dispose the EliminationArithmatic object.
            EliminationArithmatic workFunc = new EliminationArithmatic(this.GetAccConnStr());

            return workFunc.BuildConsolidateWorkParaByUserCode(userCode, showErr);
        }

        /// <summary>
        /// 得到指定的集团汇总工机构的工作参数
        /// </summary>
        /// <param name="userCode">用所属的单位编码</param>
        /// <returns>指定的集团汇总工机构的工作参数</returns>
        public ConsolidateWorkParaData GetConsolidateWorkParaByUserCode(string userCode)
        {
            // Only reads stored parameters and does not build them; the access object is disposed
            // once the result is returned.
            using (ConsolidateWorkParaAccess workParaAccess = new ConsolidateWorkParaAccess(GetAccConnStr()))
            {
                return workParaAccess.GetConsolidateWorkParaByUsercCode(userCode);
            }
        }

        /// <summary>
        /// 为指定的集团汇总单位构造工作参数
        /// </summary>
        /// <param name="intInstanceID">实例编码</param>
        /// <param name="intSampleId">样表编码</param>
        /// <param name="intFirmSortID">机构层次ID</param>
        /// <param name="strPeriod">期间</param>
        /// <param name="strFatherFirmCode">父机构编码</param>
        /// <returns>构造好的ConsolidateWorkParaData</returns>
        public ConsolidateWorkParaData BuildConsolidateWorkParaByUserCode(int intInstanceID, int intSampleId, int intFirmSortID, string strPeriod, string strFatherFirmCode)
        {
            EliminationArithmatic workFunc = new EliminationArithmatic(this.GetAccConnStr());

            // This overload takes the instance, sample, sort, period and parent firm code
            // explicitly and always passes false as the final argument, so callers cannot set that
            // flag through it.
            return workFunc.BuildConsolidateWorkParaByUserCode(intInstanceID, intSampleId, intFirmSortID, strPeriod, strFatherFirmCode, false);
        }

        /// <summary>
        /// 插入工作参数
        /// </summary>
        /// <param name="workData">ConsolidateWorkParaData</param>
        /// <returns>true，false</returns>
        public bool CreateConsolidateWorkPara(ConsolidateWorkParaData workData)
        {
            // The insert result from the access layer is returned as-is; workData is not checked
            // here, not even for null.
            using (ConsolidateWorkParaAccess workParaAccess = new ConsolidateWorkParaAccess(GetAccConnStr()))
            {
                return workParaAccess.InsertWorkPara(workData);
            }
        }

        /// <summary>
        /// 判断指定的实例是否增加、修改或删除了机构
        /// </summary>
        /// <param name="operfirmCode">操作单位编码</param>
        /// <param name="userCode">用户编码</param>
        /// <returns>如果增加或删除了机构返回WorkParaStatus.InstanceDeleted，如果修改了机构返回WorkParaStatus.InstanceModified，否则返回WorkParaStatus.None</returns>
        public InstanceEnum.WorkParaStatus IsChangeWorkPara(string operfirmCode, string userCode)
        {
            // The returned WorkParaStatus comes directly from the access layer for the given
            // operating firm code and user code.
            using (ConsolidateWorkParaAccess workParaAccess = new ConsolidateWorkParaAccess(GetAccConnStr()))
            {
                return workParaAccess.IsChangeWorkPara(operfirmCode, userCode);
            }
        }

    }//End of ConsolidateWorkParaSystem

}
