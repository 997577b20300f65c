// Stand-in for the portal's editor part interface.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IEditorPart : IPart
	{
	}
}
