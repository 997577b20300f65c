namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>What the security library shares in a process: the session key store.</summary>
    public class CommonAPI
    {
        /// <summary>The process's key store (SelsaRo.U8.Framework.KeyManage.BF.KeyStorage), made by its first user.</summary>
        public static object keyStorage;
    }
}
