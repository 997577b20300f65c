/*
 * Points the shared archive logic at the shippingchoice archive without overriding the permission
 * filter.
 */
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class ShippingChoiceBO : CommonArchiveBOBase
    {
        public ShippingChoiceBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "shippingchoice";
        }
    }
}
