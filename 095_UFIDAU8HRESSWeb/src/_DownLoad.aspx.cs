/*
 * Sends a stored attachment to the browser as a file download: the query-string key selects an
 * AttachedFile through Accessory, and its bytes are written raw with download headers, ending the
 * response.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// _DownLoad 的摘要说明。
	/// </summary>
	public class _DownLoad : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			string key = Request.QueryString["key"];
            Accessory oAccessory = new Accessory();
            oAccessory.UserSession = this.UserSession;
			AttachedFile file = oAccessory.GetAttachedFile(key);
            //解决了IE7下，附件不能下载问题
            Response.Clear();
            Response.ClearHeaders();
            Response.BufferOutput = false;
            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Type", "application/octet-stream");
            // Header text is encoded as gb2312, so a file name outside ASCII reaches the browser
            // in that code page.
            Response.HeaderEncoding = System.Text.Encoding.GetEncoding("gb2312");
            Response.AddHeader("Content-Disposition", "attachment;filename=" + file.FileName);
            Response.AddHeader("Content-Length", file.Content.Length.ToString());
            Response.BinaryWrite(file.Content);
            Response.Flush();
            // End stops the page after the bytes, so no page markup is appended to the file.
            Response.End();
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

		}
		#endregion
	}
}
