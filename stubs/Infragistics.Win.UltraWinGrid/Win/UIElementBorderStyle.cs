// Stand-in for the Infragistics border styles.
namespace Infragistics.Win
{
	public enum UIElementBorderStyle
	{
		Default,
		None,
		Solid
	}
}
