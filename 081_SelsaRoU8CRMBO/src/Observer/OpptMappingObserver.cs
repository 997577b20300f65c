/*
 * Declares an observer class with no state and only a constructor.
 */
namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 机会过程消息观察者
    /// </summary>
    public class OpptMappingObserver
    {
        public OpptMappingObserver()
        {            
        }
    }
}
