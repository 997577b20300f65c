namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>The password policy's encoding of a kept password (UA_User.cpassword).</summary>
    public class SecurityPolicy
    {
        /// <summary>The password encoded: each character moved on by 1 to 7 by its place; Common.CommDecode reads it back.</summary>
        public string EnPassWord(string password)
        {
            char[] chars = password.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] + Shift(i));
            }
            return new string(chars);
        }

        internal static int Shift(int place)
        {
            return place % 7 + 1;
        }
    }
}
