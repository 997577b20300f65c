/*
 * Describes one kind of data transfer: it has the id "BGData", a display name, and a factory for
 * the condition object the transfer uses.
 */
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    public class ArchiveSource : IDataExchange
    {
        /// <summary> 
        /// 返回传递的唯一标志ID
        /// </summary>
        /// <returns>ID</returns>
        public string GetId()
        {
            // Tool.Register stores the object under this id, so it must differ from the id of
            // every other registered exchange.
            return "BGData";
        }

        /// <summary>
        /// 返回传递的名称（用于用户界面显示） 
        /// </summary>
        /// <returns>传递对象名称</returns>
        public string GetName()
        {
            return "预算数据";
        }

        /// <summary>
        /// 获取传递条件对象的实例
        /// </summary>
        /// <returns>传递条件实例对象</returns>
        public Condition GetCondition()
        {
            // Each call returns a new TestBGDataCondition, so every caller edits its own copy. The
            // XML that copy produces includes the TestValue element.
            TestBGDataCondition objCondition = new TestBGDataCondition();
            return objCondition;
        }

        /// <summary>
        /// 输出本次传递的内容
        /// </summary>
        /// <param name="objDataExchange">数据传递对象</param>
        /// <returns>数据传递对象</returns>
        public DataExchange Export(DataExchange objDataExchange)
        {
            return null;
        }

        /// <summary>
        /// 输入本次传递的内容
        /// </summary>
        /// <param name="objDataExchange">数据传递对象</param>
        public void Import(DataExchange objDataExchange)
        {
        }
    }
}
