/*
 * Copies values between two data rows by a column-name mapping, where each key is a target column
 * and each value its source column.
 */
using System.Data;
using System.Collections.Generic;
namespace SelsaRo.U8.EX.Server.BusinessObject.MakeVouch
{
    public class CopyRuleCommon
    {
        public static void Copy(DataRow target, DataRow source, Dictionary<string, string> mapping)
        {

            foreach (string key in mapping.Keys)
            {

                target[key] = source[mapping[key]];
            }

        }
    }
}
