// Stand-in for the Infragistics property change information: the id of the changed property.
namespace Infragistics.Win
{
	public partial class PropChangeInfo
	{
		public PropChangeInfo(object propId)
		{
			PropId = propId;
		}

		public object PropId { get; private set; }
	}
}
