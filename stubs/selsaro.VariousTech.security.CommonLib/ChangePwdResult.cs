// Stand-in for the security common library: the directory service's answer to a password change.
namespace selsaro.VariousTech.security.CommonLib
{
    public enum ChangePwdResult
    {
        CHANGED,
        FORBIDCHANGE,
        FAILED,
    }
}
