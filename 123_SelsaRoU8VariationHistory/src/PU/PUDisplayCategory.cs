/*
 * Two display category types, one for the main table and one for the details table. Each only
 * hands its bill table to the VariationDisplayCategory base constructor.
 */
using System;
using Selsaro.U8.Framework.VMG;

namespace SelsaRo.U8.Variation.History.PU {
    /// <summary>
    /// 主表显示分类
    /// </summary>
    [Serializable]
    class PUMainDisplayCategory : VariationDisplayCategory {
        public PUMainDisplayCategory(IVariationBillTable table)
            : base(table) {
        }
    }

    /// <summary>
    /// 子表显示分类
    /// </summary>
    [Serializable]
    class PUDetailsDisplayCategory : VariationDisplayCategory {
        public PUDetailsDisplayCategory(IVariationBillTable table)
            : base(table) {
        }
    }
}
