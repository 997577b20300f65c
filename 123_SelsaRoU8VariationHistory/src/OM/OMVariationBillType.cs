/*
 * Declares the COM-visible "OM" variation bill type, which lazily builds its two display
 * categories from the first two entries of VariationBillTables.
 */
using System;
using System.Runtime.InteropServices;
using Selsaro.U8.Framework.VMG;

namespace SelsaRo.U8.Variation.History.OM
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BC27E70B-1AE4-442f-B7B7-6BB5E6D15FC8")]
    [Serializable]
    public class OMVariationBillType : DBVariationBillType
    {
        /// <summary>
        /// Filled on the first DisplayCategories read; later changes to VariationBillTables are not
        /// reflected.
        /// </summary>
        private IVariationDisplayCategory[] _displaies;
        public OMVariationBillType()
            : base("OM")
        {
        }
        public override IVariationDisplayCategory[] DisplayCategories
        {
            get
            {
                // VariationBillTables must hold at least two entries here, or the indexing below
                // throws.
                if (_displaies == null)
                {
                    _displaies = new IVariationDisplayCategory[2];
                    _displaies[0] = new OMMainDisplayCategory(VariationBillTables[0]);
                    _displaies[1] = new OMDetailsDisplayCategory(VariationBillTables[1]);
                }
                return _displaies;
            }
        }
    }

    [Serializable]
    class OMMainDisplayCategory : VariationDisplayCategory
    {
        public OMMainDisplayCategory(IVariationBillTable table) : base(table) { }
    }
    [Serializable]
    class OMDetailsDisplayCategory : VariationDisplayCategory
    {
        public OMDetailsDisplayCategory(IVariationBillTable table) : base(table) { }
    }
}
