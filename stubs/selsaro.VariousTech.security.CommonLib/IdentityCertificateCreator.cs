// Stand-in for the security common library: makes the directory (AD) sign-in service. No directory service runs
// here, so every sign-in fails and no password is changed.
namespace selsaro.VariousTech.security.CommonLib
{
    public partial class IdentityCertificateCreator
    {
        public IIdentityCertificate CreateInstance()
        {
            return new NoDirectory();
        }

        private class NoDirectory : IIdentityCertificate
        {
            public LoginResult isUserValid(string userId, string password)
            {
                return LoginResult.FAIL;
            }

            public ChangePwdResult ChangeUserPassword(string userId, string newPassword, string oldPassword)
            {
                return ChangePwdResult.FAILED;
            }

            public void Clear(string userId)
            {
            }
        }
    }
}
