/*
 * Points the shared archive logic at the ua_user archive and builds its default object as a
 * UserItem from the first cached row.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class UserBO : CommonArchiveBOBase
    {
        public UserBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "ua_user";
        }

        /// <summary>
        /// Reads cuser_id as the code and cuser_name as the name from the first row of the first
        /// cached table, which must exist. Null values become empty strings.
        /// </summary>
        protected override object DefaultObject
        {
            get
            {
                UserItem item = new UserItem(
                    _tempDataSetCache.Tables[0].Rows[0]["cuser_id"].ToString(),
                    _tempDataSetCache.Tables[0].Rows[0]["cuser_name"].ToString());
                return item;
            }
        }
    }

    internal class UserItem : ArchiveItem
    {
        public UserItem(String code, String name)
            : base(code, name)
        {
        }
    }
}
