/*
 * Builds a draft report for the session user on the first load and hands it to the browser through
 * hidden inputs. MyInit loads the consolidation arguments and overrides their user and firm fields
 * from the session. It then requests the draft XML in the type named by the Type request value. It
 * writes the XML, a compressedLength value, the '>'-joined list of joined firm names and the raw
 * type string into hidden fields. XML longer than CompressThreshold is compressed and
 * Base64-encoded first. Any exception becomes a message box, followed by a script that closes the
 * window.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
    /// <summary>
    /// DraftRpt 的摘要说明。
    /// </summary>
    public class DraftRpt : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.WebControls.Button btnPrint;
        /// <summary>
        /// Created in OnInit after base.OnInit and applied to lblMessage when the return redirect
        /// fails; lblMsgStyleInfo is built the same way.
        /// </summary>
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2; 
        protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        protected System.Web.UI.WebControls.Button btnNext;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblDealFirm;
        protected System.Web.UI.WebControls.Label lblFisPeriod;
        protected System.Web.UI.HtmlControls.HtmlInputHidden xmlDraft;
        protected System.Web.UI.HtmlControls.HtmlInputHidden draftType;
        protected System.Web.UI.HtmlControls.HtmlInputHidden compressedLength;
        protected System.Web.UI.HtmlControls.HtmlInputHidden FirmNameList;
        protected System.Web.UI.HtmlControls.HtmlInputHidden pageCount;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!this.Page.IsPostBack)
            {
                MyInit();
            }
        }


        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            // The function code is assigned before base.OnInit runs.
            this.FunctionCode = "DraftQuery";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
            this.lblMsgStyleError = new System.Web.UI.WebControls.Style();
            lblMsgStyleError.CssClass = "LabelMessageError";
            this.lblMsgStyleInfo = new System.Web.UI.WebControls.Style();
            lblMsgStyleInfo.CssClass = "LabelMessageInfo";

        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {			
        }
        #endregion

        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing false keeps Redirect from ending the response at once, so no
                // ThreadAbortException is raised and the catch sees only real failures.
                Response.Redirect( "DraftQuery.aspx", false );
            }
            catch( Exception ex )
            {
                lblMessage.ApplyStyle( lblMsgStyleError );
                lblMessage.Text = ex.Message;
            }
        }
 
        /// <summary>
        /// Joins the digest, derived and re-input firm name arrays, in that order, with '&gt;'
        /// between names. Each name is appended with a trailing '&gt;', and the last character is
        /// removed at the end. A missing key gives null from the Hashtable, and that array is
        /// skipped. Example: {A,B}, null and {C} give 'A&gt;B&gt;C'; three empty or null arrays
        /// give ''.
        /// </summary>
        StringBuilder GetFirmListString(System.Collections.Hashtable joinFirmInfo)
        {
            StringBuilder firmNameList = new StringBuilder();
            string[] levelOffirmNames = (string[])joinFirmInfo[SELSARO.SYDAFEN.Common.Enum.ReportInfoEnum.ReceivedDigestReportFirms];
            string[] drivedOffirmNames = (string[])joinFirmInfo[SELSARO.SYDAFEN.Common.Enum.ReportInfoEnum.ReceivedDrivedReportFirms];
            string[] reInputOffirmNames = (string[])joinFirmInfo[SELSARO.SYDAFEN.Common.Enum.ReportInfoEnum.ReceivedReInputedReportFirms];
            int i;
            if (levelOffirmNames != null)
            {
                for (i = 0;i < levelOffirmNames.Length ;i++)
                {
                    firmNameList.Append(levelOffirmNames[i]+">");
                }
            }
            if (drivedOffirmNames != null)
            {
                for (i = 0;i < drivedOffirmNames.Length ;i++)
                {
                    firmNameList.Append(drivedOffirmNames[i]+">");

                }
            }
            if (reInputOffirmNames != null)
            {
                for (i = 0;i < reInputOffirmNames.Length ;i++)
                {
                    firmNameList.Append(reInputOffirmNames[i]+">");
                }
            }
            if (firmNameList.Length > 0)
            {
                firmNameList.Remove(firmNameList.Length-1,1);
            }
            return firmNameList;
        }
                
        private void MyInit()
        {
            // This is set before the try block, so the field holds ok even when the draft is empty
            // or an exception is caught.
            pageCount.Value = "ok";
            try
            {                
                string UserCode =GetSessionStringValue(SESSION_USERCODE);
                ConsolidateSystem myConsolidateSys = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                ConsolidateArguments consolidateArguments = myConsolidateSys.GetConsolidateArguments(UserCode);

                // The session values replace whatever user and firm fields GetConsolidateArguments
                // returned, before the draft is built from these arguments.
                consolidateArguments.UserCode = GetSessionStringValue(SESSION_USERCODE);
                consolidateArguments.UserName = GetSessionStringValue(SESSION_USERNAME);
                consolidateArguments.DealFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
                consolidateArguments.DealFirmName = GetSessionStringValue(SESSION_FIRMNAME);

                SetAssistantData("DraftCell", "DealFirm", consolidateArguments.DealFirmName);
                SetAssistantData("DraftCell", "FisPeriod", consolidateArguments.ReportPeriod);

                string type = Request["Type"];
                // Complete is the default: Type=Simple gives Simple, and any other value,
                // including a missing one, gives Complete.
                SELSARO.SYDAFEN.Common.Enum.DraftTypeEnum myDraftType = SELSARO.SYDAFEN.Common.Enum.DraftTypeEnum.Complete;
                if (type=="Complete")
                {
                    myDraftType = SELSARO.SYDAFEN.Common.Enum.DraftTypeEnum.Complete;
                }
                else if (type=="Simple")
                {
                    myDraftType = SELSARO.SYDAFEN.Common.Enum.DraftTypeEnum.Simple;
                }

                lblDealFirm.Text = "单位  "+consolidateArguments.DealFirmName;
                lblFisPeriod.Text = "日期  "+consolidateArguments.ReportPeriod;

                ConsolidateSystem mySystem = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                string draftXmlData = mySystem.GetDraftXmlData(consolidateArguments, myDraftType).ToString();
                // On an empty draft the method returns with the labels filled but with xmlDraft,
                // compressedLength, FirmNameList and draftType left unset.
                if (draftXmlData.Equals(""))
                    return;

                Control invisibleControl = this.Page.FindControl( "xmlDraft" );
                // CompressString sets length through ref, and length is read only on the
                // compressed path, after that call.
                int length = int.MinValue;

                invisibleControl = this.Page.FindControl( "FirmNameList" );
                ((HtmlInputHidden)invisibleControl).Value = GetFirmListString(consolidateArguments.JoinFirmInfo).ToString();


                // Compression applies only when the length is strictly greater than the threshold,
                // so XML exactly at the threshold goes out uncompressed.
                if( draftXmlData.Length > SELSARO.SYDAFEN.Common.SYDAFENConfiguration.CompressThreshold  )
                {
					// The compressed bytes are Base64-encoded because a hidden input holds only
					// text.
					byte[] cData =(byte[])(new BinTransSvr.clsBinTransSvrClass()).CompressString( draftXmlData,ref length);
					  
                        invisibleControl = this.Page.FindControl( "compressedLength" );
                        ((HtmlInputHidden)invisibleControl).Value = length.ToString();
            
                        invisibleControl = this.Page.FindControl( "xmlDraft" );
                        ((HtmlInputHidden)invisibleControl).Value = Convert.ToBase64String(cData);
                }
                else
                {
                    // The uncompressed path writes the string ' -1', leading space included, in
                    // place of a length, next to the raw XML.
                    invisibleControl = this.Page.FindControl( "compressedLength" );
                    ((HtmlInputHidden)invisibleControl).Value = " -1";

                    invisibleControl = this.Page.FindControl( "xmlDraft" );
                    ((HtmlInputHidden)invisibleControl).Value = draftXmlData;
                }

                // The raw request string is stored, not the enum. A request without Type therefore
                // builds a Complete draft while draftType gets a null value.
                invisibleControl = this.Page.FindControl( "draftType" );
                ((HtmlInputHidden)invisibleControl).Value = type;
            }
            catch (SELSARO.SYDAFEN.SystemFramework.UserException.ConsolidateAttribNotDefined  ex)
            {
                // All three catches do the same work: write the exception message as a message box
                // and register a startup script that closes the window. The general Exception
                // catch has to stay last for the specific ones to compile.
                Response.Write( CommonFunction.WinMsgBox( ex.Message ) );
                this.Page.RegisterStartupScript( "startupkey1", "<script language='javascript'>window.close();</script>");
            }
            catch (NotDoneConsolidation  ex)
            {
                Response.Write( CommonFunction.WinMsgBox( ex.Message ) );
                this.Page.RegisterStartupScript( "startupkey1", "<script language='javascript'>window.close();</script>");
            }
            catch (Exception ex)
            {
                Response.Write( CommonFunction.WinMsgBox( ex.Message ) );
                this.Page.RegisterStartupScript( "startupkey1", "<script language='javascript'>window.close();</script>");
            }
        }
    }

}
