/*
 * Business wrapper for sample-assignment records. Insert and Update each open a SampleAssignAccess
 * on the connection string given to the RuleBase constructor, pass the SampleAssignData through,
 * and dispose the access object afterwards.
 */
using System;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
    /// <summary>
    /// 样表下发业务类
    /// </summary>
    public class SampleAssign : RuleBase
    {
        public SampleAssign(string AccConnStr) : base(AccConnStr) { }
        /// <summary>
        /// 下发插入
        /// </summary>
        /// <param name="saData">下发数据</param>
        /// <returns>true：插入正常</returns>
        public bool Insert(SampleAssignData saData)
        {
            ApplicationAssert.CheckCondition(saData != null, "样表下发数据不允许为空", ApplicationAssert.LineNumber);
            // Insert accepts exactly one SampleOperate row; zero or several rows fail this
            // assertion.
            ApplicationAssert.CheckCondition(saData.Tables["SampleOperate"].Rows.Count == 1, "只能插入一条样表下发数据", ApplicationAssert.LineNumber);
            bool reValue = false;
            using(SampleAssignAccess Sd=new SampleAssignAccess(this.GetAccConnStr()))
            {
                reValue = Sd.InsertSampleAssign(saData);
            }
            return reValue;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="saData">样表下发数据</param>
        /// <returns>null 失败 ，成功返回时间戳</returns>
        public String Update(SampleAssignData saData)
        {
            string str="";
            using (SampleAssignAccess Sd = new SampleAssignAccess(this.GetAccConnStr()))
            {
                // No validation is done here; the string from UpdateSampleAssign is returned
                // unchanged.
                str = Sd.UpdateSampleAssign(saData);
            }
            return str;
        }

    }
}
