/*
 * Defines the variation-history bill type for the code "EX" and its four display categories. On
 * first read, DisplayCategories builds one category for each of entries 0 to 3 of the inherited
 * VariationBillTables, pairing each category with the table at the same index. Each category class
 * overrides only Caption, taking its text from a resource key through ResourceFormatter.
 */
namespace SelsaRo.U8.Variation.History.EX
{
    using System;
    using Selsaro.U8.Framework.VMG;
    using SelsaRo.U8.Framework.Resource;

    [Serializable, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("C2EEB4F6-EDBC-3ECD-9553-84439F9BC81B")]
    public class EXVariationBillType : DBVariationBillType
    {
        /// <summary>
        /// Null until DisplayCategories is first read, then cached and reused.
        /// </summary>
        private IVariationDisplayCategory[] _displaies;

        public EXVariationBillType(): base("EX")
        {
        }

        public override IVariationDisplayCategory[] DisplayCategories
        {
            get
            {
                // Built only once, so later reads return the same array and the same four category
                // objects.
                if (_displaies == null)
                {
                    // VariationBillTables must hold at least four entries here. Each category
                    // takes the table at its own index, so reordering these lines changes which
                    // table a caption describes.
                    _displaies = new IVariationDisplayCategory[4];

                    _displaies[0] = new EXOrderDisplayCategory(this.VariationBillTables[0]);
                    _displaies[1] = new EXDetailsDisplayCategory(this.VariationBillTables[1]);
                    _displaies[2] = new EXAssistantDisplayCategory(this.VariationBillTables[2]);
                    _displaies[3] = new EXMarkDisplayCategory(this.VariationBillTables[3]);
                }
                return _displaies;
            }
        }
    }

    [Serializable]
    class EXOrderDisplayCategory : VariationDisplayCategory
    {
        
        public EXOrderDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }
        /// <summary>
        /// The getter formats the resource text on every read and does not read base.Caption, so a
        /// value assigned through the setter is stored in the base but not returned here.
        /// </summary>
        public override string Caption
        {

            get
            {              
                return ResourceFormatter.Format(CResource.CreateResource("SELSARO.U8.EX.VOUCHERITEMS.EX_ORDER_HISTORY"));     
            }
            set
            {
                base.Caption = value;
            }
        }

        
    }


    [Serializable]
    class EXDetailsDisplayCategory : VariationDisplayCategory
    {
        
        public EXDetailsDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }

        /// <summary>
        /// Same caption pattern as EXOrderDisplayCategory; this category is paired with table index
        /// 1.
        /// </summary>
        public override string Caption
        {

            get
            {
                return ResourceFormatter.Format(CResource.CreateResource("SELSARO.U8.EX.VOUCHERITEMS.EX_ORDERDETAIL_HISTORY"));     
            }
            set
            {
                base.Caption = value;
            }
        }


    }

    [Serializable]
    class EXAssistantDisplayCategory : VariationDisplayCategory
    {
        
        public EXAssistantDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }

        /// <summary>
        /// Same caption pattern; paired with table index 2.
        /// </summary>
        public override string Caption
        {

            get
            {
                return ResourceFormatter.Format(CResource.CreateResource("SELSARO.U8.EX.VOUCHERITEMS.EX_ORDERASSISTANT_HISTORY"));     
            }
            set
            {
                base.Caption = value;
            }
        }


    }

    [Serializable]
    class EXMarkDisplayCategory : VariationDisplayCategory
    {
        
        public EXMarkDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }

        /// <summary>
        /// Same caption pattern; paired with table index 3.
        /// </summary>
        public override string Caption
        {

            get
            {
                return ResourceFormatter.Format(CResource.CreateResource("SELSARO.U8.EX.VOUCHERITEMS.EX_MARK"));     
            }
            set
            {
                base.Caption = value;
            }
        }
    }
}
