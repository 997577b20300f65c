/*
 * A user control that lists the attachments of one business record and, in edit mode, lets the
 * user upload and delete them. The record is named by SubId, ModuleId and RecordId, which are held
 * in ViewState with Mode, so the host sets them once and they last across postbacks. An upload
 * reads each file the upload module stored on the server into memory and passes it to
 * Accessory.Add. A delete passes the grid row's data key to Accessory.Delete. The list is rebound
 * in PreRender, after the click and grid handlers have run, and messages go to the MsgBox the host
 * assigns.
 */
namespace UFIDA.U8.HR.ESS.Web {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using AssistedSolutions.SlickUpload;
    using UFIDA.U8.HR.WEB.Common;
    using UFIDA.U8.HR.Framework.Biz;
    using UFIDA.U8.HR.Framework;

    public class Affix : UFIDA.U8.HR.WEB.Common.BaseControl {
        private string _SubId;
        private string _ModuleId;
        private string _RecordId;

        /// <summary>
        /// The host page must assign this before the upload button is used, because UpLoad reports
        /// every outcome, success or error, through it.
        /// </summary>
        private MsgBox _MsgBoxCtrl;

        protected HtmlTableRow tr1;
        protected HtmlInputFile UploadFile1;
        protected Button btnAttach;
        protected HtmlTableRow tr2;
        protected TextBox Txt_Description;
        protected Gaper Gaper1;
        protected DataGrid DataGrid1;
        protected HtmlGenericControl DownLoad;

        public MsgBox MsgBoxCtrl {
            get {
                return _MsgBoxCtrl;
            }
            set {
                _MsgBoxCtrl = value;
            }
        }

        /// <summary>
        /// 设置或获取该附件归属模块的子系统代码
        /// </summary>
        public string SubId {
            // The value is kept in ViewState rather than in the private field, so a key set on
            // first load survives postbacks.
            get {
                return DataChecker.ToStr(ViewState["SubId"]);
            }
            set {
                ViewState["SubId"] = value;
            }
        }


        /// <summary>
        /// 设置或获取该附件归属模块的模块代码
        /// </summary>
        public string ModuleId {
            get {
                return DataChecker.ToStr(ViewState["ModuleId"]);
            }
            set {
                ViewState["ModuleId"] = value;
            }
        }

        /// <summary>
        /// 设置或获取该附件归属的业务记录的主键
        /// </summary>
        public string RecordId {
            get {
                return DataChecker.ToStr(ViewState["RecordId"]);
            }
            set {
                ViewState["RecordId"] = value;
            }
        }

