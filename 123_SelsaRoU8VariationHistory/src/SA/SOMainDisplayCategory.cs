/*
 * Display category for the sales order main table. Its caption comes from the same resource key as
 * the detail category, so both show the same text.
 */
namespace SelsaRo.U8.Variation.History.SA
{
	using System;
	using Selsaro.U8.Framework.VMG;
	using System.Runtime.InteropServices.Expando;

    using SelsaRo.U8.Framework.Resource;

	[Serializable()]
	internal class SOMainDisplayCategory : VariationDisplayCategory
	{
		public SOMainDisplayCategory(IVariationBillTable table):base(table){}

        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(CResource.CreateResource( "U8.PUB.UAMENU.13772"));
            }
            set
            {
                base.Caption = value;
            }
        }

	}
}
