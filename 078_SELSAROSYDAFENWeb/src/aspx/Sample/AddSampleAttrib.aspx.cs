/*
 * Page for adding a sample attribute; all editing and saving is delegated to the
 * SampleAttribEditModule control. Page_Load puts the module in Add mode and gives it a reference
 * to this page. The save button checks page validation, calls the module's save, and reports
 * success with a page tip or failure with a message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// AddSampleAttrib 的摘要说明。
	/// </summary>
	public class AddSampleAttrib : SELSARO.SYDAFEN.Web.common.PageBase 
	{
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label lblMessage;

		/// <summary>
		/// 改页面对业务系统的访问入口
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule ModuleSampleAttrib;
	
		//本页面的业务流程在此编辑
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Set on every request, including postbacks, and before the click handler runs.
            ModuleSampleAttrib.SampleAttribMode = SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule.Mode.Add;
			ModuleSampleAttrib.ParentPage = this;  
		}
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			FunctionCode = "SampleAttribList";
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.ID = "PageBase";      
		}
		protected void BtnSave_Click(object sender, System.EventArgs e)
		{        
            // Add mode is set again right before saving, so the save runs in Add mode.
            ModuleSampleAttrib.SampleAttribMode = SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule.Mode.Add;   
			if(IsValid)
			{ 
				if(ModuleSampleAttrib.SaveSampleAttrib())
				{
                        
				    SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.SampleAddSuccess")));
				}
			  else
				{
					// A false result from SaveSampleAttrib is reported through the output of
					// CommonFunction.WinMsgBox, written directly into the response.
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.SampleAddFail")));
				}
			}
			else
			{
				Response.Write(resMgr.GetString("Info.SampleAddFail"));
			}
		}
	}

}
