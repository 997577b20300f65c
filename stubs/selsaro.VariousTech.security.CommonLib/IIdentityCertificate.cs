// Stand-in for the security common library: the directory (AD) sign-in service.
namespace selsaro.VariousTech.security.CommonLib
{
    public partial interface IIdentityCertificate
    {
        LoginResult isUserValid(string userId, string password);
        ChangePwdResult ChangeUserPassword(string userId, string newPassword, string oldPassword);
        void Clear(string userId);
    }
}
