/*
 * Declares text sizing settings: multi-line display, fixed height and a stored bound height.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IBound 的摘要说明。
	/// </summary>
	public interface IBound 
	{
		bool MultiLine
		{
			get;
			set;
		}

		bool FixHeight
		{
			set;
			get;
		}
		int ReadBoundHeight
		{
			set;
			get;
		}
	}

}
