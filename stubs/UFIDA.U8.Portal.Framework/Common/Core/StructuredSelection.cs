// Stand-in for the portal's selection of one element.
namespace UFIDA.U8.Portal.Common.Core
{
	public partial class StructuredSelection : ISelection
	{
		public StructuredSelection(object element)
		{
			FirstElement = element;
		}

		public object FirstElement { get; private set; }
	}
}
