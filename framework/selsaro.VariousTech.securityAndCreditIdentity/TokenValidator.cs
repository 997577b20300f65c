/*
 * Splits the token at dots into two parts. The first is decoded from Base64 into three
 * newline-separated fields (uuid, user, hash value), and the second is compared with
 * TokenCreator.Sign of the first part keyed by the third field. FailureReason holds only the last
 * call's outcome.
 */
using System;
using System.Text;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>Checks a user token written by TokenCreator and gives back its session (uuid).</summary>
    public class TokenValidator
    {
        private ValidationFailureReasons failureReason = ValidationFailureReasons.None;

        public ValidationFailureReasons FailureReason
        {
            get { return failureReason; }
        }

        /// <summary>The token's uuid, or null when it is refused (FailureReason says why).</summary>
        public string ValidateRegistration(string token)
        {
            string[] parts = token == null ? new string[0] : token.Split('.');
            string[] fields;
            try
            {
                fields = parts.Length == 2 ? Encoding.UTF8.GetString(Convert.FromBase64String(parts[0])).Split('\n') : null;
            }
            catch (FormatException)
            {
                fields = null;
            }
            // A null token, a dot count other than one, bad Base64, a field count other than three
            // or an empty uuid all end here as Malformed.
            if (fields == null || fields.Length != 3 || fields[0].Length == 0)
            {
                failureReason = ValidationFailureReasons.Malformed;
                return null;
            }
            if (TokenCreator.Sign(parts[0], fields[2]) != parts[1])
            {
                failureReason = ValidationFailureReasons.BadSignature;
                return null;
            }
            failureReason = ValidationFailureReasons.None;
            return fields[0];
        }
    }
}
