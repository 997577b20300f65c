/*
 * Points the shared archive logic of CommonArchiveBOBase at the saletype archive. SaleTypeItem is
 * a plain code-and-name entry.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class SaleTypeBO : CommonArchiveBOBase
    {
        public SaleTypeBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "saletype";
        }
    }

    internal class SaleTypeItem : ArchiveItem
    {
        public SaleTypeItem(String code, String name) : base(code, name) { }
    }
}
