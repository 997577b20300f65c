// Stand-in for the portal's editor part: a part opened on an editor input.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public abstract partial class EditorPart : AbstractPart, IEditorPart
	{
		protected EditorPart(string id)
			: base(id)
		{
		}
	}
}
