// Stand-in for the portal's view part: a part shown in the portal's view area.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public abstract partial class ViewPart : AbstractPart
	{
		protected ViewPart(string id)
			: base(id)
		{
		}
	}
}
