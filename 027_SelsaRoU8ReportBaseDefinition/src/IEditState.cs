/*
 * Declares three edit-state flags for an element: Enabled, ReadOnly and ReferOnly.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
/// <summary>
/// IEditState 的摘要说明。
/// </summary>
	public interface IEditState 
	{
        bool Enabled
		{
			set;
			get;
		}
		bool ReadOnly
		{
			set;
			get;
		}
		bool ReferOnly
		{
			set;
			get;
		}
	}

}
