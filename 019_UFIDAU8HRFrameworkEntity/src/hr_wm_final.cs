using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_wm_final ManagedClass
    /// </summary>
    public class hr_wm_final : EntityManaged
    {
        /// <summary>
        /// 工资帐套代码 for vbooncode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vbooncode
        {
            get
            {
                // The account code, year and month together name one pay period.
                return Items["vbooncode"];
            }
        }
        /// <summary>
        /// 工资帐套年份 for vyear
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vyear
        {
            get
            {
                return Items["vyear"];
            }
        }
        /// <summary>
        /// 工资帐套月份 for vmonth
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vmonth
        {
            get
            {
                // This is the month of the pay period.
                return Items["vmonth"];
            }
        }
        /// <summary>
        /// 结账标志 for bfinalflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bfinalflag
        {
            get
            {
                // This flag marks whether the period is closed.
                return Items["bfinalflag"];
            }
        }

    }
}
