/*
 * Converts two nested enums, AttribTypeEnum and AttribApplyEnum, to and from display names and
 * one-letter codes through static switch and if-chains. The Get methods map an enum value to text,
 * and the Find methods parse text back, matching exact strings case-sensitively. The two
 * directions are not fully symmetric, so round-tripping through the display name only works where
 * the accepted strings match what the Get methods return.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Enum
{
    /// <summary>
    /// 样表属性相关枚举及转换
    /// </summary>
    public class SampleAttribEnum
    {
        public SampleAttribEnum()
        {
        }

        /// <summary>
        /// A value outside the six named members, such as the -1 that FindAttribTypeEnum returns
        /// for unknown text, reaches default and returns "无此状态".
        /// </summary>
        public static string GetAttribTypeName(AttribTypeEnum attribType)
        {
            switch (attribType)
            {
                case AttribTypeEnum.Only:
                    return "一次性";
                case AttribTypeEnum.Year:
                    return "年报";
                case AttribTypeEnum.HalfYear:
                    return "半年报";
                case AttribTypeEnum.Season:
                    return "季报";
                case AttribTypeEnum.Month:
                    return "月报";
                case AttribTypeEnum.Day:
                    return "日报";
                default:
                    return "无此状态";
            }
        }

        /// <summary>
        /// Produces the one-letter codes that FindAttribTypeEnum accepts, so Season gives "S",
        /// which parses back to Season.
        /// </summary>
        public static string GetAttribTypeValue(AttribTypeEnum attribType)
        {
            switch (attribType)
            {
                case AttribTypeEnum.Only:
                    return "O";
                case AttribTypeEnum.Year:
                    return "Y";
                case AttribTypeEnum.HalfYear:
                    return "H";
                case AttribTypeEnum.Season:
                    return "S";
                case AttribTypeEnum.Month:
                    return "M";
                case AttribTypeEnum.Day:
                    return "D";
                // The default text here is not accepted by FindAttribTypeEnum, so it parses back
                // to -1.
                default:
                    return "无此状态";
            }
        }

        /// <summary>
        /// Only the one-letter codes, "一次性" and the short names 年, 半年, 月, 日 and 季 are accepted. The
        /// Year name "年报" from GetAttribTypeName matches nothing, so it returns -1. Null also
        /// matches nothing.
        /// </summary>
        public static AttribTypeEnum FindAttribTypeEnum(string attribType)
        {
            // -1 is not a named member, and callers can test for it to detect unrecognised input.
            AttribTypeEnum result = (AttribTypeEnum)(-1);
            // "O" and the Only name map to Only, matching the "O" that GetAttribTypeValue emits
            // for Only.
            if ("O" == attribType || "一次性" == attribType)
            {
                result = AttribTypeEnum.Only;
            }
            else if ("Y" == attribType || "年" == attribType)
            {
                result = AttribTypeEnum.Year;
            }
            else if ("H" == attribType || "半年" == attribType)
            {
                result = AttribTypeEnum.HalfYear;
            }
            else if ("M" == attribType || "月" == attribType)
            {
                result = AttribTypeEnum.Month;
            }
            else if ("D" == attribType || "日" == attribType)
            {
                result = AttribTypeEnum.Day;
            }
            else if ("S" == attribType || "季" == attribType)
            {
                result = AttribTypeEnum.Season;
            }
            // Returns a single value; the first matching branch wins, although no string appears
            // in two branches.
            return result;
        }

        /// <summary>
        /// Unlike the type methods, these three names are exactly the ones FindAttribApplyEnum
        /// accepts, so the name parses back to the same value.
        /// </summary>
        public static string GetAttribApplyName(AttribApplyEnum attribApply)
        {
            switch (attribApply)
            {
                case AttribApplyEnum.True:
                    return "已应用";
                case AttribApplyEnum.False:
                    return "未应用";
                case AttribApplyEnum.Used:
                    return "停用";
                default:
                    return "此数据无状态";
            }
        }

        /// <summary>
        /// Returns "T", "F" or "U". Any other value returns the default text, which
        /// FindAttribApplyEnum treats as False.
        /// </summary>
        public static string GetAttribApplyValue(AttribApplyEnum attribApply)
        {
            switch (attribApply)
            {
                case AttribApplyEnum.True:
                    return "T";
                case AttribApplyEnum.False:
                    return "F";
                case AttribApplyEnum.Used:
                    return "U";
                default:
                    return "此数据无状态";
            }
        }

        public static AttribApplyEnum FindAttribApplyEnum(string attribApply)
        {
            // Starting from False means unrecognised or null input returns False, so it cannot be
            // told apart from a real "F".
            AttribApplyEnum result = AttribApplyEnum.False;
            if ("F" == attribApply || "未应用" == attribApply)
            {
                result = AttribApplyEnum.False;
            }
            else if ("T" == attribApply || "已应用" == attribApply)
            {
                result = AttribApplyEnum.True;
            }
            else if ("U" == attribApply || "停用" == attribApply)
            {
                result = AttribApplyEnum.Used;
            }
            return result;
        }

        /// <summary>
        /// The underlying int values are set explicitly, so persisted or cast integers must use
        /// these exact numbers. Any other integer is unnamed and falls to the default branches.
        /// </summary>
        public enum AttribApplyEnum : int
        {
            True = 84,
            False = 70,
            Used = 85,
        }

        /// <summary>
        /// These values are also fixed explicitly; (AttribTypeEnum)(-1) is not among them, and
        /// FindAttribTypeEnum relies on that.
        /// </summary>
        public enum AttribTypeEnum : int
        {
            Only = 79,
            Year = 89,
            HalfYear = 72,
            Season = 83,
            Month = 77,
            Day = 68,
        }
    }
}
