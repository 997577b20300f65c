/*
 * Adds or edits one job-information record for a person on a voucher form. On the first request
 * SetContext loads or creates the record and keeps it in view state, so it survives postbacks.
 * ShowData rebuilds the voucher from that record on every request, because the voucher keeps no
 * view state of its own. The Save button copies the form into the record, saves it in the current
 * mode, redraws, and switches the page to edit mode.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.ESS.Web
{
    /// <summary>
    /// PsnJobInfoEdit 的摘要说明。
    /// </summary>
    public class _PsnJobInfoEdit : EditPage 
    {
        protected MsgBox MsgBox1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;
        protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;

        private PsnJobInfo pJobInfo  = new PsnJobInfo();

        /// <summary>
        /// The record lives in view state, so its type must be serializable; null means SetContext
        /// has not run yet.
        /// </summary>
        private hr_hi_jobInfo Entity {
            get {
                if( this.ViewState["Entity"] == null)
                    return null;
                else
                    return (hr_hi_jobInfo)this.ViewState["Entity"];
            }
            set {
                this.ViewState["Entity"] = value;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            Response.Expires = 0;
            pJobInfo.UserSession = this.UserSession;
            Voucher1.EnableViewState = false;
            // The record is fetched or created only once; later requests reuse the copy in view
            // state.
            if( !IsPostBack )
            {
                SetContext();
            }
            // Runs on every request, before the toolbar click is handled, so the voucher controls
            // exist to receive the posted values that Save reads.
            ShowData();
        }
        
        /// <summary>
        /// 初始化要编辑的数据
        /// </summary>
        private void Init()
        {        
        }
        
        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            Voucher1.LabelWidth = 120;
            Voucher1.TextWidth = 120;
            Voucher1.BorderColor = System.Drawing.Color.White;
            Voucher1.Col = 2;

            EntityView view = GetEntityView("hr_hi_jobinfo");
            // blastflag is forced visible on this form whatever the view's own setting is.
            view.Items["blastflag"].IsDisplay = true;
            Voucher1.View = view;

            Voucher1.Entity = Entity;
            Voucher1.DataBind();

            ReferLoader.Load(Voucher1);
        }
  
        /// <summary>
        /// 控制界面元素的显示状态
        /// </summary>
        protected override void Layout()
        {
            TBarButton btnSave = UltraWebToolbar1.Items[0];
            TBarButton btnReturn = UltraWebToolbar1.Items[1];
            
            // Save is enabled in add mode too, so a new record can be saved; once it is saved, the
            // mode becomes edit.
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 创建一个新的业务对象
        /// </summary>
        private void SetContext()
        {
            // Add mode starts from a blank record from NewJobInfo; any other mode loads the record
            // whose key is ID.
            if(Mode == "add" )
            {
                Entity = pJobInfo.NewJobInfo();
				
            }
            else
            {
                Entity = pJobInfo.GetJobInfo(ID);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save()
        {
            CheckJZ();
            // FillEntity copies the posted form values into the record that ShowData bound to the
            // voucher.
            Voucher1.FillEntity();
            // The mode decides how the record is stored, so it must still be "add" here for a new
            // record.
            pJobInfo.Save(Entity, Mode);
            ShowData();
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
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
        private void InitializeComponent()
        {    
            this.UltraWebToolbar1.ButtonClicked +=new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(UltraWebToolbar1_ButtonClicked);
        }

        #endregion
		
        private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
        {
            try
            {
                if( be.Button.Key == "save" )
                {   
                    Save();
                    // Switching to edit after the first save makes later saves of the same record
                    // update it instead of adding it again.
                    Mode = "edit";
                    Layout();
                }
            }
            catch(Exception ex) 
            {
                // A failed save or check shows its message and leaves the mode unchanged.
                MsgBox1.Message = ex.Message;
            }
            finally
            {
            }
        }
    }
}
