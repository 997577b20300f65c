/*
 * Shows the signed-in employee's personnel card and lets them change only the picture field. The
 * person record is loaded once, on the first request, and kept in view state. On every request
 * ShowData rebuilds the card from the hr_hi_person entity view, hides and locks every field, then
 * reopens MPICTURE if the authorization table lists it. The toolbar's save button copies the card
 * into the entity and saves it only when something changed. Hidden1 is set to "1" or "0" so the
 * page can tell whether a save happened. Errors are shown in MsgBox1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.UltraWebListbar;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WebControls;
using AssistedSolutions.SlickUpload;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// 个人资料查看(ESS)
	/// </summary>
	public class _PsnInfoEdit : BasePage
	{
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// 按钮
        /// </summary>
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        /// <summary>
        /// Panel1
        /// </summary>
        protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// 卡片
        /// </summary>
        protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;
        /// <summary>
        /// 全局变量hid
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        //MsgBox
        protected MsgBox MsgBox1;
        /// <summary>
        /// 人员
        /// </summary>
        protected PsnBasicInfo person;
        /// <summary>
        /// 属性,实体层
        /// </summary>
        hr_hi_person Entity
        {
            // Because the entity lives in ViewState, a postback works on the copy sent with the
            // previous response; only SetContext on the first request reads it from the database.
            get
            {
                if (this.ViewState["Entity"] == null)
                    return null;
                else
                    return (hr_hi_person)this.ViewState["Entity"];
            }
            set
            {
                this.ViewState["Entity"] = value;
            }
        }
        protected EntityView view;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // A negative Expires marks the response as already stale, so the browser asks for it
            // again instead of using a cached copy.
            Response.Expires = -1;

            person = new PsnBasicInfo(this.U8Login);

            person.UserSession = UserSession;
            // The card keeps no view state of its own. ShowData rebuilds it below on every
            // request, and Page_Load runs before the toolbar's ButtonClicked event, so Save works
            // on a card that has already been rebuilt.
            Voucher1.EnableViewState = false;
			// Reset on every request; only a Save that finds changes raises it to "1".
			Hidden1.Value ="0";
			try
			{
                if (!Page.IsPostBack)
                {
                    SetContext();
                }
                
                //刷新显示数据
                ShowData();

			}
			catch(Exception ex)
			{
                MsgBox1.Message = ex.Message;			
			}
		}

        private void ShowData()
        {

            Voucher1.LabelWidth = Unit.Pixel(120);
            Voucher1.TextWidth = Unit.Pixel(120);

            Voucher1.BorderColor = System.Drawing.Color.White;
            // Two label/text pairs per row, each part 120 pixels wide.
            Voucher1.Col = 2;

            view = this.GetEntityView("hr_hi_person");

            //隐藏所有控件
            foreach (EntityItemView viewItem in view.Items)
            {
                // Starting with everything hidden and read-only means a field appears only if the
                // authorization loop below reopens it.
                viewItem.IsDisplay = false;
                viewItem.ReadOnly = true;

            }

            //设置只读的字段
            PsnInfoAuth auth = new PsnInfoAuth();
            auth.UserSession = UserSession;

            DataTable dt = auth.GetItemAuth();
            foreach (DataRow row in dt.Rows)
            {
                
                // The first column of each authorization row holds a field name. It is compared in
                // upper case, but the name as stored is used as the key into view.Items.
                string sField = row[0].ToString().Trim();
                // Only the picture field is ever opened; any other listed field stays hidden and
                // read-only.
                if (sField.ToUpper() == "MPICTURE")
                {
                    view.Items[sField].IsDisplay = true;
                    view.Items[sField].ReadOnly = false;
                }

            }

            Voucher1.View = view;
            Voucher1.Entity = Entity;
            Voucher1.DataBind();
            // Runs after DataBind so the card's controls already exist when the lookups are
            // attached.
            ReferLoader.Load(Voucher1);
        }

        //初始化Context
        private void SetContext()
        {
            // A null person throws, and Page_Load's catch turns that into a message instead of
            // binding an empty card.
            Entity = person.GetPerson();
            if (Entity == null)
            {
                throw new Exception("该人员已删除");
            }
        }


        private void Save()
        {
            // CheckJZ runs before the card is read; if it throws, nothing is filled or saved and
            // the toolbar handler shows the message.
            CheckJZ();
            Voucher1.FillEntity();
            // If the edit changed nothing, no database write happens and Hidden1 stays "0".
            if (Entity.HasChanged)
            {
                Hidden1.Value ="1";
                person.Save(Entity,view);
                // Rebinds the card so it shows the entity as just saved.
                ShowData();
            }
            else
            {
                Hidden1.Value="0";
            }
           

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
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);  

		}
		#endregion

        private void UltraWebToolbar1_ButtonClicked(object sender, ButtonEvent be)
        {
            try
            {
                // Only the "save" key has a case; any other button does nothing.
                switch (be.Button.Key)
                {
                    case "save":            //保存
                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgBox1.Message = ex.Message;
            }
            finally
            {
            }
        }

	}
}
