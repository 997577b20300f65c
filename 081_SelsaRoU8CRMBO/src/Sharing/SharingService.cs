/*
 * Holds no state or members; only a parameterless constructor.
 */
namespace SelsaRo.U8.CRM.BO.Sharing
{
    /// <summary>
    /// 共享服务：业务对象（BOBase.SharingService）按需创建的共享服务对象。
    /// </summary>
    public class SharingService
    {
        public SharingService()
        {
        }
    }
}
