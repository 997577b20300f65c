/*
 * Display category for the sales order detail table, whose caption comes from a resource key
 * rather than a stored value.
 */
using System;
using Selsaro.U8.Framework.VMG;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.Variation.History.SA
{
	using System;
	using Selsaro.U8.Framework.VMG;
	using System.Runtime.InteropServices.Expando;
	
	
    [Serializable()] 
	internal class SODetailsDisplayCategory : VariationDisplayCategory
	{
		public SODetailsDisplayCategory(IVariationBillTable table):base(table){}

        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(CResource.CreateResource( "U8.PUB.UAMENU.13772"));
            }
            set
            {
                // Writes still reach the base property, but the getter above ignores that value
                // and always returns the resource text.
                base.Caption = value;
            }
        }
	}
}
