/*
 * Lets the user preview, save or delete a personal photo. A request without uploadId is redirected
 * to PsnPhoto.aspx with a new GUID uploadId; otherwise Image1 shows the photo stored in the
 * database. Button1 runs UpLoad, which checks the uploaded files, reads them into
 * Session["psnphoto"] and switches Image1 to the session preview. The toolbar's "ok" key saves
 * that session buffer to the database, uploading first if the buffer is empty, and "del" deletes
 * the stored photo. Both keys run CheckJZ first and clear the buffer afterwards.
 */
using System.Drawing;

namespace UFIDA.U8.HR.ESS.Web.ESS
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Biz.SS;
	using UFIDA.U8.HR.Framework.Entity;
	using System.IO;

	using AssistedSolutions.SlickUpload;
	using UFIDA.U8.HR.Framework;

	/// <summary>
	///		_PsnPhoto 的摘要说明。
	/// </summary>
	public class _PsnPhoto : BasePage
	{
		protected MsgBox MsgBox1;

		string cPsn_num;
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected System.Web.UI.HtmlControls.HtmlInputFile UploadFile1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Image Image1;

		protected void Page_Load(object sender, System.EventArgs e)
		{

			if ((Request.QueryString["uploadId"] == null)||
				(Request.QueryString["uploadId"] == ""))
			{
				RedirectToNewUpload();
			}

			cPsn_num = this.UserSession.User;
			// Page_Load runs before postback event handlers, so UpLoad can still switch this URL
			// to the file preview later in the same request.
			Image1.ImageUrl="ReadPsnImage.aspx?source=db";
		}
		
		private void RedirectToNewUpload()
		{
			string url = string.Format(
				"PsnPhoto.aspx?uploadId={0}",
				Guid.NewGuid().ToString());
			Response.Redirect(url);
		}

		private void UpLoad()
		{
			try
			{
				UploadedFileCollection files = HttpUploadModule.GetUploadedFiles();
				if (files == null || files.Count == 0)
				{
					MsgBox1.Message ="请选择要上传的文件!";
					return;
				}
				// Every file is checked before any is read, so one bad file stops the whole upload
				// with its message and nothing reaches the session.
				foreach (UploadedFile file in files)
				{
					if (file.ContentLength <= 0)
					{
						MsgBox1.Message ="文件不存在或文件大小为0,不能上传!";
						return;
					}
					// The limit is 100000 bytes, and a file of exactly 100000 bytes still passes.
					if (file.ContentLength > 100000)
					{
						MsgBox1.Message ="上传文件不能大于100K!";
						return;
					}
					if (file.ContentType.ToLower()!="image/gif" 
						&& file.ContentType.ToLower()!="image/jpeg" 
						&& file.ContentType.ToLower()!="image/bmp" 
						&& file.ContentType.ToLower()!="image/pjpeg")
					{
						MsgBox1.Message ="不支持该文件类型,不能上传!";
						return;
					}
				}

				// Each file overwrites Session["psnphoto"], so when several files are uploaded
				// only the last one is kept.
				foreach (UploadedFile file in files)
				{
					long len = file.ContentLength;

					Stream fs = new System.IO.FileStream(file.ServerPath, FileMode.Open);
					byte[] buffer=new byte[fs.Length];
					fs.Seek(0, SeekOrigin.Begin);
					fs.Read(buffer, 0, buffer.Length);
					fs.Close();

					Session["psnphoto"] = buffer;
					Image1.ImageUrl="ReadPsnImage.aspx?source=file";
				}
			}
			catch (Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			UpLoad();
		}
		
		private void DeletePsnPic()
		{
			PsnPhoto psnPhoto = new PsnPhoto(this.UserSession.User);
			psnPhoto.UserSession = this.UserSession;
			psnPhoto.DelPsnPhoto();
			Session["psnphoto"] = null;
		}

		private void UpdatePsnPic()
		{
			object buffer = null;

			//读取Session对象中的对象数组
			buffer = this.Session["psnphoto"];
			// When no preview is pending, UpLoad is tried on the current request. If its checks
			// fail, the buffer stays null and nothing is saved.
			if  (buffer == null)
			{
				UpLoad();
				buffer = Session["psnphoto"];
			}

			if (buffer != null)
			{
				PsnPhoto psnPhoto = new PsnPhoto(this.UserSession.User);
				psnPhoto.UserSession = this.UserSession;
				psnPhoto.AddPsnPhoto(buffer);//存储数据库
				Session["psnphoto"] = null;
			}
		}

		private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
		{
			try
			{
				if (be.Button.Key == "del")
				{
					// An exception from CheckJZ skips the delete or save, and its message is shown
					// through MsgBox1.
					CheckJZ();
					DeletePsnPic();
				}

				if (be.Button.Key == "ok")
				{
					CheckJZ();
					UpdatePsnPic();
				}
			}
			catch (Exception ex)
			{
				MsgBox1.Message = ex.Message;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);
		}
		#endregion

	}
}
