/*
 * A page that shows the signed-in employee's pay card for an accounting period picked from a
 * drop-down. On first load it fills the list from AcountInfo.GetAccPeriod, preselects the period
 * for the session date's month and renders the card. Button1 renders the card again for the chosen
 * period. Report errors appear in MsgBox1.
 */
namespace UFIDA.U8.HR.ESS.Web {
   using System;
   using System.Data;
   using System.Web;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using System.Collections.Specialized;
   using UFIDA.U8.HR.WEB.Common;
   using UFIDA.U8.HR.Biz.SS;

   public class _WAInfo : UFIDA.U8.HR.WEB.Common.BasePage {
      protected Card Card1;
      protected HtmlForm Form1;
      protected MsgBox MsgBox1;
      protected DropDownList DropDownList1;
      protected Button Button1;

      protected void Page_Load(object sender, System.EventArgs e) {

         if (!IsPostBack) {
            AcountInfo ainf = new AcountInfo();
            ainf.UserSession = this.UserSession;
            DataTable dt = ainf.GetAccPeriod();

            // With no periods returned, the list stays empty and no card is shown on first load.
            if (dt.Rows.Count > 0) {
               DropDownList1.DataSource = dt;
               // The first column of the period table serves as both the shown text and the value.
               DropDownList1.DataTextField = dt.Columns[0].ToString();
               DropDownList1.DataValueField = dt.Columns[0].ToString();
               DropDownList1.DataBind();

               for (int i = 0; i < DropDownList1.Items.Count; i ++ ) {
                  // The month is compared as a number without a leading zero, so a March session
                  // date gives "3". That matches an item value of "3", but not "03". If nothing
                  // matches, the selection stays on the first item.
                  if (DropDownList1.Items[i].Value.Trim() == (Convert.ToDateTime(UserSession.Date).Month).ToString()) {
                     DropDownList1.SelectedIndex = i;
                     break;
                  }
               }
               ShowRpt();
            }
         }
      }

      protected void Button1_Click(object sender, System.EventArgs e) {
         ShowRpt();
      }

      private void ShowRpt() {
         try {

            // The card is keyed by cpsn_num set to the current user, and @PARA_0 carries the
            // selected period value.
            Card1.RptId = 504;
            Card1.Key = "cpsn_num";
            Card1.KeyValue = UserSession.User;
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("@PARA_0", DropDownList1.SelectedValue);

            Card1.Parameters = nvc;
            Card1.BindData();
         }
         catch (Exception ex) {
            MsgBox1.Message = ex.Message;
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
      }
      #endregion
   }
}
