/*
 * Holds one process-wide ProductContext. Assigning a new context also loads the matching UserData
 * through CreditIdentity, using the context's token, and hands it to the User singleton, so both
 * stay in step.
 */
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.PlatformAdapter
{
    public class LoginAdapter
    {
        private LoginAdapter()
        {
            productContext = new ProductContext();
        }

        private static ProductContext productContext=new ProductContext();
        /// <summary>
        /// 获取ProductContext对象
        /// </summary>
        public static ProductContext ProductContext
        {
            get
            {
                return LoginAdapter.productContext;
            }
            set 
            {
                LoginAdapter.productContext = value;

                Framework.Login.BO.CreditIdentity ci = new SelsaRo.U8.Framework.Login.BO.CreditIdentity();
                // This reads the static field rather than value, so the assignment above must come
                // first or the previous context's token would be used.
                SelsaRo.U8.Framework.LoginContext.UserData ud = ci.GetConfigFromMem(productContext.calledContext.token);
                User.Instance().UserData = ud;
            }
        }
    }
}
