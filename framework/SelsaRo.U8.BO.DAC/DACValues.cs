using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>What the BOM DACs read from their queries and put into their parameters.</summary>
    internal static class DACValues
    {
        /// <summary>The value as an id; 0 when the query gave none.</summary>
        public static int ToId(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>Whether the count a query gave is above 0.</summary>
        public static bool Any(object count)
        {
            return ToId(count) > 0;
        }

        /// <summary>The values of a column as ids.</summary>
        public static int[] ToIds(ArrayList values)
        {
            int[] ids = new int[values.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = ToId(values[i]);
            return ids;
        }

        /// <summary>Up to three states as @Status1..@Status3; a missing one is 0 (no state).</summary>
        public static void AddStatus(ExecuteParameters parameters, int[] status)
        {
            for (int i = 0; i < 3; i++)
            {
                parameters.Add("@Status" + (i + 1), status != null && i < status.Length ? status[i] : 0);
            }
        }

        /// <summary>Ten free items as @&lt;prefix&gt;1..@&lt;prefix&gt;10; a missing one is empty.</summary>
        public static void AddFrees(ExecuteParameters parameters, string prefix, string[] frees)
        {
            for (int i = 0; i < 10; i++)
            {
                parameters.Add("@" + prefix + (i + 1), frees != null && i < frees.Length && frees[i] != null ? frees[i] : string.Empty);
            }
        }
    }
}
