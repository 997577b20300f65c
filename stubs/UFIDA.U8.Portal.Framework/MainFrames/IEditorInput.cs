// Stand-in for the portal's editor input: what an editor part is opened on.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IEditorInput
	{
	}
}
