/*
 * Target detail that also carries its own item details, in a collection created empty with each
 * instance.
 */
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	public class TargetDetail:StructureDetail
	{
		private StructureDetailCollection itemDetails = new StructureDetailCollection();
		public  StructureDetailCollection ItemDetails
		{
			get
			{
				return itemDetails;
			}
		}
	}
}
