/*
 * Joins the ToString text of each ArrayList element, using a comma or a given separator. It
 * appends the separator after every element, then cuts the trailing one off.
 */
using System;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    public class SerializationFunction
    {
        public SerializationFunction()
        {
        }

        public static String ArrayListToString(System.Collections.ArrayList list)
        {
            String result = "";
            foreach (object o in list)
            {
                result += o.ToString() + ",";
            }
            // An empty list gives "". For [1,2] the loop builds "1,2," and this step leaves "1,2".
            if (result.Length >= 1)
                result = result.Remove(result.Length - 1, 1);
            return result;
        }

        public static String ArrayListToString(System.Collections.ArrayList list, String separator)
        {
            String result = "";
            foreach (object o in list)
            {
                result += o.ToString() + separator;
            }
            // With an empty separator nothing is removed. A null element throws
            // NullReferenceException in the loop.
            if (result.Length >= separator.Length)
                result = result.Remove(result.Length - separator.Length, separator.Length);
            return result;
        }
    }
}
