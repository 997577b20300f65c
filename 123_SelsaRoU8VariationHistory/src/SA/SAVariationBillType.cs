/*
 * Defines the sales order variation bill type by passing the code "SO" to its base. It builds its
 * two display categories lazily on first read.
 */
namespace SelsaRo.U8.Variation.History.SA
{
	using System;
	using System.Runtime.InteropServices.Expando;
	

	using Selsaro.U8.Framework.VMG;
	
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("C2EEB4F6-EDBC-3ECD-9553-84439F9BC81A")]
	public class SAVariationBillType : DBVariationBillType 
	{ 
		private IVariationDisplayCategory[] _displaies;
		public SAVariationBillType() : base("SO"){}


        public override IVariationDisplayCategory[] DisplayCategories
        {
            get 
            {
                // The array is built once and cached in the field, so later reads return the same
                // category instances.
                if (_displaies == null)
                {
                    _displaies = new IVariationDisplayCategory[2];
                    // Table 0 feeds the main category and table 1 the detail category, so the
                    // array order follows the table order.
                    _displaies[0] = new SOMainDisplayCategory(this.VariationBillTables[0]);
                    _displaies[1] = new SODetailsDisplayCategory(this.VariationBillTables[1]);
                }
                return _displaies;
            }
        }
	}
}
