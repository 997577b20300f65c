namespace UFIDA.U8.UAP.Common
{
    /// <summary>Checks the names a designer gives to forms, entities and attributes.</summary>
    public class StringCheck
    {
        /// <summary>The characters a name may not contain.</summary>
        public const string DefaultKeyChars = "~`!@#$%^&*()-+=[]{}|\\;:'\",.<>/? ";

        /// <summary>A name holds none of DefaultKeyChars and begins with a letter or a Chinese character.</summary>
        public static bool IsValidName(string value)
        {
            if (value == null || value.Length == 0 || value.IndexOfAny(DefaultKeyChars.ToCharArray()) > -1)
                return false;
            return char.IsLetter(value[0]);
        }

        /// <summary>Only ASCII letters, digits and the given extra strings.</summary>
        public static bool OnlyIncludeNumAndCharEx(string value, params string[] extra)
        {
            if (value == null)
                return false;
            foreach (string e in extra)
                value = value.Replace(e, "");
            foreach (char c in value)
                if (!(c < 128 && char.IsLetterOrDigit(c)))
                    return false;
            return true;
        }

        /// <summary>The first character is an ASCII letter.</summary>
        public static bool IsStartWithChar(string value)
        {
            return value != null && value.Length > 0 && value[0] < 128 && char.IsLetter(value[0]);
        }
    }
}
