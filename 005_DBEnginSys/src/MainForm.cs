/*
 * Runs the upgrade in three steps: read local settings into a new DBConfig, load the config files,
 * then hand both to DBAccess to execute the scripts. Hidden, MainClass calls AutoUpgrade directly;
 * visible, the first activation starts it and progress text is appended to the text box.
 * SuccessFlag ends as 25001 only when script execution throws; every other outcome leaves 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DBEnginSys
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;
		DBConfig dbConfig=null;
		SpusConfig spusConfig=null;
		private int successFlag=0;
		private bool bHide=true;
		private string questionID="";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private bool bFirstShow=true;
		#region properties
		public int SuccessFlag
		{
			get
			{
				return successFlag;
			}
		}
		public  bool BHide
		{
			set
			{
				bHide=value;
			}
		}
	
		public string QuestionID
		{
			set
			{
				questionID=value;
			}
		}
		public SpusConfig SpusConfigObj
		{
			set
			{
				spusConfig=value;
			}
		}
		#endregion

		public MainForm(bool hide)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			bHide=hide;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 16);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(392, 344);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 381);
			this.Controls.Add(this.textBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据库升级程序";
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		public int AutoUpgrade()
		{	
			dbConfig=new DBConfig(questionID);
			if(GetSpusConfig()==false)
			{
				// Each step logs its own failure, may show a message box and sets successFlag, so
				// AutoUpgrade simply stops at the first false.
				return successFlag;
			}
			if(GetDBConfig()==false)
			{
				return successFlag;
			}
			if(ExecuteSql()==false)
			{
				return successFlag;
			}
			ShowMsg("升级成功\r\n","",-1);
			if(!bHide)
			{
				MessageBox.Show(Common.GetResource("UpgradeSuccess"),"DBEngin",MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Common.WriteServieLog(null);
			successFlag=0;
			return successFlag;
		}
		public void UserUpgrade()
		{

		}

		/// <summary>
		/// 获取本机配置信息
		/// </summary>
		private bool GetSpusConfig()
		{
			try
			{
				ShowMsg("开始读取系统配置文件\r\n","",-1);
				spusConfig=new SpusConfig();
				// When the read settings do not enable auto-upgrade, the thrown exception lands in
				// the catch below, which logs it and returns false with successFlag 0.
				if(!spusConfig.AutoUpgrade)
				{
					throw new Exception("未配置本机升级数据库服务器！");
				}
				// The account list and setup path must reach dbConfig before GetDBConfig, since
				// GetConfig builds script paths and per-account databases from them.
				dbConfig.UFDataList=spusConfig.UFDataList;
				if(dbConfig.UFDataList.Count==0)
				{
					ShowMsg("未设置任何账套升级！\r\n","",-1);
					Common.WriteServieLog("未设置升级账套,升级取消！");
					return false;
				}
				dbConfig.SetupPath=spusConfig.SetupPath;
				return true;
			}
			catch(Exception exc)
			{
				ShowMsg("读取系统配置文件出错！"+exc.Message+"\r\n","",-1);
				if(!bHide)
				{
					MessageBox.Show(Common.GetResource("ConfigError"),"DBEngin",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}			
				Common.WriteServieLog("读取系统配置文件出错！" + exc.Message);
				successFlag=0;
				return false;
			}
		}
		/// <summary>
		/// 获取数据库升级配置文件
		/// </summary>
		private bool GetDBConfig()
		{
			try
			{
				ShowMsg("开始读取数据库升级配置文件config*.xml\r\n","",-1);
				dbConfig.GetConfig();
				return true;
			}
			catch(Exception exc)
			{
				ShowMsg("读取数据库升级配置文件config.xml出错！" + exc.Message+"\r\n","",-1);
				if(!bHide)
				{
					MessageBox.Show(Common.GetResource("ConfigError"),"DBEngin",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				Common.WriteServieLog("读取数据库升级配置文件config.xml出错！" + exc.Message);
				successFlag=0;
				return false;
			}
		}
		/// <summary>
		/// 执行sql脚本
		/// </summary>
		private bool ExecuteSql()
		{	
			try
			{
				ShowMsg("开始执行SQL脚本\r\n","",-1);

				DBAccess access=new DBAccess();
				// ShowMsg has the signature of DBAccess's progress event, so messages raised
				// during script execution appear in the text box.
				access.ProcessMsg+=new DBAccess.ProcessEventHandler(ShowMsg);
				access.ExcuteSqlFile(dbConfig,spusConfig,bHide);
				return true;
			}
			catch(Exception exc)
			{
				ShowMsg("执行SQL脚本出错！"+exc.Message+"\r\n","",-1);
				if(!bHide)
				{
					MessageBox.Show(Common.GetResource("ErrorInWindows"),"DBEngin",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}				
				Common.WriteServieLog("执行SQL脚本出错！"+exc.Message);
				successFlag=25001;
				return false;
			}
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
		}

		private void ShowMsg(string txt,string fileName,int icount)
		{
			// Hidden runs drop every message. DoEvents lets the form repaint while the upgrade
			// runs on the UI thread from the Activated handler.
			if(!bHide)
			{
				textBox1.Text+=txt;
				this.textBox1.SelectionStart=textBox1.Text.Length;
				this.textBox1.ScrollToCaret();
				textBox1.Focus();
				Application.DoEvents();
			}			
		}

		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			try
			{
				this.textBox1.Left =20;
				this.textBox1.Top =20;
				// Keeps a 20-pixel left and top margin; width and height are taken from the outer
				// form size.
				this.textBox1.Width =this.Width-40;
				this.textBox1.Height =this.Height-80;
			}
			catch{}
		}

		
		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			// Activated fires each time the window regains focus, so this flag limits the upgrade
			// to the first activation.
			if(bFirstShow)
			{
				bFirstShow=false;
				successFlag=AutoUpgrade();
				this.Activate();
			}
		}
	}
}
