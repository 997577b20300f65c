/*
 * Custom inspection rules looked up by code through one shared instance. The loader fetches the
 * rule through the BAS facade and wraps the first row in a CruleRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The custom inspection rules by code.</summary>
    public partial class CruleRef : BASReferenceObject
    {
        /// <summary>
        /// This is the single shared instance. The private constructor keeps it the only one.
        /// </summary>
        public static readonly CruleRef Instance = new CruleRef();

        private CruleRef() { }

        public CruleRefItem this[string code]
        {
            get { return (CruleRefItem)_GetItem(code); }
        }

        /// <summary>
        /// This override of the base loader builds the item for a key.
        /// </summary>
        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // Only string keys load anything. Any other key type leaves row null, so the result is
            // null.
            if (key is string)
                row = RefRows.First(BASExecutor.BFBAS870_LoadCruleRef((string)key, this));
            return row == null ? null : new CruleRefItem(row);
        }
    }

    /// <summary>A custom inspection rule: its code and name.</summary>
    public partial class CruleRefItem
    {
        public string CruleCode
        {
            // The value comes from RefRows.Text, as does CruleName.
            get { return RefRows.Text(DataRow, "CruleCode"); }
        }

        public string CruleName
        {
            get { return RefRows.Text(DataRow, "CruleName"); }
        }
    }
}
