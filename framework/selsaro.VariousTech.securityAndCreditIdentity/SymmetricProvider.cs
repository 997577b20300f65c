namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>The symmetric algorithm of a SymmetricCryptography.</summary>
    public enum SymmetricProvider
    {
        TripleDES,
        Rijndael,
    }
}
