/*
 * Binds the common archive base to the "department" archive and narrows its lookups by the user's
 * department data permissions.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
	/// 部门档案业务对象类
	/// </summary>
	public class DepartmentBO : CommonArchiveBOBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
        public DepartmentBO(LoginService login): base(login)
		{
        }

        #region 覆写父类方法
        protected override string GetArchiveName()
        {
            return "department";
        }

        protected override string GetAuthString()
        {
            // Same pattern as the customer filter, with the list applied to cdepcode; a blank
            // result is passed on unchanged.
            string strAuthString = auth.GetAuthString(login, new Framework.Auth.DataPermission("Department", "w"));

            if (strAuthString.Trim() != string.Empty)
            {
                strAuthString = " cdepcode in " + strAuthString;
            }

            return strAuthString;
        }
        #endregion
	}
}
