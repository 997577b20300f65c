// Stand-in for the U8Login COM interface clsLogin: the members the HR parts read.
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>The account database connection (OLE DB form).</summary>
		string UfDbName { get; }
		string cAcc_Id { get; }
		string cIYear { get; }
		short iMonth { get; }
		string cUserName { get; }
		string cUserPassWord { get; }
		string cEmployeeId { get; }
		string dbServerName { get; }
		clsAuditor cAuditor { get; }

		/// <summary>The message of the last refused or failed call.</summary>
		string ShareString { get; }

		/// <summary>Takes the session of a portal sign-in from its token.</summary>
		bool ConstructLogin(string userToken);

		/// <summary>Takes (flag -1) or gives back (flag 0) a licence seat of a function.</summary>
		bool TaskExec(string taskId, int flag, short year);

		void ClearError();
	}
}
