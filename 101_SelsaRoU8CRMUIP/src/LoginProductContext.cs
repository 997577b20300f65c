/*
 * A static facade over the adapter's login state. ProductContext reads and writes
 * LoginAdapter.ProductContext directly. SetContext gives a business-layer container a fresh
 * Context that carries that product context's calledContext.
 */
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using log4net;
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP
{
    /// <summary>
    /// 客户关系管理系统登录上下文类
    /// </summary>
    public class LoginProductContext
    {
        static ProductContext productContext=new ProductContext();

        private LoginProductContext() { }


        /// <summary>
        /// 产品登录上下文
        /// </summary>
        public static ProductContext ProductContext
        {
            get { return LoginAdapter.ProductContext; }
            set { LoginAdapter.ProductContext = value; }
        }

        /// <summary>
        /// 设置biz层使用的context对象。
        /// </summary>
        /// <param name="container">biz层对象</param>
        public static void SetContext(IContextContainer container)
        {
            container.context = new Context();
            // Needs the product context to be set first, as StartFlow.Start does; if it is null,
            // this line throws NullReferenceException.
            container.context.calledContext = LoginAdapter.ProductContext.calledContext;
        }
    }


}
