/*
 * Parses a packed enum description made of two sections separated by "{##}". The first section
 * lists codes and the second lists display texts, each split on "{#}" and matched by position. One
 * method looks up the text for a single value, and the other builds a code-to-text dictionary. For
 * example, "1{#}2{##}Yes{#}No" maps "1" to "Yes" and "2" to "No".
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.UI;
using UFIDA.U8.Portal;
using UFIDA.U8.Portal.UAPFacade;
using UFIDA.U8.UAP.Resources;

namespace UFIDA.U8.UAP.UI.Runtime.List.Utils
{
    public class QueryResultUtil
    {
        private const string enumSpiliter = "{##}";
        private const string enumValueSpiliter = "{#}";

        /// <summary>
        /// 根据枚举类型字符串和枚举值获取与显示的信息
        /// </summary>
        /// <param name="currentValue"></param>
        /// <param name="enumTypeString"></param>
        /// <returns></returns>
        public static object GetEnumDisplayContent(object currentValue, string enumTypeString)
        {
            // Returns null when no code equals currentValue.ToString().
            object enumDisplayContent = null;

            // Both splits drop empty pieces, so "1{#}{#}2" counts two codes. There must be exactly
            // two non-empty sections, or an ArgumentException is thrown.
            string[] entryPoints = enumTypeString.Split(new string[] { enumSpiliter }, StringSplitOptions.RemoveEmptyEntries);
            if (entryPoints.Length != 2)
            {
                throw new ArgumentException("枚举字符串格式不正确:" + enumTypeString, "enumTypeString");
            }


            string entryPoint1 = entryPoints[0];
            string[] enumValues = entryPoint1.Split(new string[] { enumValueSpiliter }, StringSplitOptions.RemoveEmptyEntries);
            string entryPoint2 = entryPoints[1];
            string[] descValues = entryPoint2.Split(new string[] { enumValueSpiliter }, StringSplitOptions.RemoveEmptyEntries);

            // Code and description counts must be equal after empty pieces are removed.
            if (enumValues.Length != descValues.Length)
            {
                throw new ArgumentException("枚举字符串格式不正确,枚举值与描述信息不一一对应:" + enumTypeString, "enumTypeString");
            }

            for (int i = 0; i < enumValues.Length; i++)
            {
                // Matching is exact string equality on ToString. The value 1 matches "1", but "01"
                // and " 1" do not.
                if (currentValue.ToString() == enumValues[i])
                {
                    enumDisplayContent = descValues[i];
                    break;
                }
            }
            return enumDisplayContent;
        }

        /// <summary>
        /// 根据枚举类型字符串获取枚举值和描述信息字典
        /// </summary>
        /// <param name="enumTypeString"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetEnumCodeDisplayContentDictionary(string enumTypeString)
        {
            Dictionary<string, string> enumDisplayContent = new Dictionary<string, string>();
            string[] entryPoints = enumTypeString.Split(new string[] { enumSpiliter }, StringSplitOptions.RemoveEmptyEntries);
            if (entryPoints.Length != 2)
            {
                throw new ArgumentException("枚举字符串格式不正确:" + enumTypeString, "enumTypeString");
            }


            string entryPoint1 = entryPoints[0];
            // Unlike the lookup above, empty pieces are kept here. "1{#}{#}2" yields three codes
            // including "", so positions stay aligned even when a text is blank.
            string[] enumValues = entryPoint1.Split(new string[] { enumValueSpiliter }, StringSplitOptions.None);
            string entryPoint2 = entryPoints[1];
            string[] descValues = entryPoint2.Split(new string[] { enumValueSpiliter }, StringSplitOptions.None);

            if (enumValues.Length != descValues.Length)
            {
                throw new ArgumentException("枚举字符串格式不正确,枚举值与描述信息不一一对应:" + enumTypeString, "enumTypeString");
            }

            for (int i = 0; i < enumValues.Length; i++)
            {
                // When a code repeats, the first description wins and later ones are ignored.
                if (!enumDisplayContent.ContainsKey(enumValues[i]))
                    enumDisplayContent.Add(enumValues[i], descValues[i]);
            }

            return enumDisplayContent;
        }
    }
}
