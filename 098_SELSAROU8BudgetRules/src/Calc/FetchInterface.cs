/*
 * Runs an automatic fetch calculation through a class that carries a fixed GUID and a dual class
 * interface for COM clients. Init builds a LoginData from an OLE DB connection string, filling
 * server, account and year from that connection whenever the passed value is empty, and creates a
 * FetchCalc flagged for automatic fetch. Fetch then loads the fetch plan stored under the function
 * ID given to Init and passes its period range and item codes to that FetchCalc, so Init must run
 * first.
 */
namespace SELSARO.U8.Budget.Rules.Calc
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices ;
	using SELSARO.U8.Budget.SystemFramework;
	using SELSARO.U8.Budget.SystemFramework.Utility ;
	using SELSARO.U8.Budget.BO;
	using BGEnum = SELSARO.U8.Budget.BO.BGEnum;
	using SELSARO.U8.Budget.Rules.Calc;
	using SELSARO.U8.Budget.Access ;

	/// <summary>
	/// 抽取计算接口
	/// </summary>
	/// 
	[System.Runtime.InteropServices.Guid("e7a1b208-06e3-45e0-8bcd-fcab8ba7dd4f"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class FetchInterface
	{
		private LoginData mLogin;
		private FetchCalc mFetchCalc;
		private string mfunctionID;

		public FetchInterface()
		{
		}

		/// <summary>
		/// An empty string, not null, triggers each lookup from the connection; in both year
		/// branches the operating date is set to the last day of the chosen year.
		/// </summary>
		public void Init(  string cOleDBConnStr ,string server , string accountID , string yearID , string functionID )
		{
			LoginData szLogin = new LoginData();
			szLogin.AccountDatabaseConnectionString =  szLogin.GetSqlConnStr( cOleDBConnStr );

			if(server=="")
					szLogin.Server=LoginData.GetServerName(szLogin.AccountDatabaseConnectionString);
			else
					szLogin.Server=server;
			//帐套
			if (accountID=="")
					szLogin.AccountID=LoginData.GetAccID(szLogin.AccountDatabaseConnectionString);
			else
					szLogin.AccountID=accountID;

			szLogin.DataSource=szLogin.AccountID;

			//年度
			if (yearID=="")
			{
				szLogin.YearID=LoginData.GetYear(szLogin.AccountDatabaseConnectionString);
				szLogin.OpDate =szLogin.YearID + "-12-31";
			}
			else
			{
				szLogin.YearID=yearID;
				szLogin.OpDate=szLogin.YearID + "-12-31";
			}

			//登录数据
			mLogin=szLogin;
			mLogin.IsUseU8Login=false;

			//实例化公式计算
			mFetchCalc = new FetchCalc(szLogin, null);
			mFetchCalc.IsAutoFetch = true;

			this.mfunctionID=functionID;

		}

		//抽取
		public void Fetch()
		{

			try{

				FetchJobAccess jobaccess = new FetchJobAccess(mLogin,null);
				FetchJobData jobdata = jobaccess.GetFetchPlanDataByPlanID(this.mfunctionID);
                LogFile.WriteLog("自动抽取方案号:" + this.mfunctionID);
                LogFile.WriteLog("自动抽取项目的个数:" + jobdata.ItemCodes.Count.ToString());
				Hashtable itemTable=new Hashtable();
				for(int i=0;i<jobdata.ItemCodes.Count;i++)
				{
					// Item codes serve as both key and value; a duplicate code makes Add throw, so
					// the whole calculation is skipped and only logged.
					itemTable.Add(jobdata.ItemCodes[i],jobdata.ItemCodes[i]);
				}
				mFetchCalc.Calc( jobdata.BeginPeriod, jobdata.EndPeriod, itemTable);

			}
			catch(Exception e1)
			{
				// Any failure in loading the plan or calculating ends here and is only written to
				// the log; callers see no exception.
				LogFile.WriteLog("自动抽取出错:" + e1.Message);
			}			

		}
	}
}
