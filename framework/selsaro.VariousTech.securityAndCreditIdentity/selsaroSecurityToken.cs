namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>What a user token says: the user, the session (uuid) and the issuer's hash value.</summary>
    public class selsaroSecurityToken
    {
        public string userId;
        public string uuid;
        public string hashValue;

        public selsaroSecurityToken(string userId, string uuid)
        {
            this.userId = userId;
            this.uuid = uuid;
        }
    }
}
