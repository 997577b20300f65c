/*
 * Pairs a key with a rule string of single digits, and returns that rule as an int array with one
 * element per character.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;

    public class CodingRule
    {
        private string m_strArcKey;
        private string m_strRule;

        public CodingRule(string sKey, string sRule)
        {
            this.m_strArcKey = sKey;
            this.m_strRule = sRule;
        }

        public string Key
        {
            get
            {
                return this.m_strArcKey;
            }
        }

        public int[] Rule
        {
            get
            {
                // The length works out to m_strRule.Length: for "422" the array has three
                // elements, and an empty rule gives an empty array.
                int[] numArray = new int[this.m_strRule.Length - 1 + 1];
                int num2 = this.m_strRule.Length - 1;
                for (int i = 0; i <= num2; i++)
                {
                    // Each character is parsed on its own in base 10, so "422" becomes {4, 2, 2},
                    // and a non-digit character makes Convert throw a FormatException.
                    numArray[i] = Convert.ToInt32(this.m_strRule[i].ToString(), 10);
                }
                return numArray;
            }
        }
    }
}
