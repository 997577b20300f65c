namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>What sign-in has learnt of an account: company flag, whether its version is checked, its languages.</summary>
    internal class AccountInfoHead
    {
        public string CompanyVer;
        public bool IsUpgradedDB;
        public string LangDefine;
    }
}
