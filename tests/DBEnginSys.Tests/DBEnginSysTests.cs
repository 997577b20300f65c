/*
 * Drives parts of the patch tool against settings that WriteSettings puts in the shared settings
 * folder. It checks return values, private fields read by reflection, and the text the tool
 * appends to DBLog.txt, which LogAfter cuts out. The constructor records both settings files, and
 * Dispose restores or deletes them. Each test also gets its own temporary setup folder, which
 * Dispose removes.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DBEnginSys;
using Xunit;

namespace DBEnginSys.Tests
{
	/// <summary>
	/// The patch tool reads SpusConfig.xml and SpusCscInfo.xml from the common application data folder (/usr/share under
	/// Mono): each test writes its own and the originals come back afterwards. No SQL Server runs here, so the settings name
	/// this machine with a short connect timeout and the runs end at the connection.
	/// </summary>
	public class DBEnginSysTests : IDisposable
	{
		static readonly string csc = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/UFIDASPUS/csc/";
		static readonly string appBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
		/// <summary>
		/// Maps each file name to its earlier text, or to null when the file did not exist, so
		/// Dispose can tell whether to restore it or delete it.
		/// </summary>
		readonly Hashtable saved = new Hashtable();
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets a fresh folder; the "N"
		/// format keeps the Guid to 32 hex digits with no dashes.
		/// </summary>
		readonly string setup = Path.Combine(Path.GetTempPath(), "dbengin-" + Guid.NewGuid().ToString("N"));

		public DBEnginSysTests()
		{
			Directory.CreateDirectory(csc);
			foreach (string f in new[] { "SpusConfig.xml", "SpusCscInfo.xml" })
			{
				saved[f] = File.Exists(csc + f) ? File.ReadAllText(csc + f) : null;
			}
			Directory.CreateDirectory(setup + "/Admin/UFDBTMP");
		}

		public void Dispose()
		{
			foreach (DictionaryEntry e in saved)
			{
				if (e.Value == null) File.Delete(csc + e.Key); else File.WriteAllText(csc + e.Key, (string)e.Value);
			}
			Directory.Delete(setup, true);
		}

		static void WriteSettings(string database, string update = "y", string auth = "0", string version = "8.72", string setupPath = null)
		{
			// Values go into attribute text as they are, so none may hold a quote, an ampersand or
			// an angle bracket; the timeout rides on the server name into the connection string.
			File.WriteAllText(csc + "SpusConfig.xml", "<configuration><csc><updatesetting updatedatabase=\"" + update + "\"><dbauthinfo dbserver=\"localhost;Connect Timeout=1\" database=\"" + database
				+ "\" authmethod=\"" + auth + "\" username=\"sa\" userpwd=\"pw\" /></updatesetting></csc></configuration>");
			File.WriteAllText(csc + "SpusCscInfo.xml", "<userinfotoken><selsaro name=\"u8\"><setupinfo minorversion=\"" + version + "\" setuppath=\"" + (setupPath ?? appBase) + "\" /></selsaro></userinfotoken>");
		}

		static string LogAfter(Action action)
		{
			string log = appBase + "DBLog.txt";
			// Only text past the old length is returned, and with no log yet that start is 0; the
			// action must create the log, or OpenRead throws.
			long start = File.Exists(log) ? new FileInfo(log).Length : 0;
			action();
			using (FileStream s = File.OpenRead(log))
			{
				s.Position = start;
				return new StreamReader(s).ReadToEnd();
			}
		}

		/// <summary>Closes each message box the code shows, as a user pressing OK would.</summary>
		static int WithMessageBoxesClosed(Func<int> run)
		{
			// A Windows Forms timer ticks on the UI thread every 200 ms, and only while messages
			// are pumped, as inside a modal box that run opens.
			using (Timer t = new Timer { Interval = 200 })
			{
				t.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
					{
						if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; }
					}
				};
				t.Start();
				return run();
			}
		}

		static object Field(object target, string name)
		{
			Type type = target as Type ?? target.GetType();
			return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target is Type ? null : target);
		}

		[Fact]
		public void SettingsWindowShowsTheSavedSettings()
		{
			WriteSettings("", auth: "0");
			using (ConfigForm form = new ConfigForm())
			{
				// Show is needed for the Visible check below, since a control reports Visible as
				// false while its form is hidden.
				form.Show();
				Assert.Equal("升级设置", form.Text);
				Assert.Equal("localhost;Connect Timeout=1", form.Controls.Find("txtServer", true)[0].Text);
				Assert.Equal("sa", form.Controls.Find("txtUserName", true)[0].Text);
				Assert.Equal("pw", form.Controls.Find("txtUserPwd", true)[0].Text);
				Assert.False(((CheckBox)form.Controls.Find("chkWindows", true)[0]).Checked);
				Assert.True(form.Controls.Find("pnAuth", true)[0].Visible);
			}
		}

		[Fact]
		public void HiddenUpgradeRunsTheShippedPatchAndReturns25001WhenItsDatabaseFails()
		{
			WriteSettings("UFDATA_001_2024");
			int flag = 0;
			// Runs hidden mode for all questions: the connection to the named account fails within
			// the one-second timeout, any message box is closed, and the run returns 25001.
			string log = LogAfter(() => flag = WithMessageBoxesClosed(() => new MainForm(true) { QuestionID = "all" }.AutoUpgrade()));
			Assert.Equal(25001, flag);
			Assert.Contains("当前问题号为:all 配置文件数量为:1", log);
			Assert.Contains("开始升级数据库 UFDATA_001_2024", log);
			Assert.Contains("执行SQL脚本出错！", log);
			Assert.DoesNotContain("升级成功", log);
		}

		[Fact]
		public void SettingsThatStopTheRunReturn0AndAreLogged()
		{
			// Even padded and upper-case, " N " still stops the run; each stopping setting returns
			// 0 and logs its own line.
			WriteSettings("UFDATA_001_2024", update: " N ");
			string log = LogAfter(() => Assert.Equal(0, new MainForm(true) { QuestionID = "all" }.AutoUpgrade()));
			Assert.Contains("读取系统配置文件出错！未配置本机升级数据库服务器", log);

			WriteSettings(" | ");
			log = LogAfter(() => Assert.Equal(0, new MainForm(true) { QuestionID = "all" }.AutoUpgrade()));
			Assert.Contains("未设置升级账套,升级取消！", log);

			WriteSettings("UFDATA_001_2024", setupPath: setup + "/none");
			log = LogAfter(() => Assert.Equal(0, new MainForm(true) { QuestionID = "all" }.AutoUpgrade()));
			Assert.Contains("读取数据库升级配置文件config.xml出错！获取Config文件错误", log);
		}

		[Fact]
		public void ConfigFilesAreOrderedAndTheirScriptsGoToEachDatabase()
		{
			string dir = setup + "/Admin/UFDBTMP/";
			File.WriteAllText(dir + "config.xml", "<c><ufsystem><f>s.sql</f></ufsystem></c>");
			// gone.sql has no file and d__new.sql is left out too, so only d_cn.sql and the
			// ufdatadll name reach that account database.
			File.WriteAllText(dir + "config-2-20100101-300.xml", "<c><UFDATA><f>d_cn.sql</f><f>gone.sql</f><f>d__new.sql</f></UFDATA><ufdatadll><f>Patch.Upgrade</f></ufdatadll></c>");
			File.WriteAllText(dir + "config-1-20100302-200.xml", "<c><ufmeta><f>m.sql</f></ufmeta></c>");
			File.WriteAllText(dir + "config-1-20100301-100.xml", "<c><u8workflow><f>w.sql</f></u8workflow></c>");
			// This file, configuration.xml and config-100.xml stay out of the run, and the padded,
			// upper-case " ALL " still selects the numbered files.
			File.WriteAllText(dir + "config-x-20100101-1.xml", "<c />");
			File.WriteAllText(dir + "configuration.xml", "<c />");
			File.WriteAllText(dir + "config-100.xml", "<c />");
			foreach (string f in new[] { "s.sql", "d_cn.sql", "d__new.sql", "m.sql", "w.sql" }) File.WriteAllText(dir + f, "select 1");

			DBConfig config = new DBConfig(" ALL ") { SetupPath = setup, UFDataList = new ArrayList { "UFDATA_001_2024", "UFDATA_002_2024", "UFDATA_001_2025" } };
			config.GetConfig();
			Assert.Equal(new[] { "config.xml", "config-1-20100301-100.xml", "config-1-20100302-200.xml", "config-2-20100101-300.xml" }, config.ConfigFiles.ToArray());
			string[] names = new string[config.DatabaseList.Count];
			for (int i = 0; i < names.Length; i++) names[i] = ((Database)config.DatabaseList[i]).DBName;
			// UFSystem comes first, and each account is followed by ufmeta for its number only the
			// first time that number appears, so 001 twice gives one ufmeta_001; three fixed
			// databases close the list.
			Assert.Equal(new[] { "UFSystem", "UFDATA_001_2024", "ufmeta_001", "UFDATA_002_2024", "ufmeta_002", "UFDATA_001_2025", "u8workflow", "UFMOM", "UFReport" }, names);
			string scripts = setup + "\\Admin\\UFDBTMP\\";
			Assert.Equal(new object[] { scripts + "s.sql" }, ((Database)config.DatabaseList[0]).SqlFiles.ToArray());
			Assert.Equal(new object[] { scripts + "d_cn.sql", "Patch.Upgrade" }, ((Database)config.DatabaseList[5]).SqlFiles.ToArray());
			Assert.Equal(new object[] { scripts + "m.sql" }, ((Database)config.DatabaseList[4]).SqlFiles.ToArray());
			Assert.Equal(new object[] { scripts + "w.sql" }, ((Database)config.DatabaseList[6]).SqlFiles.ToArray());

			DBConfig one = new DBConfig("100") { SetupPath = setup, UFDataList = new ArrayList() };
			one.GetConfig();
			Assert.Equal(new[] { "config-100.xml" }, one.ConfigFiles.ToArray());
		}

		[Fact]
		public void ArgumentsChooseTheModeAndTheProblemNumber()
		{
			MethodInfo getParam = typeof(MainClass).GetMethod("GetParam", BindingFlags.NonPublic | BindingFlags.Static);
			// GetParam keeps its result in static fields, so each call below starts from what the
			// one before it left.
			getParam.Invoke(null, new object[] { new[] { "-all" } });
			Assert.Equal(true, Field(typeof(MainClass), "_bShowConfig"));
			Assert.Equal(false, Field(typeof(MainClass), "_bHide"));

			// _bHide is set first so the next call shows that "-N:" leaves it set; the question
			// number is the last dash-separated field.
			typeof(MainClass).GetField("_bHide", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
			getParam.Invoke(null, new object[] { new[] { "-all", "-N:xx-20100301-44444" } });
			Assert.Equal("44444", Field(typeof(MainClass), "_questionID"));
			Assert.Equal(true, Field(typeof(MainClass), "_bHide"));
			getParam.Invoke(null, new object[] { new[] { "-n:xx-20100301-44444", "-o" } });
			Assert.Equal(false, Field(typeof(MainClass), "_bHide"));
		}

		[Fact]
		public void LanguageFilterAppliesToAccountDatabasesFrom870On()
		{
			DBAccess access = new DBAccess();
			ArrayList languages = new ArrayList { "cn", "en" };
			// From 8.72 on, an account database file passes only if its language is in the list;
			// a_en__up.sql counts as en, and an empty list passes every file.
			typeof(DBAccess).GetField("u8Version", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(access, "8.72");
			Assert.True(access.LanguageMatch("UFDATA_001_2024", @"c:\p\a_cn.sql", languages));
			Assert.True(access.LanguageMatch("UFDATA_001_2024", @"c:\p\a_en__up.sql", languages));
			Assert.True(access.LanguageMatch("UFDATA_001_2024", @"c:\p\a_nl.sql", new ArrayList()));
			Assert.False(access.LanguageMatch("UFDATA_001_2024", @"c:\p\a_tw.sql", languages));
			// UFSystem is not an account database, so its files pass whatever their language.
			Assert.True(access.LanguageMatch("UFSystem", @"c:\p\a_tw.sql", languages));
			typeof(DBAccess).GetField("u8Version", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(access, "8.61");
			Assert.True(access.LanguageMatch("UFDATA_001_2024", @"c:\p\a_tw.sql", languages));
		}

		[Fact]
		public void SettingsFileGivesTheAccountsAndConnectionStrings()
		{
			// The two spellings of the first account collapse to one entry, and the empty field
			// between the bars is dropped; auth "1" gives integrated security, and 8.72.0001 is
			// cut to "8.72.".
			WriteSettings("ufdata_001_2024| UFDATA_001_2024||UFDATA_002_2024 ", auth: "1", version: "8.72.0001");
			SpusConfig config = new SpusConfig();
			Assert.Equal(new object[] { "UFDATA_001_2024", "UFDATA_002_2024" }, config.UFDataList.ToArray());
			Assert.True(config.AutoUpgrade);
			Assert.Equal("Persist Security Info=False;integrated security=SSPI;Data Source=localhost;Connect Timeout=1;Initial Catalog=", config.SqlClientConnectionStr);
			Assert.Equal("Provider=SQLOLEDB.1;" + config.SqlClientConnectionStr, config.AdoConnectionStr);
			Assert.Equal("8.72.", config.U8Version);

			// "1 " with a trailing space is not read as "1", so the sa login and password go into
			// the string.
			WriteSettings("UFDATA_001_2024", auth: "1 ");
			Assert.Equal("Persist Security Info=False;User ID=sa;pwd=pw;Data Source=localhost;Connect Timeout=1;Initial Catalog=", new SpusConfig().SqlClientConnectionStr);

			File.Delete(csc + "SpusConfig.xml");
			Assert.Contains("未找到用友补丁系统配置文件", Assert.Throws<Exception>(() => new SpusConfig()).Message);
		}

		[Fact]
		public void ConnectionCheckNamesTheFailingDatabase()
		{
			WriteSettings("");
			string msg;
			Assert.True(DBAccess.CheckConfigData(new SpusConfig(), out msg));
			WriteSettings("UFDATA_001_2024");
			Assert.False(DBAccess.CheckConfigData(new SpusConfig(), out msg));
			Assert.StartsWith("数据库  连接不成功\n", msg);
		}

		[Fact]
		public void LogRecordsEachMessageAndSuccess()
		{
			// Each line, the heading included, starts with "--"; a null message writes the closing
			// line, followed by an extra Environment.NewLine.
			string log = LogAfter(() => { Common.WriteServieLog("第一步"); Common.WriteServieLog(null); });
			Assert.Contains("--运行数据库补丁升级数据库\n--第一步\n", log);
			Assert.EndsWith("--升级成功\n" + Environment.NewLine, log);
		}
	}
}
