/*
 * Points the shared archive logic at the person archive and narrows it by the Person permission
 * list.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class PersonBO : CommonArchiveBOBase
    {
        public PersonBO(LoginService login)
            : base(login)
        {
        }
        protected override string GetArchiveName()
        {
           return "person";
        }

        /// <summary>
        /// An empty permission list adds no filter. Otherwise the list is appended after "
        /// cpersoncode  in ".
        /// </summary>
        protected override string GetAuthString()
        {
            string authstring = auth.GetAuthString(login, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Person", "w"));
            if (authstring.Trim() != string.Empty)
            {
                authstring = " cpersoncode  in " + authstring;
            }
            return authstring;
        }
    }
}