        /// <summary>
        /// Only the exact string "edit" turns on uploading and deleting in ShowFileList; any other
        /// value, including an unset one, gives a read-only list.
        /// </summary>
        public string Mode {
            get {
                return DataChecker.ToStr(ViewState["Mode"]);
            }
            set {
                ViewState["Mode"] = value;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e) {
            // 在此处放置用户代码以初始化页面
        }

        /// <summary>
        /// Validation takes two passes: every file is checked for a positive length before any is
        /// stored, so one empty file rejects the whole batch.
        /// </summary>
        private void UpLoad() {
            try {
                // If CheckJZ throws, the catch shows its message and no file is read or stored.
                CheckJZ();
                // SlickUpload's module has already written the posted files to the server; the
                // ServerPath of each is read below.
                UploadedFileCollection files = HttpUploadModule.GetUploadedFiles();

                // 检查待上传文件
                if (files == null || files.Count == 0) {
                    MsgBoxCtrl.Message = "请选择要上传的文件!";
                    return;
                }

                foreach (UploadedFile f in files) {
                    if (f.ContentLength <= 0) {
                        MsgBoxCtrl.Message = "文件不存在或文件大小为0,不能上传!";
                        return;
                    }
                }


                // Each file becomes its own AttachedFile with the same record keys and
                // description. Because Add runs once per file, a failure on a later file leaves
                // the earlier ones stored, and only the failing message is shown.
                foreach (UploadedFile f in files) {
                    long nContentLength = f.ContentLength;

                    #region 直接将文件读取到内存中

                    System.IO.Stream ContentStream;			// 文件内容
                    ContentStream = new System.IO.FileStream(f.ServerPath,
                        System.IO.FileMode.Open);
                    // The whole file is loaded into a byte array sized to the stream's length, so
                    // memory use equals the file size.
                    byte[] contentOfFile = new byte[ContentStream.Length];
                    ContentStream.Seek(0, System.IO.SeekOrigin.Begin);
                    ContentStream.Read(contentOfFile, 0, contentOfFile.Length);
                    ContentStream.Close();

                    #endregion

                    // 填充附件实体
                    AttachedFile theFile = new AttachedFile();
                    theFile.Content = contentOfFile;
                    theFile.SubId = SubId;
                    theFile.ModuleId = ModuleId;
                    theFile.RecordId = RecordId;
                    // ClientName is the file name as it was on the user's machine, not the server
                    // path.
                    theFile.FileName = f.ClientName;
                    theFile.Description = Txt_Description.Text;

                    // 调用业务对象
                    Accessory bizAcc = new Accessory();
                    bizAcc.UserSession = UserSession;
                    bizAcc.Add(theFile);
                }

                // The description is cleared only after every file is saved, so after a failure
                // the user's text is still there for a retry.
                Txt_Description.Text = "";
                MsgBoxCtrl.Message = "文件上传成功!";
            }
            catch (Exception ex) {
                MsgBoxCtrl.Message = ex.Message;
            }
        }

        private void ShowFileList() {
            Accessory acc = new Accessory();
            acc.UserSession = UserSession;
            DataGrid1.DataSource = acc.GetAttachedFiles(SubId, ModuleId, RecordId);
            DataGrid1.DataBind();
            // The grid column at index 4 and the upload rows tr1 and tr2 are shown only in edit
            // mode.
            if (Mode == "edit") {
                btnAttach.Enabled = true;
                DataGrid1.Columns[4].Visible = true;
                tr1.Visible = true;
                tr2.Visible = true;
            }
            else {
                btnAttach.Enabled = false;
                DataGrid1.Columns[4].Visible = false;
                tr1.Visible = false;
                tr2.Visible = false;
            }
        }

        #region Web 窗体设计器生成的代码

        override protected void OnInit(EventArgs e) {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
            this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
            this.PreRender += new System.EventHandler(this.Affix_PreRender);
        }
        #endregion

        protected void btnAttach_Click(object sender, System.EventArgs e) {
            UpLoad();
        }

        /// <summary>
        /// The Browse command writes a script block straight into the response during the postback
        /// event, so it lands ahead of the rendered page. It points the DownLoad element at
        /// DownLoad.aspx with the URL-encoded row key.
        /// </summary>
        private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
            if (e.CommandName == "Browse") {
               string ID = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
               string js = string.Format("document.all('{0}').src='DownLoad.aspx?key={1}';",
                               DownLoad.ClientID, HttpUtility.UrlEncode(ID));
                System.Web.HttpContext.Current.Response.Write("<script>");
                System.Web.HttpContext.Current.Response.Write(js);
                System.Web.HttpContext.Current.Response.Write("</script>");
            }
        }
        /// <summary>
        /// PreRender follows the event handlers, so the list shows this postback's uploads, deletes
        /// and page change.
        /// </summary>
        protected void Affix_PreRender(object sender, System.EventArgs e) {
            ShowFileList();
        }

        /// <summary>
        /// No rebind happens here because PreRender rebinds after the delete. ItemIndex is the
        /// row's position on the current page, which lines up with DataKeys from the same bind.
        /// </summary>
        private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
            CheckJZ();

            Accessory acc = new Accessory();
            acc.UserSession = UserSession;
            string ID = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
            acc.Delete(ID);
        }

        /// <summary>
        /// This only stores the new page; the grid is bound again in ShowFileList during PreRender.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
            // 设置CurrentPageIndex为选定的页
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
        }

        private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) {
            // Only data rows have a data key; header, footer and pager items are skipped.
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item) {
               string ID = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
               HyperLink link =(HyperLink)e.Item.FindControl("hlnk_browse");
               // The browse link calls the client-side downLoad function with the download
               // element's id and the row key.
               link.NavigateUrl = string.Format("javascript:downLoad('{0}', '{1}')", DownLoad.ClientID, ID);
            }
        }

    }

}
