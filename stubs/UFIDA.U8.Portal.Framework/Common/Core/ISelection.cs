// Stand-in for the portal's selection: what is selected in a viewer.
namespace UFIDA.U8.Portal.Common.Core
{
	public partial interface ISelection
	{
		object FirstElement { get; }
	}
}
