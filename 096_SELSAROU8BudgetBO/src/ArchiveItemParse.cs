/*
 * Static helpers that split codes built with the apostrophe separator, in the ItemCode'OrganCode
 * form that ArchiveItem.UniqueCode produces.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CodeParse 的摘要说明。
    /// </summary>
    public class ArchiveItemParse
    {
        public static string GetSortCode(string code)
        {
            // Example: "101'02" gives "101". A code without an apostrophe is returned whole.
            int pos = code.IndexOf("'");
            if (pos == -1) return code;

            return code.Substring(0, pos);
        }
        public static string GetOrganCode(string code)
        {
            // Uses the last apostrophe, so "A'B'C" gives "C". A code with no apostrophe throws
            // AppException.
            int pos = code.LastIndexOf("'");
            if (pos == -1)
            {
                throw new AppException("Has No OrganCode!");
            }

            return code.Remove(0, pos + 1);
        }
        public static string GetCode(string code)
        {
            // Returns the text between the first and second apostrophes, so "A'B'C" gives "B". A
            // code with no apostrophe is returned whole.
            int pos1 = code.IndexOf("'");
            int pos2 = code.IndexOf("'", pos1 + 1);
            if (pos1 == -1)
            {
                return code;
            }
            return code.Substring(pos1 + 1, pos2 - pos1 - 1);
        }
        public static bool HasCodeSeparatorChar(string code)
        {
            if (code.IndexOf("'") >= 0) { return true; } else { return false; }
        }
    }

}
