/*
 * Points the shared archive logic of CommonArchiveBOBase at the settlestyle archive.
 * SettleStyleItem is a plain code-and-name entry.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class SettleStyleBO : CommonArchiveBOBase
    {
        public SettleStyleBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "settlestyle";
        }
    }

    internal class SettleStyleItem : ArchiveItem
    {
        public SettleStyleItem(String code, String name) : base(code, name) { }
    }
}
