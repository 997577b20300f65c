/*
 * Streams a personal photo to the response as raw bytes. The query value "source" decides where
 * the bytes come from: "db" loads them through PsnPhoto for the session user, and any other value
 * reads a byte array already held in session state under "psnphoto".
 */
using System;
using System.Web.UI;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.WEB.Common;


namespace UFIDA.U8.HR.ESS.Web.ESS
{
	/// <summary>
	/// ReadPsnImage 的摘要说明.
	/// </summary>
	public class _ReadPsnImage : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Request["source"] searches the query string, form, cookies and server variables in
			// turn. Only the exact, case-sensitive text "db" takes the database branch.
			string source = Request["source"].ToString();
			if (source == "db")
			{
				PsnPhoto photo = new PsnPhoto(this.UserSession.User);
				photo.UserSession = this.UserSession;

				byte[] bphoto = photo.GetPsnPhoto();
				string photoType = photo.GetPsnPhotoType();
				
				// When no photo is found nothing is written, so the response carries no image
				// body.
				if(bphoto !=null)
				{
					Response.ContentType = "image/gif";
					Response.BinaryWrite(bphoto);
				}
			}
			else
			{
				// The session copy is sent as JPEG, while the database copy above is sent as GIF
				// whatever its stored type.
				byte[] bphoto = (byte[])this.Session["psnphoto"];
                if (bphoto != null)
                {
                    Response.ContentType = "image/jpEg";
                    Response.BinaryWrite(bphoto);
                }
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
		}
		#endregion
	}
}
