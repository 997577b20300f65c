// Stand-in for the security common library: the directory service's answer to a sign-in.
namespace selsaro.VariousTech.security.CommonLib
{
    public enum LoginResult
    {
        SUCESS,
        USERINACTIVE,
        NOTEXIST,
        FAIL,
        LOCKED,
        PASSWORDWRONG,
        SNWRONG,
        UNBINDSN,
        FILENOTEXIST,
    }
}
