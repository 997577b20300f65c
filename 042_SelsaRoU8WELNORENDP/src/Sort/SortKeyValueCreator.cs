/*
 * Produces the unique key strings that tie a map row to a scratch-table row. SortDataMaper calls
 * the shared DefaultInstance, which is created on first use.
 */
using System;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class SortKeyValueCreator : ISortKeyValueCreator
    {
        private DPObject __dpInstance;
        private static SortKeyValueCreator __singleton = null;

        public SortKeyValueCreator(DPObject dpInstance)
        {
            this.__dpInstance = dpInstance;
        }

        public SortKeyValueCreator()
        {
        }

        public static SortKeyValueCreator DefaultInstance
        {
            get
            {
                // Created on first access and then reused by every caller.
                if (__singleton == null)
                {
                    __singleton = new SortKeyValueCreator();
                }
                return __singleton;
            }
        }

        #region ISortKeyValueCreator 成员

        public string DPName
        {
            get
            {
                // Reads the DP object given to the first constructor or to SetDPInstance;
                // DefaultInstance is built without one.
                return this.__dpInstance.ToString();
            }
        }

        public void SetDPInstance(DPObject dpInstance)
        {
            this.__dpInstance = dpInstance;
        }

        /// <summary>
        /// Keys are only compared as whole strings by the map lookups, so the row number inside
        /// them is never read back.
        /// </summary>
        public string GetSortedKeyValue(int rowNo)
        {
            // The GUID keeps keys unique even for the same row number, for example
            // "WelnorenSortedKeyValue_3_" followed by a new GUID each call.
            return SortConstDef.SortedKeyValuePrefix + "_" + rowNo + "_" + Guid.NewGuid().ToString();
        }

        #endregion
    }
}
