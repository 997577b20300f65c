/*
 * Describes one leave-type statistics setting as read-only accessors. Each returns the EntityItem
 * kept under a key matching the property name in the inherited Items collection. The class only
 * names the settings: the sum and count switches, their field expressions, formula use and code,
 * and whether workdays and rest days are included. It applies none of them.
 */
using System;
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
    public class hr_tm_VacType : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
        /// <summary>
        /// 编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cCode
        {
            get { return this.Items["cCode"]; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vName
        {
            get { return this.Items["vName"]; }
        }
        /// <summary>
        /// 求和或计数
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSumTime
        {
            get { return this.Items["bSumTime"]; }
        }
        /// <summary>
        /// 次数统计
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bCountTime
        {
            // bSumTime and bCountTime are separate flags. Nothing in this class makes them
            // exclusive or checks that vSumField or vCountField is filled.
            get { return this.Items["bCountTime"]; }
        }
        /// <summary>
        /// 求和表达式
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSumField
        {
            get { return this.Items["vSumField"]; }
        }
        /// <summary>
        /// 统计字段
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vCountField
        {
            get { return this.Items["vCountField"]; }
        }
        /// <summary>
        /// 启用统计公式
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bFormulaUsed
        {
            get { return this.Items["bFormulaUsed"]; }
        }
        /// <summary>
        /// 统计公式编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cFormulaID
        {
            // cFormulaID is read whether or not bFormulaUsed is set, and the class does not tie
            // the two together.
            get { return this.Items["cFormulaID"]; }
        }
        /// <summary>
        /// 统计值包含工作日
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bIncludeDuty
        {
            get { return this.Items["bIncludeDuty"]; }
        }
        /// <summary>
        /// 统计值包含休息日
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bIncludeRest
        {
            get { return this.Items["bIncludeRest"]; }
        }


        /// <summary>
        /// The empty constructor defers to the implicit base call.
        /// </summary>
        public hr_tm_VacType()
        {
		}
    }
}
