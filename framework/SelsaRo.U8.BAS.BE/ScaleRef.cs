using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// The decimals the account keeps of each kind of figure ("Qty", "AuxQty", "ChangeRate", ...),
    /// loaded through the BAS facade by kind.
    /// </summary>
    public partial class ScaleRef : BASReferenceObject
    {
        public static readonly ScaleRef Instance = new ScaleRef();

        private ScaleRef() { }

        /// <summary>The scale of the kind; null when the account has none.</summary>
        public ScaleRefItem this[string code]
        {
            get { return (ScaleRefItem)_GetItem(code); }
        }

        public ScaleRefItem QtyScale
        {
            get { return this["Qty"]; }
        }

        public ScaleRefItem AuxQtyScale
        {
            get { return this["AuxQty"]; }
        }

        protected override object _LoadItem(object key)
        {
            ScaleDs ds = BASExecutor.BFScale_LoadByCode((string)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new ScaleRefItem(ds.Tables[0].Rows[0]);
        }
    }
}
