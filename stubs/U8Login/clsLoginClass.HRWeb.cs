// Stand-in for the U8Login COM class clsLoginClass: the member the HR self-service test page reads. The system
// administrator is the operator "admin".
namespace U8Login
{
	public partial class clsLoginClass
	{
		public bool IsAdmin
		{
			get { return string.Equals(cUserId, "admin", System.StringComparison.OrdinalIgnoreCase); }
		}
	}
}
