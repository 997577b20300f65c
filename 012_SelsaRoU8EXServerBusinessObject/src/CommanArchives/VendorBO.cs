/*
 * Points the shared archive logic at the vendor archive without overriding the permission filter.
 */
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class VendorBO : CommonArchiveBOBase
    {
        public VendorBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "vendor";
        }
    }
}
