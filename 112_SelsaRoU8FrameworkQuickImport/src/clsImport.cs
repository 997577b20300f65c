/*
 * Menu entry point for the quick-import tool. The host passes an MDI parent form, a login object
 * and a menu id to ShowForm, which stores the parent and login and then either opens or reuses a
 * maximized MDI child form, or runs an inline action such as import, strategy removal, template
 * restore or log display. The static constructor runs before any of this; it sets the install path
 * and the shared HelpProvider through InitWnd, and every Model, ModelBak and ImportStrategy path
 * below is built from that path. Most child forms get SetHelpURL on Activated, which maps the
 * form's Name to a topic in the help file. Import and DeleteData both run DataImport.transimport
 * with the stored login, then offer the QueryLog form filtered by the token it returned. CheckForm
 * is the shared guard that reuses an open child with the same Name, and it relies on pForm, which
 * ShowForm sets.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Mono.Data.Sqlite;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Log;
using Interop.MultiLangPkg;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 快速导入工具的菜单入口类，根据菜单编号打开对应的功能窗口。
	/// </summary>
	internal class clsImport
	{
        /// <summary>
        /// Set by InitWnd to StartupPath plus "\QuickImport" and copied to MDIMain.g_InstallPath,
        /// which the methods below read. It stays empty if InitWnd fails before that assignment.
        /// </summary>
        public static string g_InstallPath = "";//用户储存导入工具的安装目录
        /// <summary>
        /// 作为本dll win32界面 的父窗口 
        /// </summary>
        public Form pForm;

		//保存教育版传入的登录实例
		internal static object U8login; //教育版的登录实例

        /// <summary>
        /// Created first in the static constructor, so it exists even when the later initialization
        /// steps throw. Only Import's catch block writes to it.
        /// </summary>
        private static LogService Log;

        /// <summary>
        /// Runs once, before the first use of the class. InitWnd runs before
        /// UserStrategy.ResetLogPath, so the install paths are already set when ResetLogPath runs.
        /// An exception is shown in a message box and not rethrown, so the class stays usable,
        /// possibly with an empty install path.
        /// </summary>
        static clsImport()
        {
            Log = new LogService("QuickImport");//进行初始化
            try
            {
                InitWnd();
                UserStrategy.ResetLogPath();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// The multi-language services are filled lazily by InitMultiLangRes. They are static, so
        /// every instance shares the same wrapper and factory.
        /// </summary>
        public static _ILocalID localSrv = null;
        public static ResourceServiceWrapper resSrv = null;
        public static ResourceServiceFactoryClass resFactory = null;

		/// <summary>
		/// InitWnd normally creates this with the help file as HelpNamespace. ShowForm creates a
		/// bare provider, with no namespace, only when it is still null.
		/// </summary>
		static HelpProvider helpP = null;


        public clsImport()
        {            
           
        }

        /// <summary>
        /// Holds the last instance whose ShowForm call passed both null checks.
        /// </summary>
        public static clsImport mainObj = null;

		/// <summary>
		/// Returns false only when the parent form or the login is null, after showing a message.
		/// Any other call returns true, including an unknown menu id, which matches no case and
		/// does nothing. The login is overwritten on every call, in both this class and MDIMain.
		/// </summary>
		public bool ShowForm(Form FrmMdiParent, System.Object vbLogin, string cMenuId, string sXMLParam)
		{
            if (FrmMdiParent == null)
            {
                MessageBox.Show("FrmMdiParent不能为空");
                return false;
            }
            if (vbLogin == null)
            {
                MessageBox.Show("vbLogin不能为空");
                return false;
            }
            pForm = FrmMdiParent;

			//保存教育版传入的登录实例
			U8login = vbLogin;
            // MDIMain gets the same login object, so forms that read MDIMain.U8login and the code
            // here work against one session.
            MDIMain.U8login = vbLogin;
            clsImport.mainObj = this;
            if (helpP == null)
            {
                helpP = new HelpProvider();
            }
            switch (cMenuId)
			{
                // The ChoseModel form is created only to run OpenFile and is closed right after.
                // It is never shown and never added to the MDI parent.
                case "AA010102":
                    ChoseModel modelform = new ChoseModel();
                    modelform.OpenFile();
                    modelform.Close();
                    break;
                case "AA010101":
                    // The guard compares child Names. This new ChoseModel's Name is not set here,
                    // so a second menu click finds the open one only if the form class itself
                    // names it "ChoseModel".
                    if (this.CheckForm("ChoseModel"))
                        break;
                    ChoseModel frm = new ChoseModel();
                    frm.MdiParent = this.pForm;
                    frm.Activated += new EventHandler(SetHelpURL);
                    frm.Show();
                    frm.WindowState = FormWindowState.Maximized;
                    break;
                case "AA010103": //+恢复模板
                    this.ResumeModel();
                    break;
                // Like the other cases, an already open child is brought forward by CheckForm
                // instead of opening a duplicate.
                case "AA010401":
                    if (this.CheckForm("UserStrategy"))
                        break;
                    UserStrategy Ustrategy = new UserStrategy();
                    Ustrategy.Text = "方案设置";
                    Ustrategy.MdiParent = this.pForm;
                    Ustrategy.Activated += new EventHandler(SetHelpURL);
                    Ustrategy.WindowState = FormWindowState.Maximized;
                    Ustrategy.Show();
                    break;
                case "AA010402": //修改方案
                    this.EditStrategy();
                    break;
                case "AA010201":
                    if (this.CheckForm("DataImportDesign"))
                        break;
                    DataImportDesign DataImportForm = new DataImportDesign();
                    DataImportForm.MdiParent = this.pForm;
                    DataImportForm.Activated += new EventHandler(SetHelpURL);
                    DataImportForm.Show();
                    DataImportForm.WindowState = FormWindowState.Maximized;
                    break;
				// Runs the strategy-driven import in Import, including the login fallback and the
				// log prompt.
				case "AA010202":
					//查询日志 => 导入
					this.Import();
					break;
				case "AA0105":
                    if (this.CheckForm("QueryLog"))
						break;
					QueryLog QueryForm = new QueryLog();
					QueryForm.MdiParent = this.pForm;
                    QueryForm.Activated += new EventHandler(SetHelpURL);
					QueryForm.WindowState = FormWindowState.Maximized;
					QueryForm.Show();
					break;
				case "AA0103":
                    if (this.CheckForm("DeleteData"))
						break;
					DeleteData DeleteForm = new DeleteData();
					// The Name is set explicitly so both CheckForm and SetHelpURL recognise this
					// form.
					DeleteForm.Name = "DeleteData";
					DeleteForm.MdiParent = this.pForm;
                    DeleteForm.Activated += new EventHandler(SetHelpURL);
					DeleteForm.WindowState = FormWindowState.Maximized;
					DeleteForm.Show();
					break;
                case "AA0201":
                    this.InventoryClear();
                    break;
                case "AA0202":
                    this.BatchClear();                    
                    break;
                case "AA05":
                    this.PEToLPTool();
                    break;
			}
			return true;
        }
        /// <summary>
        /// 打开这个页面的时候，就定位到ChM中的帮助主题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetHelpURL(object sender, EventArgs e)
        {
            // A form name that matches no case leaves strUrl empty, so the help keyword is set to
            // an empty topic.
            string strUrl = "";
            Form frm = (Form)sender;
            switch (frm.Name)
            {
                case "ChoseModel":
                    strUrl = "/2.使用指南/1.1打开模版.htm";
                    break;
                case "ManageStrategy":
                    strUrl = "/2.使用指南/3.1方案管理.htm";
                    break;
                case "UserStrategy":
                    strUrl = "/2.使用指南/3.2方案设置.htm";
                    break;
                case "DataImportDesign":
                    strUrl = "/2.使用指南/2.1数据导入设置.htm";
                    break;
                case "QueryLog":
                    strUrl = "/2.使用指南/4.导入日志查询.htm";
                    break;
                case "DeleteData":
                    strUrl = "/导入删除.htm";
                    break;
                case "FormInventoryClear":
                    strUrl = "/清理存货.htm";
                    break;
                case "FormBatchClear":
                    strUrl = "/清理批次档案.htm";
                    break;
                case "PEToLPTool":
                    strUrl = "/PE_conversion_LP.htm";
                    break;
               
                case "defautlt":
                    strUrl = "/1.基础/1.快速实施导入工具入门/快速导入工具入门.htm";
                    break; 
            }
            // With the Topic navigator, pressing F1 on the form opens strUrl as a page path inside
            // the help file set as HelpNamespace in InitWnd.
            helpP.SetHelpNavigator(frm, HelpNavigator.Topic);
            helpP.SetShowHelp(frm, true);
            helpP.SetHelpKeyword(frm, strUrl);
        }
        /// <summary>
        /// PE ---》 LP
        /// </summary>
        private void PEToLPTool() {
            // The Name is assigned before Show so that the CheckForm guard and the SetHelpURL
            // mapping both match "PEToLPTool". BatchClear and InventoryClear follow the same
            // pattern.
            if (this.CheckForm("PEToLPTool"))
                return;
            PEToLPTool PETool = new PEToLPTool();
            PETool.Name = "PEToLPTool";
            PETool.MdiParent = this.pForm;
            PETool.WindowState = FormWindowState.Maximized;
            PETool.Activated += new EventHandler(SetHelpURL);
            PETool.Show();
        }
        /// <summary>
        ///  批次清理
        /// </summary>
        private void BatchClear()
        {
            // A FormBatchClear child that is already open is activated and maximized, and no
            // second one is created.
            if (this.CheckForm("FormBatchClear"))
                return;
            FormBatchClear BatchFrm = new FormBatchClear();
            BatchFrm.Name = "FormBatchClear";
            BatchFrm.MdiParent = this.pForm;
            BatchFrm.WindowState = FormWindowState.Maximized;
            BatchFrm.Activated += new EventHandler(SetHelpURL);
            BatchFrm.Show();
        }
        /// <summary>
        /// 存货清理菜单功能
        /// </summary>
        private void InventoryClear()
        {
            // A FormInventoryClear child that is already open is reused. Otherwise a new one is
            // opened with its help topic attached.
            if (this.CheckForm("FormInventoryClear"))
                return;
            FormInventoryClear InvFrm = new FormInventoryClear();
            InvFrm.Name = "FormInventoryClear";
            InvFrm.MdiParent = this.pForm;
            InvFrm.WindowState = FormWindowState.Maximized;
            InvFrm.Activated += new EventHandler(SetHelpURL);
            InvFrm.Show();
        }
        /// <summary>
        /// 判断U8是否已安装，当前始终返回true
        /// </summary>
        private bool U8Installed()
        {
            return true;
        }
        /// <summary>
        /// 删除xml策略中规定的数据
        /// </summary>
        /// <param name="strategyXml">数据导入策略的xml</param>
        public void DeleteData(string strategyXml)
        {
            string token = "";
            DataImport clsImport = new DataImport();
            // The stored login is cast to clsLoginClass, so any other object type fails here. The
            // token is filled in by transimport and later selects this run's rows in QueryLog.
            bool bSuccess = clsImport.transimport(strategyXml, (U8Login.clsLoginClass)U8login, ref token, this.pForm);
            string title = "";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            DialogResult dr;
            if (bSuccess)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strategyXml);
                XmlNodeList nlist = doc.SelectNodes("//menu");
                // The log database is log\loglist.db under the install path set in InitWnd.
                SqliteConnection conn = MDIMain.OpenLog();
                // One command is reused for every menu node. Parameters are cleared each pass, so
                // exactly one "?" value is bound per update.
                SqliteCommand cmd = new SqliteCommand();
                cmd.Connection = conn;
                //按日志编号更新日志，将删除标记改为1
                foreach (XmlNode menu in nlist)
                {
                    long number;
                    // A menu whose number attribute does not parse as a long is skipped. For
                    // example, number="12" updates row 12, while number="a1" is ignored.
                    if (!long.TryParse(menu.Attributes["number"].InnerText, out number))
                        continue;
                    cmd.CommandText = "update log set deletetag = 1 where 编号=?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", number);
                    cmd.ExecuteNonQuery();
                }
                // The connection is closed after the loop, before the prompt is shown.
                conn.Close();
                dr = MessageBox.Show(this.pForm,
                    "本次删除全部成功，是否查看本次的删除日志?", title, btn,
                    MessageBoxIcon.Question);
            }
            else
            {
                dr = MessageBox.Show(this.pForm,
                    "本次删除有部分错误，是否查看本次的删除日志?", title, btn,
                    MessageBoxIcon.Question);

            }

            //默认的删除日志的显示窗口为带token的日志查询界面
            if (dr == DialogResult.Yes)
            {
                // With no QueryLog child open, a new one is created and queried. Otherwise every
                // child named "QueryLog" is activated and re-queried with this run's token.
                if (this.CheckForm("QueryLog") == false)
                {
                    //所有界面中，不存在强制界面（1个），删除界面
                    //强制界面可以直接显示，删除界面需要显示且激活
                    QueryLog questmp = new QueryLog();
                    questmp.MdiParent = this.pForm;
                    questmp.Show();
                    questmp.WindowState = FormWindowState.Maximized;
                    questmp.QueryToken(" where token='" + token + "'");
                }
                else
                {
                    foreach (Form child in this.pForm.MdiChildren)
                    {
                        if (child.Name == "QueryLog")
                        {
                            //强制界面可以直接显示，删除界面需要显示且激活
                            child.Activate();
                            child.WindowState = FormWindowState.Maximized;
                            QueryLog questmp = (QueryLog)child;
                            questmp.QueryToken(" where token='" + token + "'");
                        }
                    }
                }
                // Repaints the parent once the log form has been shown or re-queried.
                pForm.Refresh();
            }
        }

        /// <summary>
        /// 路径缓冲区长度
        /// </summary>
        int MAX_PATH = 260;

        /// <summary>
        /// 按方案执行数据导入
        /// </summary>
        private void Import()
        {
            ////主要是为了多语使用
            InitMultiLangRes();

            // InitMultiLangRes is called before this try block. Its exception therefore goes to
            // ShowForm's caller, and is not shown or logged here.
            try
            {
                //如果没有传入登录实例，则显示登录界面
                if (U8login == null)
                {
                    // Fallback login used only when no login object is stored. It shows the login
                    // UI with card number "DP", builds a clsLoginClass from the returned user
                    // token, then calls Login. Either step returning false raises an
                    // ApplicationException carrying ShareString, which the catch below shows and
                    // logs.
                    Login.UI.clsLogin loginForm = new SelsaRo.U8.Framework.Login.UI.clsLogin();
                    if (loginForm.login("DP"))
                    {
                        U8Login.clsLoginClass loginObj = new U8Login.clsLoginClass();
                        if (!loginObj.ConstructLogin(loginForm.userToken))
                        {
                            throw new ApplicationException(loginObj.ShareString);
                        }
                        string sCardNumber = "DP";
                        string sKey = string.Empty;
                        string sRefId = string.Empty;
                        string sRefPara = string.Empty;
                        string sDate = "";
                        string sAccID = string.Empty;
                        string sYear = string.Empty;
                        string sSubSysId = "";
                        if (!loginObj.Login(ref sCardNumber, ref sKey, ref sRefId, ref sRefPara,
                            ref sDate, ref sAccID, ref sYear, ref sSubSysId))
                        {
                            throw new ApplicationException(loginObj.ShareString);
                        }
                        // The new login is stored only in the static field here, not in
                        // MDIMain.U8login.
                        U8login = (object)loginObj;
                    }
                    else
                    {
                        MessageBox.Show("登录失败!" + loginForm.ErrDescript);
                        return;
                    }
                }

                String[] args = new String[2];
                Type clsType;
                try { clsType = Type.GetTypeFromProgID("U8Common.iCommon"); }
                catch (NotImplementedException) { try { clsType = Microsoft.VisualBasic.Interaction.CreateObject("U8Common.iCommon").GetType(); } catch (Exception) { clsType = null; } }   // Mono has no COM: its CreateObject makes the class in the program's folder that carries the ProgID
                // A null type means the ProgID could not be resolved on either path. The user is
                // told and the import stops before anything is created.
                if (clsType == null)
                {
                    MessageBox.Show("系统未注册组件U8Common.iCommon");
                    return;

                }
                // CreateInstance with a null member name constructs a new instance of the resolved
                // type through its parameterless constructor.
                Object clsObj = clsType.InvokeMember(null,
                                                     BindingFlags.DeclaredOnly |
                                                     BindingFlags.Instance | BindingFlags.Public |
                                                     BindingFlags.NonPublic | BindingFlags.CreateInstance,
                                                     null, null,
                                                     null);
                // The login's UfMetaName and UfDbName are passed in that order as the two
                // arguments of SetConnectionWithConnString on the new object.
                args[0] = ((U8Login.clsLoginClass)U8login).UfMetaName;
                args[1] = ((U8Login.clsLoginClass)U8login).UfDbName;
                clsType.InvokeMember("SetConnectionWithConnString",
                                     BindingFlags.DeclaredOnly | BindingFlags.Public |
                                     BindingFlags.NonPublic |
                                     BindingFlags.Instance | BindingFlags.InvokeMethod, null, clsObj,
                                     args);
                // A null strategy document ends the import silently. No message is shown here.
                XmlDocument doc = MDIMain.ReadStrategy(true);
                if (doc == null)
                {
                    return;
                }
                //检查导入方法的存在性

                XmlNode efNode = doc.SelectSingleNode("/data/import");
                // A strategy with no /data/import element is dropped without any prompt, because
                // its type attribute is needed below.
                if (efNode == null)
                {
                    return;
                }
                // Builds a comma list of menu names, used only in the confirmation text. For menus
                // "A" and "B" the loop yields "A,B," and the trim leaves "A,B". A menu without a
                // name attribute throws, and the catch below reports it.
                string str = "";
                XmlNodeList nlist = doc.SelectNodes("//class/menu");
                foreach (XmlNode node in nlist)
                {
                    str += node.Attributes["name"].InnerText + ",";
                }
                if (str.Length > 0)
                    str = str.Substring(0, str.Length - 1);
                //判断方案类型是否为"清空"，给出提示
                if (efNode.Attributes["type"].InnerText == "4")
                {
                    String cText = "";
                    if (str.Length == 0)
                    {
                        cText = "清空操作将删除产品中所有数据！包括本工具导入的数据和非本工具导入的数据！是否确定执行清空操作?";
                    }
                    else
                    {
                        cText = "清空操作将删除产品中所有数据！包括本工具导入的数据和非本工具导入的数据！是否确定清空下列档案:" + str;
                    }
                    // Answering No cancels before any data is touched. Yes continues to the import
                    // call.
                    if (MessageBox.Show(this.pForm, cText , "清空",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                         == DialogResult.No)
                        return;
                }

                // Same import call as in DeleteData, but here it is given the whole strategy
                // document as XML text.
                DataImport clsImport = new DataImport();
                string token = "";
                //调用导入方法，进行数据导入
                bool bSuccess = clsImport.transimport(doc.OuterXml, (U8Login.clsLoginClass)U8login, ref token,
                                                      this.pForm);
                string title = "";
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                DialogResult dr;
                if (bSuccess)
                {
                    dr = MessageBox.Show(this.pForm,
                                         "本次导入全部成功，是否查看本次的导入日志?", title, btn,
                                         MessageBoxIcon.Question);
                }
                else
                {
                    dr = MessageBox.Show(this.pForm,
                                         "本次导入有部分错误，是否查看本次的导入日志?", title, btn,
                                         MessageBoxIcon.Question);

                }
                //默认的导入日志的显示窗口为带token的日志查询界面
                if (dr == DialogResult.Yes)
                {
                    // The same log-display logic as in DeleteData, without the final Refresh.
                    if (this.CheckForm("QueryLog") == false)
                    {
                        //所有界面中，不存在强制界面（1个），删除界面
                        //强制界面可以直接显示，删除界面需要显示且激活
                        QueryLog questmp = new QueryLog();
                        questmp.MdiParent = this.pForm;
                        questmp.Show();
                        questmp.WindowState = FormWindowState.Maximized;
                        questmp.QueryToken(" where token='" + token + "'");
                    }
                    else
                    {
                        foreach (Form child in this.pForm.MdiChildren)
                        {
                            if (child.Name == "QueryLog")
                            {
                                //强制界面可以直接显示，删除界面需要显示且激活
                                child.Activate();
                                child.WindowState = FormWindowState.Maximized;
                                QueryLog questmp = (QueryLog)child;
                                questmp.QueryToken(" where token='" + token + "'");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure inside the try is shown over the parent form and written to the
                // QuickImport log.
                MessageBox.Show(this.pForm, e.Message);
                Log.WriteError(e.Message);
            }
        }

		/// <summary>
		/// Any open UserStrategy children are closed before the strategy dialog appears. After OK
		/// on the modal ManageStrategy dialog, a type of "2" opens UserStrategy on the chosen file.
		/// Any other type removes the strategy: its menu entry in StrategyList.xml, its XML file,
		/// and its remembered FilePath file. Cancel does nothing.
		/// </summary>
		private void EditStrategy()
		{
			if (this.CheckForm("UserStrategy"))
			{
				foreach (Form child in pForm.MdiChildren)
				{
					if (child.Name == "UserStrategy")
						child.Close();
				}
			}
                string strXmlName = "";
                ManageStrategy manage = new ManageStrategy();
                if (manage.ShowDialog(this.pForm) == DialogResult.OK)
                {
                    // The selected name is read before Dispose. txtType is still read afterwards
                    // to choose the branch.
                    strXmlName = manage.cboStrategy.SelectedItem.ToString();
                    manage.Dispose();
                    if (manage.txtType.Text == "2")//利用模型编辑
                    {
                        UserStrategy stragefrm = new UserStrategy(strXmlName + ".xml");
                        stragefrm.MdiParent = this.pForm;
                        stragefrm.Show();
                        stragefrm.WindowState = FormWindowState.Maximized;
                        return;
                    }
                    XmlDocument doc = new XmlDocument();
                    doc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml");
                    // The strategy name is inserted directly between single quotes in the XPath,
                    // so the lookup depends on the name containing no quote character.
                    XmlNode Node = doc.SelectSingleNode("//menu[@id='" +
                        strXmlName + "']");
                    if (Node != null)
                    {
                        // RemoveChild needs the matched menu to be a direct child of the root
                        // element. A deeper match raises ArgumentException.
                        doc.DocumentElement.RemoveChild(doc.SelectSingleNode
                            ("//menu[@id='" + strXmlName + "']"));
                        // A null encoding makes the writer use UTF-8 when it rewrites the list
                        // over the same file.
                        XmlTextWriter sw = new XmlTextWriter(MDIMain.g_InstallPath +
                            "\\ImportStrategy\\StrategyList.xml", null);
                        doc.Save(sw);
                        sw.Flush();
                        sw.Close();
                        //删除Xml文件
                        try
                        {
                            string file = MDIMain.g_InstallPath +
                                "\\ImportStrategy\\" +
                                strXmlName + ".xml";
                            // File.Delete does not throw for a missing file, so only path or
                            // access errors reach the catch. By then the list entry has already
                            // been removed.
                            File.Delete(file);
                            //删除记忆的数据文件
                            file = MDIMain.g_InstallPath +
                                "\\ImportStrategy\\FilePath\\" +
                                strXmlName + ".xml";
                            File.Delete(file);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.Message);
                        }
                    }
                    // The success message is shown even when no menu entry matched the selected
                    // name.
                    MessageBox.Show("删除成功！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
		}

        /// <summary>
        /// 恢复模板
        /// </summary>
        private void ResumeModel()
        {
            // Runs only after the user confirms. A folder is chosen, every *.xls in Model is
            // copied there as a backup, and then every *.xls in ModelBak overwrites its namesake
            // in Model. The backup has to come first, or the current templates would be lost.
            // Files in Model with no counterpart in ModelBak are left as they are.
            if (MessageBox.Show("请关闭所有打开的模板。\n" +
                "恢复模板将删除现有模板中的所有数据，" +
                "是否继续？", "提示", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            int pidl = 0;
            IntPtr pidlPtr = IntPtr.Zero;
            IntPtr lpBrowseInfo = IntPtr.Zero;
            try
            {
                pidl = (int)Win32Api.FolderID.MyComputer;
                Win32Api.SHGetSpecialFolderLocation(pForm.Handle, pidl, out pidlPtr);
                Win32Api.BROWSEINFO browseInfo = new Win32Api.BROWSEINFO();
                // An unmanaged buffer of MAX_PATH bytes receives the display name. It is freed as
                // soon as the dialog returns, because only the returned ID list is used
                // afterwards.
                IntPtr path = System.Runtime.InteropServices.Marshal.AllocHGlobal(this.MAX_PATH);
                browseInfo.pidlRoot = pidlPtr;
                browseInfo.hwndOwner = pForm.Handle;
                browseInfo.pszDisplayName = path;
                browseInfo.lpszTitle = "请选择原模板备份路径";
                browseInfo.ulFlags = 64;
                lpBrowseInfo = Win32Api.SHBrowseForFolder(ref browseInfo);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(path);
                System.Text.StringBuilder strPath = new System.Text.StringBuilder(this.MAX_PATH);
                // A zero result covers both a cancelled dialog and a choice that is not a
                // file-system folder. The method returns, and the finally block still frees the ID
                // lists.
                if (Win32Api.SHGetPathFromIDList(lpBrowseInfo, strPath) == 0)
                {
                    return;
                }
                String target = strPath.ToString();
                // GetFiles returns full paths. Each copy rebuilds the source path from the file
                // name, which gives the same file.
                string[] files = Directory.GetFiles(MDIMain.g_InstallPath +
                    "\\Model\\", "*.xls");
                for (int i = 0; i < files.Length; i++)
                {
                    File.Copy(MDIMain.g_InstallPath + "\\Model\\" +
                        Path.GetFileName(files[i]), target + "\\" +
                        Path.GetFileName(files[i]), true);
                }
                files = Directory.GetFiles(MDIMain.g_InstallPath +
                    "\\ModelBak\\", "*.xls");
                for (int j = 0; j < files.Length; j++)
                {
                    File.Copy(MDIMain.g_InstallPath + "\\ModelBak\\" +
                        Path.GetFileName(files[j]), MDIMain.g_InstallPath +
                        "\\Model\\" + Path.GetFileName(files[j]), true);
                }
                MessageBox.Show("模板已成功恢复", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Both ID lists come from the shell allocator, so they are released through
                // IMalloc.Free on every exit path. The browse result is freed only when the dialog
                // returned one.
                Win32Api.IMalloc imalloc;
                Win32Api.SHGetMalloc(out imalloc);
                imalloc.Free(pidlPtr);
                if (lpBrowseInfo != IntPtr.Zero)
                {
                    imalloc.Free(lpBrowseInfo);
                }
            }
        }

		/// <summary>
		/// 初始化安装路径和帮助文件
		/// </summary>
		/// <returns>操作是否成功</returns>
		private static bool InitWnd()
		{
            // Returns true in every case. An exception while setting paths or help is shown to the
            // user and swallowed.
            try
            {
                g_InstallPath = Application.StartupPath + "\\QuickImport";
                MDIMain.g_InstallPath = g_InstallPath;
                helpP = new HelpProvider();
                // The help file sits in a Help folder under the startup path, next to the
                // QuickImport folder.
                helpP.HelpNamespace = Application.StartupPath + "\\Help\\U8实施与维护工具.chm";
            }
            catch (Exception ee) {
                MessageBox.Show(ee.Message);
            }
			return true;
		}

        /// <summary>
        /// 多语初始化
        /// </summary>
        private void InitMultiLangRes()
        {
            //初始化多语服务
            if (bInitRes) return;

            // bInitRes is per instance, so each new clsImport runs Init, the resource-type call
            // and the locale call again on the shared static services. The process locale is
            // always "zh-CN". Any failure is replaced by a generic message, and because the flag
            // stays false the next call retries.
            try
            {
                if (resSrv == null)
                    resSrv = new ResourceServiceWrapper();
                if (resFactory == null)
                    resFactory = new ResourceServiceFactoryClass(); //多语工厂
                resSrv.Init(null); 

                int nResType = 0;
                resFactory.SetResourceType(ref nResType);
                string strLocale = "zh-CN";
                localSrv = resFactory.GetLocalService();
                localSrv.SetProcessLocalID(ref strLocale);
                bInitRes = true;
            }
            catch (Exception)
            {
                throw new Exception("初始化U8多语服务失败，请确认正确安装了U8ERP！");
            }
        }

		private bool bInitRes = false;  //Resource是否已初始化

        /// <summary>
        /// 功能：检查窗口是否已经打开，如果已经打开则将它设为顶层窗口，并返回true，否则返回false。
        /// </summary>
        /// <param name="strfrmName">窗体名称，即Form的name属性</param>
        public bool CheckForm(string strfrmName)
        {
            // Activates, shows and maximizes the first MDI child whose Name matches, then returns
            // true. pForm must already be set by ShowForm; a null pForm makes this loop throw.
            foreach (Form child in pForm.MdiChildren)
            {
                if (child.Name == strfrmName)
                {                                   
                    child.Activate();
                    child.Show();
                    child.WindowState = FormWindowState.Maximized;                    
                    return true;
                }
            }
            return false;
        }
    }
}
