using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 报表逻辑检查条件定义
    /// </summary>
    public class HR_BD_RPT_CHECKCOND
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 报表代码
        /// </summary>
        public EntityItem iRptCode
        {
            get { return Items["iRptCode"]; }
        }

        /// <summary>
        /// 条件序号
        /// </summary>
        public EntityItem iCondItem
        {
            get { return Items["iCondItem"]; }
        }

        /// <summary>
        /// 条件表达式
        /// </summary>
        public EntityItem vCompOper
        {
            get { return Items["vCompOper"]; }
        }

        /// <summary>
        /// 条件类型
        /// </summary>
        public EntityItem iCondType
        {
            get { return Items["iCondType"]; }
        }

        /// <summary>
        /// 左表达式
        /// </summary>
        public EntityItem vLExp
        {
            get { return Items["vLExp"]; }
        }

        /// <summary>
        /// 右表达式
        /// </summary>
        public EntityItem vRExp
        {
            get { return Items["vRExp"]; }
        }

        /// <summary>
        /// 检查不满足提示信息
        /// </summary>
        public EntityItem vNotIn
        {
            get { return Items["vNotIn"]; }
        }
    }
}
