using SelsaRo.U8.MPS.UIP.SchPegging;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 计划申办人查询业务视图模型
    /// </summary>
    public class MP04008: UIP_SchedulePegging
    {
        /// <summary>
        /// 无参数构造方法
        /// </summary>
        public MP04008() : base() { }

        /// <summary>
        /// 带模块名参数构造方法
        /// </summary>
        /// <param name="ModuleName">模块名(MPS)</param>
        public MP04008(string ModuleName)
            : base(ModuleName)
        {

        }
    }
}
