/*
 * Entry point for the database upgrade tool. Main parses the command line into static flags, and
 * the constructor checks the stored connection settings, showing the settings dialog when needed.
 * It then runs MainForm either hidden or as a dialog. The exit code is the form's SuccessFlag; an
 * exception escaping the upgrade is only logged, leaving the code 0.
 */
using System;

namespace DBEnginSys
{
	public class MainClass
	{
		private static bool _bHide=true;
		private static string _questionID="";
		private static bool _bShowConfig=false;
		private static bool _bCancel=false;


		private int _successFlag=0;

		public MainClass()
		{
			try
			{
				AutoUpgrade();
			}
			catch(Exception exc)
			{
				Common.WriteServieLog(exc.Message);
			}
		}

		/// <summary>
		/// 主函数
		/// </summary>
		/// <param name="args">-all:升级所有的problem配置文件,-n:xx-yyyymmdd-44444,升级问题号为44444的配置文件
		/// -o:显示升级窗体;参数少于两个时先显示配置窗体</param>
		/// <returns>返回值为0时表示升级成功或未执行,返回值为25001时表示执行SQL脚本出错</returns>
		[STAThread]
		static int Main(string[] args)
		{		
			GetParam(args);
			MainClass MM=new MainClass();
			return MM._successFlag;
		}
	
		private static void GetParam(string[] args)
		{
			// With fewer than two arguments the settings dialog is always shown first and all
			// questions are upgraded visibly.
			if(args.Length<2)
			{
				_bHide=false;
				_questionID="all";
				_bShowConfig=true;
				return;
			}			
			string[] param=null;
			string[] aer=null;
			char[] c1={':'};
			char[] c2={'-'};
			string tmp="";
			try
			{			
				// Each argument is split at ':'. For "-n:ab-12-q7" the first two dash pieces are
				// removed, leaving "q7"; a value with no dash throws and is reported in a message
				// box. Without -all or -n the question ID stays empty.
				for(int i=0;i<args.Length;i++)
				{
					param=args[i].Split(c1);
					switch(param[0].Trim().ToLower())
					{
						case "-o":
							_bHide=false;
							break;
						case "-all":
							_questionID="all";
							break;
						case "-n":
							if(param.Length>1)
							{
								tmp=param[1].Trim().ToLower();
								aer=tmp.Split(c2);
								_questionID=tmp.Replace(aer[0]+"-"+aer[1]+"-","");
							}
							break;
					}
				}
			}
			catch(Exception exc)
			{
				System.Windows.Forms.MessageBox.Show("调用DBEnginsys参数错误，"+exc.Message);
			}
		}

		private void AutoUpgrade()
		{
			CheckConfig();
			// Cancelling the settings dialog ends the run without upgrading, and the exit code
			// stays 0.
			if(_bCancel)
			{
				return;
			}
			
			MainForm frmMain=new MainForm(_bHide);

			frmMain.QuestionID=_questionID;
			// Hidden runs call the upgrade directly; visible runs start it from the form's first
			// Activated event inside ShowDialog.
			if(_bHide)
			{
				frmMain.AutoUpgrade();
			}
			else
			{
				frmMain.ShowDialog();
			}
			_successFlag=frmMain.SuccessFlag;
		}

		private void CheckConfig()
		{
			try
			{
				// The dialog appears when settings files are missing or forced, when settings are
				// incomplete (no account, no server, or no user name without Windows auth), or
				// when the connection check fails. Settings are not rechecked afterwards, and
				// errors here only show a message before the upgrade proceeds.
				if(!SpusConfig.ConfigFilesExists()||_bShowConfig)
				{
					ShowConfig();
					return;
				}
				SpusConfig spusConfig=new SpusConfig();
				if(spusConfig.UFDataList.Count==0
					||spusConfig.ServerName.Length==0
					||(!spusConfig.WindowsAuth && spusConfig.UserName.Length==0))
				{
					ShowConfig();
					return;
				}
				string cannotConnectDB="";
				if(DBAccess.CheckConfigData(spusConfig,out cannotConnectDB)==false)
				{
					System.Windows.Forms.MessageBox.Show(cannotConnectDB+"\n需要重新配置升级信息");
					ShowConfig();
					return;
				}
			}
			catch(Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(exc.Message);
			}

		}

		private void ShowConfig()
		{
			ConfigForm configFrm=new ConfigForm();
			configFrm.ShowDialog();
			if(configFrm.DialogResult != System.Windows.Forms.DialogResult.OK)
			{
				_bCancel=true;
				Common.WriteServieLog("当前问题号为:"+_questionID+" 用户取消升级");
			}
			configFrm.Dispose();
			configFrm =null;
		}
	}
}
