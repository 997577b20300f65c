using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 报表授权
    /// </summary>
    public class HR_BD_RPT_Auth
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 权限分配者标志
        /// </summary>
        public EntityItem vSubID
        {
            get { return Items["vSubID"]; }
        }

        /// <summary>
        /// 权限相关人员标志
        /// </summary>
        public EntityItem vAuthID
        {
            get { return Items["vAuthID"]; }
        }

        /// <summary>
        /// 报表代码
        /// </summary>
        public EntityItem iRptCode
        {
            get { return Items["iRptCode"]; }
        }
    }
}
