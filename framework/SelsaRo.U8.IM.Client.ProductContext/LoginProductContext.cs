using SelsaRo.U8.Framework.BizBase;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;

namespace SelsaRo.U8.IM.Client
{
    /// <summary>
    /// The IM client's sign-in: the product context the host got for the IM sub-system (its licence check,
    /// SubLogin("IM")), the login of its user, and the context every facade the client calls carries.
    /// </summary>
    public class LoginProductContext
    {
        private static SelsaRo.U8.Framework.LoginContext.ProductContext productContext;
        private static LoginService login;

        public static SelsaRo.U8.Framework.LoginContext.ProductContext ProductContext
        {
            get { return productContext; }
            set
            {
                productContext = value;
                login = null;
            }
        }

        public static LoginService Login
        {
            get
            {
                if (login == null)
                {
                    login = new LoginService(productContext.calledContext);
                }
                return login;
            }
        }

        /// <summary>Gives a facade the context of the signed-in user.</summary>
        public static void SetContext(IContextContainer container)
        {
            container.context = new Context();
            container.context.calledContext = productContext.calledContext;
        }
    }
}
