/*
 * The algorithm a hashCryptography uses; RipeMD160 is its default case.
 */
namespace selsaro.VariousTech.securityAndCreditIdentity
{
    public enum HashProvider
    {
        MD5,
        SHA1,
        RipeMD160,
    }
}
