namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Marks the elements that belong on a voucher form (labels, text boxes, grids, ...), as
	/// opposed to the report elements marked IGeneral.
	/// </summary>
	public interface IVoucherDrawing
	{
	}
}
