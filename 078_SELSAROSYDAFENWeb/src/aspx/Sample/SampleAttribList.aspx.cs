/*
 * Lists the current firm's sample definitions in a paged table. From each row the user can apply,
 * cease or delete a sample, open its editor, preview it, modify its attributes or append a sheet.
 * OnInit builds the columns and registers the paging and row-command handlers on every request,
 * and Page_Load binds page one only on the first request. Each handler refetches a page through
 * GetSampleAttribList, whose last argument is a zero-based page index, then recomputes the page
 * count and rebinds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Net;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common ;
using SELSARO.SYDAFEN.Web.modules.control ;
using SELSARO.SYDAFEN.Web.modules.component ;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// The page responsible for list all samples and the links on the samples
	/// </summary>
	public class SampleAttribList : PageBase
	{
		private const int ERROR_EDITOPRATIONFORBIDDEN = 2049;
		private ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		#region Private members
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;
		/// <summary>
		/// Paged table control; this page sets its PageCount and CurrentPageNo after every fetch,
		/// and CurrentPageNo is one-based.
		/// </summary>
		protected TableCtl SampleAttribTable; 
		/// <summary>
		/// Filled in Page_Load on every request, before the table's paging and command handlers
		/// run, and all of those handlers open their facades with it.
		/// </summary>
		private string strCnn="";
		/// <summary>
		/// Holds only the page fetched during the current request; every handler refetches instead
		/// of reusing it.
		/// </summary>
		private SampleAttribData sampleAttribData;
		
		#endregion

		#region Form initial

		/// <summary>
		/// Initialize the server components
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            FunctionCode = "SampleAttribList";
            strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);  

			if(!IsPostBack)
			{
				SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
				// rowCount is passed by reference and comes back as the total number of rows,
				// which sets the page count; the 0 asks for the first page.
				int rowCount = 0;
                string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
                sampleAttribData	= sampleAttribSystem.GetSampleAttribList(sFirmCode,ref rowCount,0);

				SampleAttribTable.DataSource				= sampleAttribData;
				SampleAttribTable.DataMember				= "SampleAttrib";

				InitIndex(rowCount);
				SampleAttribTable.DataBind();
			}
		}

		private void InitializeTable()
		{
            //注册表格翻页事件
            SampleAttribTable.OnPagingFirstHandler += new TableCtl.PagingFirstHandler(First);
            SampleAttribTable.OnPagingFrontHandler += new TableCtl.PagingFrontHandler(Front);
            SampleAttribTable.OnPagingNextHandler += new TableCtl.PagingNextHandler(Next);
            SampleAttribTable.OnPagingLastHandler += new TableCtl.PagingLastHandler(Last);
            SampleAttribTable.OnPagingTurnToHandler += new TableCtl.PagingTurnToHandler(GoTo);
            // The paging and row-command handlers are attached here and must be re-added on every
            // request for postback events to reach them.
            SampleAttribTable.OnItemCommandHandler += new TableCtl.ItemCommandHandler(ItemCommand);

            //主表标识
            TemplateColumn col = SampleAttribTable.AddDataColumn("");
            // The hidden ID, GUID and timestamp columns exist so that ItemCommand can read these
            // values from the clicked row by their captions.
            col.Visible = false;
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SampleAttribID";   //样表ID

            //样表GUID
            col = SampleAttribTable.AddDataColumn("");
            col.Visible = false;
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SampleGuid";

            //样表时间戳
            col = SampleAttribTable.AddDataColumn("");
            col.Visible = false;
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SampleAttribStamp";
            //删除按钮
            col = SampleAttribTable.AddImageButtonColumn("../../../image/sydafen/table/delete.gif", resMgr.GetString("Content.Delete"), resMgr.GetString("Info.SampleDeleteConfirm"), "Delete");
            //修改按钮
            col = SampleAttribTable.AddHyperLinkColumn("../../aspx/sample/ModifySampleAttrib.aspx", "../../../image/sydafen/table/Modify.gif", resMgr.GetString("Content.ModifySampleAttrib"));
            ((HyperLinkColumnTemplate)col.ItemTemplate).AppendArgument = "url=" + Server.UrlEncode(Request.RawUrl);   
            // The modify link carries the row's SampleAttribID and SampleGuid, plus this page's
            // encoded raw URL as the url argument.
            string[] columns = new string[2];
            columns[0] = "SampleAttribID";
            columns[1] = "SampleGuid";
            ((HyperLinkColumnTemplate)col.ItemTemplate).IdentityColumnCaptions = columns;
            //设计样表按钮
            State[] stSampleEdit = new State[3];
            // State elements are filled in place without construction, so State is a value type;
            // each entry ties a state code to an image, a tooltip and a click script.
            stSampleEdit[0].Value = "F";
            stSampleEdit[0].Enabled = true;
            stSampleEdit[0].ToolTip = resMgr.GetString("Content.SampleEdit");
            stSampleEdit[0].ImageUrl = "../../../image/sydafen/table/edit.gif";
            stSampleEdit[0].EventName = "OnClick";
            // The %-wrapped tokens in these scripts match the captions of columns bound in this
            // table: SampleAttribID, SType and SampleGuid.
            stSampleEdit[0].ScriptBlock = "{window.open('../../aspx/Sample/SampleCell.aspx?SampleAttribID=%SampleAttribID%&SampleType=%SType%&SampleGUID=%SampleGuid%','_blank','location=no,menubar=no,toolbar=no,resizable=yes');return false;}";
            stSampleEdit[1].Value = "T";
            stSampleEdit[1].Enabled = true;
            stSampleEdit[1].ToolTip = resMgr.GetString("Content.SamplePreview");
            stSampleEdit[1].ImageUrl = "../../../image/sydafen/table/preview.gif";
            stSampleEdit[1].EventName = "OnClick";
            stSampleEdit[1].ScriptBlock = "{window.open('../../aspx/Sample/SampleBrowse.aspx?SampleAttribID=%SampleAttribID%','_blank','location=no,menubar=no,toolbar=no,resizable=yes');return false;}";
            stSampleEdit[2].Value = "U";
            stSampleEdit[2].Enabled = true;
            stSampleEdit[2].ToolTip = resMgr.GetString("Content.SamplePreview");
            stSampleEdit[2].ImageUrl = "../../../image/sydafen/table/preview.gif";
            stSampleEdit[2].EventName = "OnClick";
            stSampleEdit[2].ScriptBlock = "{window.open('../../aspx/Sample/SampleBrowse.aspx?SampleAttribID=%SampleAttribID%','_blank','location=no,menubar=no,toolbar=no,resizable=yes');return false;}";
            // The state is picked from the row's Apply value, so this column opens the cell editor
            // for "F" and the browse page for "T" and "U".
            col = SampleAttribTable.AddMultiState2Column(stSampleEdit, "Edit");
            ((MultiStateColumnTemplate2)col.ItemTemplate).BindColumnCaption = "Apply";
            //样表添页按钮
            State[] stAppendSheet = new State[3];
            stAppendSheet[0].Value = "F";
            stAppendSheet[0].Enabled = true;
            stAppendSheet[0].ToolTip = resMgr.GetString("Content.SampleAddSheet");
            stAppendSheet[0].ImageUrl = "../../../image/sydafen/table/AppendSheet.gif";
            stAppendSheet[0].EventName = "OnClick";
            stAppendSheet[0].ScriptBlock = "{WinMsgBox('" + resMgr.GetString("Info.SampleAddSheet.UnApplyed") + "');return false;}";
            stAppendSheet[1].Value = "T";
            stAppendSheet[1].Enabled = true;
            stAppendSheet[1].ToolTip = resMgr.GetString("Content.SampleAddSheet");
            stAppendSheet[1].ImageUrl = "../../../image/sydafen/table/AppendSheet.gif";
            stAppendSheet[1].EventName = "OnClick";
            stAppendSheet[1].ScriptBlock = "{WinMsgBox('" + resMgr.GetString("Info.SampleAddSheet.Applyed") + "');return false;}";
            stAppendSheet[2].Value = "U";
            stAppendSheet[2].Enabled = true;
            stAppendSheet[2].ToolTip = resMgr.GetString("Content.SampleAddSheet");
            stAppendSheet[2].ImageUrl = "../../../image/sydafen/table/AppendSheet.gif";
            stAppendSheet[2].EventName = "OnClick";
            // Appending a sheet opens only for a ceased sample ("U") and only after the user
            // confirms; for "F" and "T" a message box is shown and the click is cancelled.
            stAppendSheet[2].ScriptBlock = "{if(WinConfirmBox('" + resMgr.GetString("Info.SampleAddSheet.Ceased") + "')==true){window.open('../../aspx/Sample/SampleAppendheet.aspx?SampleAttribID=%SampleAttribID%&SampleType=%SType%&SampleGUID=%SampleGuid%','_blank','location=no,menubar=no,toolbar=no,resizable=yes')};return false;}";
            col = SampleAttribTable.AddMultiState2Column(stAppendSheet, "AppendSheet");
            ((MultiStateColumnTemplate2)col.ItemTemplate).BindColumnCaption = "Apply";
            //运用状态按钮
            ArrayList al = new ArrayList();
            // Entries come in groups of four per state: state code, image, tooltip, then
            // confirmation text. A row in state "F", for example, shows apply.gif with the
            // Content.SampleApply tooltip, and a click raises the Apply command handled in
            // ItemCommand.
            al.Add("U");
            al.Add("../../../image/sydafen/table/Stop.gif");
            al.Add(resMgr.GetString("Content.SampleEmploy"));
            al.Add(resMgr.GetString("Info.IfSampleEmploy"));
            al.Add("F");
            al.Add("../../../image/sydafen/table/apply.gif");
            al.Add(resMgr.GetString("Content.SampleApply"));
            al.Add(resMgr.GetString("Info.IfSampleApply"));
            al.Add("T");
            al.Add("../../../image/sydafen/table/Employ.gif");
            al.Add(resMgr.GetString("Content.SampleCease"));
            al.Add(resMgr.GetString("Info.IfSampleCease"));
            col = SampleAttribTable.AddMultiStateColumn(al, "Apply");
            ((MultiStateColumnTemplate)col.ItemTemplate).BindColumnCaption = "Apply";
            
            //数据列
            col = SampleAttribTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderName"));   //名称数据列
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SName";

            // Code and label pairs, code first: a stored SType of "M" displays the
            // Content.SampleTypeMonth text.
            string[] columnCaption = {"O",resMgr.GetString("Content.SampleTypeOnce"),
										 "Y",resMgr.GetString("Content.SampleTypeYear"),
										 "H",resMgr.GetString("Content.SampleTypeHalfYear"),
										 "S",resMgr.GetString("Content.SampleTypeSeason"),
										 "M",resMgr.GetString("Content.SampleTypeMonth"),
										 "D",resMgr.GetString("Content.SampleTypeDay")};
            col = SampleAttribTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderType"), columnCaption);   //类型
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SType";

            col = SampleAttribTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));   //编辑日期
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "CreateTime";
            //"F" mean UNAPPLYED,"T" mean APPLYED ,"U" mean CESED
            string[] columnState = {"F",resMgr.GetString("Content.SampleStateUnUsed"),
									   "T",resMgr.GetString("Content.SampleStateUsed"),
									   "U",resMgr.GetString("Content.SampleStateCease")};

            // The state column shows the resource text for F, T or U; ItemCommand compares state
            // text against these same resource strings, so the two must stay aligned.
            col = SampleAttribTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderApplyState"), columnState);   //状态
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "Apply";  
            //设置访问主健
            SampleAttribTable.IdentityColumnCaption = "SampleAttribID";
		}
		
		private void ItemCommand(object source , DataGridCommandEventArgs e)
		{
			// Row values are read from the labels that the template columns create under their
			// bound captions.
			Control con=e.Item.FindControl("SampleAttribID");
			string SampleAttribID=((Label)con).Text;
			con=e.Item.FindControl("SampleAttribStamp");
			string SampleAttribStamp=((Label)con).Text;

			con=e.Item.FindControl("Apply");
			// SampleState is compared below with resource display strings, not with an F/T/U code.
			string SampleState =((Label)con).Text;
            string sampleGuid = ((Label)e.Item.FindControl("SampleGuid")).Text;

            LockInfo lockInfo =new LockInfo(); 
            lockInfo.sessionID=Session.SessionID;
            lockInfo.userName= GetSessionStringValue(SESSION_USERNAME);
            lockInfo.currentTiem=System.DateTime.Now;
            try
            {
                // Reverse DNS gives the host name; if the lookup throws, the host name reported by
                // the request is used.
                lockInfo.hostName=Dns.GetHostByAddress(Request.UserHostAddress).HostName;
            }
            catch(Exception)
            {
                lockInfo.hostName=Request.UserHostName;
            }
            //判断此样表获得异步锁的情况
            lockInfo.funcCode="EditSample";
            lockInfo.funcData=sampleGuid;
            lockInfo.operate="正在修改该样表";
            // The lock check runs before either command, for the sample GUID under the EditSample
            // function code.
            Lock.IsSampleUsed(lockInfo);	//调用异步锁

			// The command name is checked separately for Apply and Delete; any other command ends
			// after the lock check.
			if (e.CommandName == "Apply")
			{
				SampleApply(SampleAttribID,SampleState, SampleAttribStamp);
			}
			if (e.CommandName == "Delete")
			{
				string strSampleApply =SampleState;
				string strMessage1 ="";
				// A sample in use is never deleted; instead a message box is written into the
				// response. A ceased sample goes through DeleteUsedSample, and any other state,
				// such as unapplied, goes through DeleteSampleAttrib.
				if (strSampleApply == resMgr.GetString("Content.SampleStateUsed"))
				{
					strMessage1=resMgr.GetString("Content.DeleteUsedSample");
					Response.Write(CommonFunction.WinMsgBox(strMessage1));
				}
				else if (strSampleApply == resMgr.GetString("Content.SampleStateCease"))
				{
					DeleteUsedSample(SampleAttribID, SampleAttribStamp);
				}
				else 
                    SampleDelete(SampleAttribID, SampleAttribStamp);
			}
		}

		//应用操作
		private void SampleApply(string SampleAttribID, string State, string SampleStamp)
		{
			// Unapplied samples are applied, applied samples are ceased, and any other state,
			// including ceased, is applied again. Each branch then reloads page one and rebinds.
			int nSampleID=SYDAFENString.GetInt(SampleAttribID);
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			SampleEditSystem sampleEditSystem = new SampleEditSystem(strCnn);
			if (State == resMgr.GetString("Content.SampleStateUnUsed"))
			{
				sampleEditSystem.SampleApply(nSampleID, SampleStamp);
				InitializePage();
				SampleAttribTable.DataBind();
				this.SetPageTip(resMgr.GetString("Info.SampleApplySuccess"));
			}
			else if (State == resMgr.GetString("Content.SampleStateUsed"))
			{
				sampleAttribSystem.SampleCease(nSampleID, SampleStamp);
				InitializePage();
				SampleAttribTable.DataBind();
				this.SetPageTip(resMgr.GetString("Info.SampleCeaseSuccess"));
			}
			else
			{
				sampleEditSystem.SampleApply(nSampleID, SampleStamp);
				InitializePage();
				SampleAttribTable.DataBind();
				this.SetPageTip(resMgr.GetString("Info.SampleApplySuccess"));
			}
		}

		//删除操作
		private void SampleDelete(string SampleAttribID, string SampleAttribStamp)
		{
			int nSampleID=SYDAFENString.GetInt(SampleAttribID);

			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			// The facade's boolean decides which tip is shown; the table is reloaded to page one
			// either way.
			bool blnResult = sampleAttribSystem.DeleteSampleAttrib(nSampleID, SampleAttribStamp);
			InitializePage();
			SampleAttribTable.DataBind();
			if (blnResult)
			{
				this.SetPageTip(resMgr.GetString("Info.UnapplySampleDeleteSuccess"));
			}
			else
			{
				SetPageTip("删除失败！");
			}
		}
		//删除已应用的样表
		private void DeleteUsedSample(string SampleAttribID, string SampleAttribStamp)
		{
			int nSampleID=SYDAFENString.GetInt(SampleAttribID);
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			// The success tip follows whenever DeleteUsedSample returns without throwing.
			sampleAttribSystem.DeleteUsedSample(nSampleID, SampleAttribStamp);
			InitializePage();
			SampleAttribTable.DataBind();
			this.SetPageTip(resMgr.GetString("Info.UnapplySampleDeleteSuccess"));
		}
		
		/// <summary>
		/// Fetches page index 0 and resets paging, so every apply, cease or delete returns the user
		/// to the first page; callers still have to call DataBind.
		/// </summary>
		private void InitializePage()
		{
			//获得当前页的数据列表
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			int rowCount = 0;
            string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
            sampleAttribData	= sampleAttribSystem.GetSampleAttribList(sFirmCode, ref rowCount,0);
		
			SampleAttribTable.DataSource				= sampleAttribData;
			SampleAttribTable.DataMember				= "SampleAttrib";
			
			InitIndex(rowCount);
	
		}
		//初始化翻页信息
		private void InitIndex(int RowCount)
		{
			// With no rows the page count is 0 and the current page is set to 0; otherwise the
			// table starts on page 1.
			int iTotalPage=SetPageCount(RowCount);
			if (iTotalPage == 0)
				SetPageNo(0);
			else 
				SetPageNo(1);
		}

		//设置总页数
		private int SetPageCount(int nRowCount)
		{
            // Rows per page come from the LineNumPerPage system parameter, read on each call. For
            // example, 45 rows at 20 per page gives Math.Ceiling(2.25) = 3 pages.
            int PageSize = new SYDAFENSysParaSystem(strCnn).LineNumPerPage;     

			int PageCount = (int) Math.Ceiling((double) nRowCount / PageSize);
			SampleAttribTable.PageCount				= PageCount;
			return PageCount;
		}
		
		//设置当前页数
		private void SetPageNo(int CurrentNo)
		{
			SampleAttribTable.CurrentPageNo			= CurrentNo;
		}

		#endregion
		#region SYDAFENTable page event

		private void First(object sender, System.EventArgs e)
		{
			//刷新数据
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			int rowCount = 0;
            string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
            // Always refetches page index 0, even when the table is already on page 1.
            sampleAttribData = sampleAttribSystem.GetSampleAttribList(sFirmCode, ref rowCount, 0);
			//刷新页数和当前页
			SetPageCount(rowCount);
			//转向第一页
			SampleAttribTable.CurrentPageNo=1;

			//刷新显示
			SampleAttribTable.DataSource				= sampleAttribData;
			SampleAttribTable.DataMember				= "SampleAttrib";
			SampleAttribTable.DataBind();

		}

		private void Front(object sender, System.EventArgs e)
		{
			// Nothing happens on page 1. Otherwise the pre-decrement moves CurrentPageNo back
			// before the fetch: on page 3 it becomes 2, and index 1 is requested.
			if(SampleAttribTable.CurrentPageNo > 1)
			{
				//刷新数据
				SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
				int rowCount = 0;
                string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				this.sampleAttribData=sampleAttribSystem.GetSampleAttribList(sFirmCode,ref rowCount,--SampleAttribTable.CurrentPageNo-1);

				//刷新页数和当前页
				SetPageCount(rowCount);
		
				//刷新显示
				SampleAttribTable.DataSource			= sampleAttribData;
				SampleAttribTable.DataMember			= "SampleAttrib";
				SampleAttribTable.DataBind();
			}
			

		}

		private void Next(object sender, System.EventArgs e)
		{
			// Nothing happens on the last page. Otherwise the pre-increment advances CurrentPageNo
			// first, so on page 2 of 5 it becomes 3 and index 2 is fetched.
			if(SampleAttribTable.CurrentPageNo < SampleAttribTable.PageCount)
			{
				//刷新数据
				SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
				int rowCount = 0;
                string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);

                this.sampleAttribData = sampleAttribSystem.GetSampleAttribList(sFirmCode, ref rowCount, ++SampleAttribTable.CurrentPageNo - 1);

				//刷新页数和当前页
				SetPageCount(rowCount);
		
				//刷新显示
				SampleAttribTable.DataSource			= sampleAttribData;
				SampleAttribTable.DataMember			= "SampleAttrib";
				SampleAttribTable.DataBind();
			}
		}

		private void Last(object sender, System.EventArgs e)
		{
			
			//刷新数据
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			int rowCount = 0;
            string sFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
            // The index uses the page count from before the refetch, while CurrentPageNo is set
            // from the recalculated count after SetPageCount; with 4 pages, index 3 is fetched.
            sampleAttribData = sampleAttribSystem.GetSampleAttribList(sFirmCode, ref rowCount, SampleAttribTable.PageCount - 1);

			//刷新页数和当前页
			SetPageCount(rowCount);
			SampleAttribTable.CurrentPageNo			= SampleAttribTable.PageCount;

			//刷新显示
			SampleAttribTable.DataSource			= sampleAttribData;
			SampleAttribTable.DataMember			= "SampleAttrib";
			SampleAttribTable.DataBind();
		}

		private void GoTo(object sender, System.EventArgs e)
		{
			int nTop = SampleAttribTable.NavigationBarTop.GotoIndex;
			int nBottom = SampleAttribTable.NavigationBarButtom.GotoIndex;
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(strCnn);
			// The top and bottom navigation bars each report a goto index and the larger one wins;
			// a page outside 1..PageCount leaves the table unchanged. For example, top 4 with
			// bottom 0 fetches index 3 and shows page 4.
			if (nTop > nBottom)
			{
				if (nTop > 0 && nTop <= SampleAttribTable.PageCount)
				{
					int rowCount = 0;
                    string sFirmCode1 = GetSessionStringValue(SESSION_FIRMCODE);
                    this.sampleAttribData = sampleAttribSystem.GetSampleAttribList(sFirmCode1, ref rowCount, nTop-1);
					//刷新页数和当前页
					SetPageCount(rowCount);
					SampleAttribTable.CurrentPageNo			= nTop;
					SampleAttribTable.DataSource			= sampleAttribData;
					SampleAttribTable.DataMember			= "SampleAttrib";
					SampleAttribTable.DataBind();
				}
			}
			else
			{
				if (nBottom > 0 && nBottom <= SampleAttribTable.PageCount)
				{
					int rowCount2 = 0;
                    string sFirmCode2 = GetSessionStringValue(SESSION_FIRMCODE);
                    this.sampleAttribData = sampleAttribSystem.GetSampleAttribList(sFirmCode2, ref rowCount2, nBottom - 1);
					//刷新页数和当前页
					SetPageCount(rowCount2);
					SampleAttribTable.CurrentPageNo			= nBottom;
					SampleAttribTable.DataSource			= sampleAttribData;
					SampleAttribTable.DataMember			= "SampleAttrib";
					SampleAttribTable.DataBind();
				}
			}
		}
		#endregion

		#region constructor and destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SampleAttribList()
		{
		}

		#endregion

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
            // InitializeTable runs before base.OnInit on every request, so the columns and
            // handlers are in place before view state and postback events are processed.
            InitializeTable();
            FunctionCode = "SampleAttribList";

			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ID = "PageBase";
		}
		#endregion
	}
}
