/*
 * A user control that renders a roster report. BindData passes RptId and Parameters to
 * ReportManager.GetRosterStream, with an empty path, and stores the returned string in the hidden
 * field cellData.
 */
namespace UFIDA.U8.HR.ESS.Web {
   using System;
   using System.Web;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using UFIDA.U8.HR.WEB.Common;
   using UFIDA.U8.HR.Framework.Report;

   public class RptRost : UFIDA.U8.HR.WEB.Common.BaseControl {
      /// <summary>
      /// Nothing here is kept in ViewState, so RptId and Parameters must be set on every request
      /// before BindData.
      /// </summary>
      private int _RptId;
      private System.Collections.Specialized.NameValueCollection _Parameters;
      protected HtmlInputHidden cellData;

      protected void Page_Load(object sender, System.EventArgs e) {
         // 在此处放置用户代码以初始化页面
      }

      public int RptId {
         get { return _RptId; }
         set { _RptId = value; }
      }

      public System.Collections.Specialized.NameValueCollection Parameters {
         get {
            return _Parameters;
         }
         set {
            _Parameters = value;
         }
      }

      public void BindData() {
         ReportManager reportMgr = new ReportManager(UserSession, U8Login, "");
         // The roster already comes back as a string, so no encoding happens here, unlike Card's
         // byte stream.
         cellData.Value = reportMgr.GetRosterStream(_RptId, _Parameters);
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
