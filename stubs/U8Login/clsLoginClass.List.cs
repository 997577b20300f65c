// Stand-in for the U8Login COM class clsLoginClass: the application server of the login, as ConstructLogin takes it.
namespace U8Login
{
	public partial class clsLoginClass
	{
		public string cServer
		{
			get { return serverName; }
		}
	}
}
