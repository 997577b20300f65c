/*
 * Adds the CalcNode under check to the shared permission-check arguments; ClacNodeRule takes such
 * a node and walks up its ParentNode chain.
 */
using SELSARO.U8.Budget.Rules.Calc;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制报表节点权限方法参数
    /// </summary>
    public class CalcNodeDataAuthArgs : DataAuthMethodEventArgs
    {
        private CalcNode calcnode;

        /// <summary>
        /// 当前节点
        /// </summary>
        public CalcNode calcNode
        {
            get { return calcnode; }
            set { calcnode = value; }
        }
    }
}
