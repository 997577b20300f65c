// Stand-in for the security common library: how sign-in checks a password, by the account's own password or by the directory (AD).
namespace selsaro.VariousTech.security.CommonLib
{
    public enum AuthenticationMode
    {
        STATICPASSWORD,
        ADPASSWORD,
    }
}
