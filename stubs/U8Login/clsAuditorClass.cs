// Stand-in for the U8Login COM class clsAuditor: the operator of the login signs off.
namespace U8Login
{
	public partial class clsAuditorClass : clsAuditor
	{
		private string auditorId;

		public clsAuditorClass(string auditorId)
		{
			this.auditorId = auditorId;
		}

		public string AuditorId
		{
			get { return auditorId; }
		}
	}
}
