namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>Why a user token was refused.</summary>
    public enum ValidationFailureReasons
    {
        None,
        Malformed,
        BadSignature,
        Other,
    }
}
