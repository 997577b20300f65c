// Stand-in for the Infragistics horizontal alignment.
namespace Infragistics.Win
{
	public enum HAlign
	{
		Default,
		Left,
		Center,
		Right
	}
}
