/*
 * Permission-check arguments for passing down control indicators: an item code, one
 * CtrlInfoPassData record and a CtrlInfoPassDataCollection, each kept as a plain stored reference.
 * ControlInfoPassDataAuth takes the same record and item code as its inputs.
 */
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制指标下达权限方法参数
    /// </summary>
    public class ControlInfoPassAuthDataEventArg :DataAuthMethodEventArgs
    {
        private string itemcode;
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ItemCode
        {
            get { return itemcode; }
            set { itemcode = value; }
        }

        private CtrlInfoPassData ctrlinfopass;
        /// <summary>
        /// 控制指标下达数据
        /// </summary>
        public CtrlInfoPassData CtrlInfoPass
        {
            get { return ctrlinfopass; }
            set { ctrlinfopass = value; }
        }

        private CtrlInfoPassDataCollection collection;

        public CtrlInfoPassDataCollection CtrlInfoPassCollection
        {
            get { return collection; }
            set { collection = value; }
        }

    }
}
