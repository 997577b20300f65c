using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The inventory archive by inventory code, loaded through the BAS facade.</summary>
    public partial class InventoryRef : BASReferenceObject
    {
        public static readonly InventoryRef Instance = new InventoryRef();

        private InventoryRef() { }

        /// <summary>The inventory of the code; null when there is none.</summary>
        public InventoryRefItem this[string invCode]
        {
            get { return (InventoryRefItem)_GetItem(invCode); }
        }

        public bool IsValidRefItem(string invCode)
        {
            return this[invCode] != null;
        }

        /// <summary>The inventory of an additional code (not cached: the cache is by inventory code).</summary>
        public InventoryRefItem GetItemByAddCode(string addCode)
        {
            return __Item(BASExecutor.BFInventory_LoadByAddCode(addCode, this));
        }

        protected override object _LoadItem(object key)
        {
            return __Item(BASExecutor.BFInventory_LoadByCode((string)key, this));
        }

        private static InventoryRefItem __Item(InventoryDs ds)
        {
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new InventoryRefItem(ds.Tables[0].Rows[0]);
        }
    }

    /// <summary>One inventory: the columns of the BAS inventory commands.</summary>
    [Serializable]
    public partial class InventoryRefItem : BASReferenceItem
    {
        public InventoryRefItem(DataRow data)
            : base("InventoryRefItem", data)
        {
        }

        public string InvCode
        {
            get { return (string)DataRow["InvCode"]; }
        }

        public DateTime EndDate
        {
            get { return (DateTime)DataRow["EndDate"]; }
        }

        /// <summary>Whether free item 1 to 10 is a structure (configuration) item; index 0 is unused.</summary>
        public FreeItemDef StrFreeItemDefinition
        {
            get
            {
                bool[] flags = new bool[11];
                for (int i = 1; i <= 10; i++)
                {
                    object v = DataRow["StrFree" + i];
                    flags[i] = !(v is DBNull) && Convert.ToBoolean(v);
                }
                return new FreeItemDef(flags);
            }
        }
    }
}
