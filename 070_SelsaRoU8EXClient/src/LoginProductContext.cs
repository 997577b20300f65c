/*
 * Holds the login ProductContext in a static property so any code in the process can reach it, and
 * SetContext gives a container a new Context carrying that login's calledContext. ProductContext
 * has to be assigned before SetContext is called.
 */
using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
namespace SelsaRo.U8.EX.Client
{
    /// <summary>
    /// 登录信息context
    /// </summary>
    public class LoginProductContext
    {
        /// <summary>
        /// 此属性在登录进来时进行赋值
        /// </summary>
        static ProductContext _productContext;
        /// <summary>
        /// 此属性在登录进来时进行赋值
        /// </summary>
        public static ProductContext ProductContext
        {
            get { return LoginProductContext._productContext; }
            set { LoginProductContext._productContext = value; }
        }
        /// <summary>
        /// 属于由于框架的问题设置的函数
        /// </summary>
        /// <param name="container"></param>
        public static void SetContext(IContextContainer container)
        {
            try
            {
                
                container.context = new Context();
                // If ProductContext was never assigned, this throws NullReferenceException, and
                // the catch passes it on to the caller.
                container.context.calledContext = _productContext.calledContext;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
