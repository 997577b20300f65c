/*
 * Binds the common archive base to the "customer" archive and narrows its lookups by the user's
 * customer data permissions.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
	/// 客户档案业务对象类
	/// </summary>
	public class CustomerBO : CommonArchiveBOBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustomerBO(LoginService login): base(login)
		{
		}

        /// <summary>
        /// 获取客户档案本地名称
        /// </summary>
        /// <returns>客户档案对象名称</returns>
        protected override string GetArchiveName()
        {
            return "customer";
        }

        /// <summary>
        /// 客户用户权限检测时用的检测串，由PermKey组成,如"BD901", "BD902"等。
        /// </summary>
        /// <returns>PermKey字符串</returns>
        protected override string GetAuthString()
        {
            // Asks DataAuthManager for the login's "Customer" permission with "w". A non-blank
            // result becomes " iid in " followed by that list, which the base class passes to
            // persist.GetArchive. A blank result is returned as is.
            string strAuthString = auth.GetAuthString(login, new Framework.Auth.DataPermission("Customer"
                , "w"));

            if (strAuthString.Trim() != string.Empty)
            {
                strAuthString = " iid in " + strAuthString;
            }
            return strAuthString;
        }
	}
}
