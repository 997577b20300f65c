/*
 * Base for the business classes. Each instance keeps the session it was built with and a message
 * string that validation and other methods fill on failure. On first request it also creates an
 * entity manager bound to that same session.
 */
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.HRSysDict;

namespace UFIDA.U8.HR.WA.Biz
{
    /// <summary>
    /// 业务基类
    /// </summary>
    public class BizBase
    {
        private EntityManaged _entitymgr;
        
        //会话
        private Session _session = null;

        //错误消息
        protected string _errMsg = "";

        public BizBase( Session session )
        {
            MySession = session;
        }
        
        /// <summary>
        /// 我的会话
        /// </summary>
        protected Session MySession
        {
            get
            {
                return _session;
            }
            set
            {
                _session = value;
            }
        }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return _errMsg;
            }
            set
            {
                _errMsg = value;
            }
        }

        /// <summary>
        /// 实体管理对象获取
        /// </summary>
        public EntityManaged GetEntityManaged()
        {
            // The manager is created on the first call and reused afterwards, so its view cache
            // and pending SQL batch last as long as this object.
            if ( _entitymgr == null )
                _entitymgr = new EntityManaged( MySession );
            return _entitymgr;
        }
    }
}
