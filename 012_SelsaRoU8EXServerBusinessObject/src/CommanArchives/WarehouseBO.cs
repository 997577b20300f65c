/*
 * Points the shared archive logic at the warehouse archive and filters it by the WareHouse
 * permission list. WarehouseItem is a plain code-and-name entry.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class WarehouseBO : CommonArchiveBOBase
    {
        public WarehouseBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "warehouse";
        }

        /// <summary>
        /// An empty list leaves the query unfiltered. Otherwise the clause reads " cwhcode in "
        /// followed by the list.
        /// </summary>
        protected override string GetAuthString()
        {
            string authstring = auth.GetAuthString(login, new SelsaRo.U8.EX.Framework.Auth.DataPermission("WareHouse", "w"));
            if (authstring.Trim() != string.Empty)
            {
                authstring = " cwhcode in " + authstring;
            }
            return authstring;
        }
    }

    internal class WarehouseItem : ArchiveItem
    {
        public WarehouseItem(String code, String name) : base(code, name) { }
    }
}
