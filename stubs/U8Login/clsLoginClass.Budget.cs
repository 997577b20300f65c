// Stand-in for the U8Login COM class clsLoginClass (members the budget system reads): no portal runs
// here, so no account is signed in and ShutDown has nothing to close.
namespace U8Login
{
	public partial class clsLoginClass : _clsLogin
	{
		private string accName = "";

		public string cAccName
		{
			get { return accName; }
		}

		public void ShutDown()
		{
			accName = "";
		}
	}
}
