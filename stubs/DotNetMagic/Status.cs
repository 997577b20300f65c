// Stand-in for the DotNetMagic Status value: Yes, No, or the control's own default.
namespace Crownwood.DotNetMagic.Controls
{
	public enum Status
	{
		Default,
		Yes,
		No
	}
}
