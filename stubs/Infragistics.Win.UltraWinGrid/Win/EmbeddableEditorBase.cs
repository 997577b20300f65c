// Stand-in for the Infragistics cell editor base: a column without one edits with the default editor.
namespace Infragistics.Win
{
	public abstract partial class EmbeddableEditorBase
	{
	}
}
