/*
 * Describes the PU history bill type. The constructor passes "PU" to its base. DisplayCategories
 * builds two categories on first read: the main category gets VariationBillTables[0] and the
 * details category gets VariationBillTables[1]. Later reads return the same cached array.
 */
using System;
using Selsaro.U8.Framework.VMG;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Variation.History.PU {
    /// <summary>
    /// 变更后记录到数据库中的历史单据类型（用于生成历史单据类型）
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0FBB876C-8482-42b4-A6A0-E9BCC5E9D549")]
    public class PUVariationBillType : DBVariationBillType {
        private IVariationDisplayCategory[] _displaies;

        public PUVariationBillType()
            : base("PU") {
        }

        /// <summary>
        /// 设置显示分类
        /// </summary>
        public override IVariationDisplayCategory[] DisplayCategories {
            get {
                // Building requires VariationBillTables to hold at least two tables on first read;
                // otherwise indexing it throws.
                if (_displaies == null) {
                    _displaies = new IVariationDisplayCategory[2];
                    //主表显示分类
                    _displaies[0] = new PUMainDisplayCategory(this.VariationBillTables[0]);
                    //子表显示分类
                    _displaies[1] = new PUDetailsDisplayCategory(this.VariationBillTables[1]);
                }
                // Callers receive the cached array itself, so writing into its slots changes what
                // later reads return.
                return _displaies;
            }
        }
    }
}
