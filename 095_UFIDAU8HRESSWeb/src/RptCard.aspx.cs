/*
 * A user control that renders a card report. The host sets RptId, Key, KeyValue and Parameters,
 * then calls BindData. BindData asks ReportManager for the card bytes and puts them,
 * Base64-encoded, into the hidden field cellData for the page to read.
 */
namespace UFIDA.U8.HR.ESS.Web {
   using System;
   using System.Web;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using UFIDA.U8.HR.WEB.Common;
   using UFIDA.U8.HR.Framework.Report;

   public class Card : UFIDA.U8.HR.WEB.Common.BaseControl {
      /// <summary>
      /// These are plain fields, not ViewState, so the host must set them again on every request
      /// before calling BindData.
      /// </summary>
      private int _RptId;
      private System.Collections.Specialized.NameValueCollection _Parameters;
      public HtmlInputHidden cellData;
      private string _Key;
      private string _KeyValue;

      protected void Page_Load(object sender, System.EventArgs e) {
         // 在此处放置用户代码以初始化页面
      }

      public string Key {
         get { return _Key; }
         set { _Key = value; }
      }

      public string KeyValue {
         get { return _KeyValue; }
         set { _KeyValue = value; }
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
         // The report manager is given the application's DesktopModules\HR\Common folder, resolved
         // to a disk path through Server.MapPath.
         string HRprojectPath = Server.MapPath(Request.ApplicationPath) + "\\DesktopModules\\HR\\Common";
         ReportManager reportMgr = new ReportManager(UserSession, U8Login, HRprojectPath);
         byte[] theCardStream = reportMgr.GetCardStream(RptId, Key, KeyValue, Parameters);

         //注意客户端脚本外部引用代码字符串长度限制
         cellData.Value = Convert.ToBase64String(theCardStream);
      }
   }
}
