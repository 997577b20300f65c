/*
 * Points the shared archive logic of CommonArchiveBOBase at the paycondition archive.
 * PayConditionItem is a plain code-and-name entry.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    public class PayConditionBO : CommonArchiveBOBase
    {
        public PayConditionBO(LoginService login)
            : base(login)
        {
        }

        protected override string GetArchiveName()
        {
            return "paycondition";
        }
    }

    internal class PayConditionItem : ArchiveItem
    {
        public PayConditionItem(String code, String name) : base(code, name) { }
    }
}
