/*
 * Lists the consolidation instances of one sample and sort, and lets the user delete an instance,
 * open related pages from each row, or go on to create a new instance. OnInit sets the function
 * code and calls InitializeTable on every request, so the grid's columns and its ItemCommand
 * handler exist on postbacks too, while Page_Load loads and binds data only on the first request.
 * That first load stores the SampleID, ID and FirmSortID query values as assistant data under
 * "ConsolidateInstanceList", and the row commands read them back from there. When rows exist, the
 * first row's ID and During are stored under "ConsoliateInstanceList", which is the group
 * btnAdd_ServerClick reads.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources ;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.modules.component;


namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	/// <summary>
	/// 合并单元列表页面
	/// </summary>
	public class ConSolidateInstanceList : PageBase
	{
        #region Controls
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox 分类编码;
        /// <summary>
        /// Grid whose columns are all added in InitializeTable; its row commands arrive in
        /// ItemCommand.
        /// </summary>
        protected TableCtlNoNavi InstanceListModule;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label lblConsoInstanceList;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtFirmSortName;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        #endregion

        #region Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Data is loaded and bound only on the first request; after a postback the grid is
            // rebound only by Delete, after a successful delete.
            if (!IsPostBack)
            {
               string firmCode=SYDAFENString.ToString(this.GetSessionStringValue(PageBase.SESSION_FIRMCODE));
                // The query value ID carries the sort ID, not an instance ID. InitializeTable and
                // btnAdd_ServerClick read the same key the same way.
                string petternID=SYDAFENString.ToString(Request["SampleID"]);
                string sortID=SYDAFENString.ToString(Request["ID"]);
                string firmSortID=SYDAFENString.ToString(Request["FirmSortID"]);

                // These are stored so that ItemCommand, which runs on a later postback, gets the
                // same three IDs without reading the query string.
                SetAssistantData("ConsolidateInstanceList","SampleID",petternID);
                SetAssistantData("ConsolidateInstanceList","SortID",sortID);
                SetAssistantData("ConsolidateInstanceList","FirmSortID",firmSortID);

                ConsolidateInstanceSystem cisystem=new ConsolidateInstanceSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                ConsolidateInstanceData instanceData=new ConsolidateInstanceData();
                instanceData=cisystem.GetConsolidateInstanceListBySortID(petternID ,sortID);
                // rowCount decides below whether a first instance is recorded for the add button.
                DataTable instanceTable=instanceData.Tables["ConsolidateInstance"];
                int rowCount=instanceTable.Rows.Count;

                //显示样板名称/合并层次名称/企业分类标准名称
                ConsolidateSortSystem sortSystem=new ConsolidateSortSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                ConsolidateSortData sortdata=sortSystem.GetConsolidateSortByID(petternID,sortID);
                // Rows[0] requires the sort lookup to return at least one row; an empty table
                // throws IndexOutOfRangeException here.
                DataRow sortInfo=sortdata.Tables["ConsolidateSort"].Rows[0];
                this.txtSampleName.Text=SYDAFENString.ToString(sortInfo["SampleName"]);
                this.txtSortName.Text=SYDAFENString.ToString(sortInfo["SortName"]);

                FirmSortSystem firmSortSys=new FirmSortSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                // int.Parse throws FormatException when FirmSortID is not an integer string, so
                // the page needs that query value on its first load.
                FirmSortData firmSortData=firmSortSys.GetFirmSortByID(int.Parse(firmSortID));
                this.txtFirmSortName.Text=SYDAFENString.ToString(firmSortData.Tables["FirmSort"].Rows[0]["SortName"]);

                //如果有合并单元
                if(rowCount > 0)
                {
                    //进入合并单元列表页面,则默认第一行为当前合并实例
                    GetFirstRowInfo(instanceData);
                }

                //显示合并实例
                InstanceListModule.DataSource = instanceData;
                // Naming the table as DataMember makes the grid bind to the ConsolidateInstance
                // table inside the returned dataset.
                InstanceListModule.DataMember = instanceTable.TableName;
                InstanceListModule.DataBind();
            }
        }

        

        /// <summary>
        /// 获得加载页面时,获得第一行合并实例.并保存到助手栏
        /// </summary>
        /// <param name="instanceData"></param>
        private void GetFirstRowInfo(ConsolidateInstanceData instanceData)
        {
            DataTable instanceTable=instanceData.Tables["ConsolidateInstance"];
            // Page_Load calls this only when rowCount > 0, so row 0 exists.
            DataRow newRow=instanceTable.Rows[0];
            string instanceID=SYDAFENString.ToString(newRow["ID"]);
            string period=SYDAFENString.ToString(newRow["During"]);

            // These values go under the group "ConsoliateInstanceList", not the
            // "ConsolidateInstanceList" group used elsewhere. btnAdd_ServerClick reads the same
            // spelling, so any rename must change both places together.
            SetAssistantData("ConsoliateInstanceList","InstanceID",instanceID);
            SetAssistantData("ConsoliateInstanceList","Period",period);
        }
        #endregion

        #region 初始化列表
        /// <summary>
        /// Called from OnInit on every request, not only on the first load, so the handler and
        /// columns are re-created before postback events are raised.
        /// </summary>
        private void InitializeTable()
        {
            // Hooks the grid's command event to ItemCommand, which dispatches on Delete, Modify
            // and Import.
            InstanceListModule.OnItemCommandHandler+=new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(ItemCommand);

            //对特殊列进行处理
            string petternID=HttpUtility.UrlEncode(SYDAFENString.ToString(Request["SampleID"]));
            // The query values are URL-encoded once here because they are concatenated straight
            // into the link argument strings below.
            string sortID=HttpUtility.UrlEncode(SYDAFENString.ToString(Request["ID"]));
            string firmSortID=HttpUtility.UrlEncode(SYDAFENString.ToString(Request["FirmSortID"]));

            // Image-button column with a confirmation text; its command name "Delete" is what
            // ItemCommand matches to delete the row's instance.
            TemplateColumn dgcDelete=InstanceListModule.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif", resMgr.GetString("Sort.Delete"),
                resMgr.GetString("Instance.DeleteInfo"), "Delete");

            // Link column to the voucher template batch page. The fixed arguments carry sample and
            // firm sort, and the row values come from the ID and SortID captions.
            TemplateColumn dgcImport=InstanceListModule.AddHyperLinkColumn("../../aspx/VoucherTemplate/BatchSelectVoucherTemplate.aspx",
                "../../../Image/sydafen/Table/Import.gif", resMgr.GetString("VoucherTemplate.ImportVoucher"));
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcImport.ItemTemplate).AppendArgument=
                string.Concat("SampleID=", petternID, "&FirmSortID=", firmSortID);
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcImport.ItemTemplate).IdentityColumnCaptions=new string[2]{"ID", "SortID"};

            // This link passes the sort as "SortId", and its row values come from ID,
            // FatherFirmCode and During.
            TemplateColumn dgcShowRate=InstanceListModule.AddHyperLinkColumn("../../aspx/ConsolidateSort/EquitRate.aspx",
                "../../../Image/sydafen/Table/query.gif", resMgr.GetString("Sort.SeeEquitRate"));

            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowRate.ItemTemplate).AppendArgument=
                "SampleID="+petternID+"&FirmSortID="+firmSortID+"&SortId="+sortID;
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowRate.ItemTemplate).IdentityColumnCaptions=
                new string[3]{"ID","FatherFirmCode", "During"};

            // Adds FrontPage=InstanceList to the arguments and uses only ID as its row value.
            TemplateColumn dgcShowRange=InstanceListModule.AddHyperLinkColumn("../../aspx/ConsolidateSort/SeeConsolidateFirmRange.aspx",
                "../../../Image/sydafen/Table/search.gif", resMgr.GetString("Sort.SeeFirmRange"));

            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowRange.ItemTemplate).AppendArgument=
                "SampleID="+petternID+"&FirmSortID="+firmSortID+"&SortId="+sortID+"&FrontPage=InstanceList";
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowRange.ItemTemplate).IdentityColumnCaption="ID";

            // Links to the balance rule detail page with sample and firm sort arguments plus the
            // row's ID and SortID.
            TemplateColumn dgcShowElimRule=InstanceListModule.AddHyperLinkColumn("../../aspx/EliminationVoucher/BalanceDealRuleDetail.aspx",
                "../../../Image/sydafen/Table/history.gif" ,resMgr.GetString("Sort.SeeElimRule"));

            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowElimRule.ItemTemplate).AppendArgument=
                "SampleID="+petternID+"&FirmSortID="+firmSortID;
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)dgcShowElimRule.ItemTemplate).IdentityColumnCaptions=new string[2]{"ID","SortID"};

            //名称为隐藏列的取值来源
            TemplateColumn dgcID=InstanceListModule.AddDataColumn("");
            ((DataColumnTemplate)dgcID.ItemTemplate).BindColumnCaption="ID";
            // ItemCommand finds the row's controls named ID, During and InstanceStamp and casts
            // them to Label, so these hidden columns must stay bound to those captions.
            dgcID.Visible=false;

            TemplateColumn dgcPeriod=InstanceListModule.AddDataColumn(resMgr.GetString("Sort.Period"));
            ((DataColumnTemplate)dgcPeriod.ItemTemplate).BindColumnCaption="During";
            // The raw During value stays hidden and is what Delete receives; the visible period
            // column below shows DuringInPage instead.
            dgcPeriod.Visible=false;

            TemplateColumn dgcPeriodInPage=InstanceListModule.AddDataColumn(resMgr.GetString("Sort.Period"));
            ((DataColumnTemplate)dgcPeriodInPage.ItemTemplate).BindColumnCaption="DuringInPage";
            //父企业代码为隐藏列
            TemplateColumn dgcFatherCode=InstanceListModule.AddDataColumn("");
            ((DataColumnTemplate)dgcFatherCode.ItemTemplate).BindColumnCaption="FatherFirmCode";
            // FatherFirmCode is hidden, yet it still supplies the EquitRate link through its
            // row-value captions.
            dgcFatherCode.Visible=false;

            //父企业名称
            TemplateColumn dgcFatherName=InstanceListModule.AddDataColumn(resMgr.GetString("Sort.FatherFirm"));
            ((DataColumnTemplate)dgcFatherName.ItemTemplate).BindColumnCaption="FatherFirmName";

            //是否合并企业
            TemplateColumn dgcIfConso=InstanceListModule.AddDataColumn(resMgr.GetString("Sort.IsConsolidate"),
                new string[4]{"Y",resMgr.GetString("Sort.Yes"),"N",resMgr.GetString("Sort.No")});
            ((DataColumnTemplate)dgcIfConso.ItemTemplate).BindColumnCaption="IfConsolidated";

            //是否进行抵消处理
            TemplateColumn dgcIfElimi=InstanceListModule.AddDataColumn(resMgr.GetString("Sort.IsElimi"),
                new string[4]{"Y",resMgr.GetString("Sort.Yes"),"N",resMgr.GetString("Sort.No")});
            ((DataColumnTemplate)dgcIfElimi.ItemTemplate).BindColumnCaption="IfEliminationRelate";

            //合并实例时间戳为隐藏列
            TemplateColumn dgcInstanceStamp=InstanceListModule.AddDataColumn("");
            ((DataColumnTemplate)dgcInstanceStamp.ItemTemplate).BindColumnCaption="InstanceStamp";
            // The instance stamp is hidden but is passed to DeleteConsolidateInstance as timeStamp
            // when a row is deleted.
            dgcInstanceStamp.Visible=false;

            // Grid-level row identity and arguments, in the same key form as the links: SampleID,
            // SortID and FirmSortID.
            InstanceListModule.IdentityColumnCaption="ID";
            InstanceListModule.AppendArgument="SampleID="+petternID+"&SortID="+sortID+"&FirmSortID="+firmSortID;
        }

        #endregion

        #region	ItemCommand
        /// <summary>
        /// Each branch compares e.CommandName against a fixed string, and a command matching none
        /// of them does nothing.
        /// </summary>
        private void ItemCommand(Object source, DataGridCommandEventArgs e)
        {
            //删除
            if(e.CommandName == "Delete")
            {
                // The firm code comes from the session; the sample, sort and firm sort come from
                // the assistant data that Page_Load stored on the first load.
                string firmCode=SYDAFENString.ToString(this.GetSessionStringValue(PageBase.SESSION_FIRMCODE));
                string petternID=this.GetAssistantData("ConsolidateInstanceList", "SampleID");
                string sortID=this.GetAssistantData("ConsolidateInstanceList", "SortID");
                string firmSortID=this.GetAssistantData("ConsolidateInstanceList", "FirmSortID");

                Control ctlID=e.Item.FindControl("ID");
                Control ctlPeriod=e.Item.FindControl("During");
                Control ctlTimeStamp=e.Item.FindControl("InstanceStamp");

                // The casts require the found controls to be Labels. A missing control leaves null
                // and throws on .Text, so the hidden columns from InitializeTable must remain.
                string instanceID=SYDAFENString.ToString(((Label)ctlID).Text);
                string period=SYDAFENString.ToString(((Label)ctlPeriod).Text);
                string timeStamp=SYDAFENString.ToString(((Label)ctlTimeStamp).Text);

                //合并单元删除
                Delete(firmCode, petternID ,sortID, instanceID,period,timeStamp);

            }
            //修改
            if(e.CommandName == "Modify")
            {
                string petternID=this.GetAssistantData("ConsolidateInstanceList", "SampleID");
                string sortID=this.GetAssistantData("ConsolidateInstanceList", "SortID");
                string firmSortID=this.GetAssistantData("ConsolidateInstanceList", "FirmSortID");

                Control ctlID=e.Item.FindControl("ID");
                string instanceID=SYDAFENString.ToString(((Label)ctlID).Text);
                // Each ID is URL-encoded separately before being concatenated into the redirect
                // target.
                this.Response.Redirect(String.Concat("../../aspx/ConsolidateSort/ModifyConsolidateInstance.aspx?SampleID=", HttpUtility.UrlEncode(petternID), "&ID=",HttpUtility.UrlEncode(instanceID), "&SortID=",HttpUtility.UrlEncode(sortID),"&FirmSortID=",HttpUtility.UrlEncode(firmSortID) ) );
            }
            if(e.CommandName == "Import")
            {
                string petternID=this.GetAssistantData("ConsolidateInstanceList", "SampleID");
                string sortID=this.GetAssistantData("ConsolidateInstanceList", "SortID");
                string firmSortID=this.GetAssistantData("ConsolidateInstanceList", "FirmSortID");

                Control ctlID=e.Item.FindControl("ID");
                string instanceID=SYDAFENString.ToString(((Label)ctlID).Text);
                // Unlike the Modify branch, this one sends the row's ID as InstanceID.
                this.Response.Redirect(String.Concat("../../aspx/VoucherTemplate/BatchSelectVoucherTemplate.aspx?SampleID=", HttpUtility.UrlEncode(petternID), "&InstanceID=",HttpUtility.UrlEncode(instanceID), "&SortID=",HttpUtility.UrlEncode(sortID) ,"&FirmSortID=",HttpUtility.UrlEncode(firmSortID)) );
            }
        }
        #endregion

        #region	Delete
        /// <summary>
        /// 删除合并单元
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="sortID"></param>
        /// <param name="instanceID"></param>
        /// <param name="period"></param>
        /// <param name="timeStamp"></param>
        private void Delete(string firmCode, string sampleID,string sortID,string instanceID, string period, string timeStamp)
        {
            ConsolidateInstanceSystem cisystem=new ConsolidateInstanceSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // Period and timeStamp come from the row's hidden During and InstanceStamp columns. A
            // false result shows the failure message and leaves the grid as it was.
            bool isDelete=cisystem.DeleteConsolidateInstance(firmCode, sampleID,sortID,instanceID, period, timeStamp);

            if(isDelete)
            {
                ConsolidateInstanceData instanceData=new ConsolidateInstanceData();
                // Reloads the list after a successful delete because Page_Load binds data only on
                // the first request.
                instanceData=cisystem.GetConsolidateInstanceListBySortID(sampleID,sortID);

                InstanceListModule.DataSource=instanceData;
                InstanceListModule.DataMember=instanceData.Tables["ConsolidateInstance"].TableName;
                InstanceListModule.DataBind();
            }
            else
            {
                // Writes a message-box script built by CommonFunction.WinMsgBox straight into the
                // response.
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Sort.DeleteFaild")));
            }
        }
        #endregion

        #region	WebFormDesigner
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            this.FunctionCode="ConsolidateSortList";
            // InitializeTable runs after InitializeComponent and before base.OnInit, so the
            // columns exist before the base class's initialization runs.
            InitializeComponent();
            InitializeTable();
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.ID = "PageBase";
        }
        #endregion

        #region 新页面逻辑添加
        /// <summary>
        /// SampleID and ID come from the query string, InstanceID and Period from the
        /// "ConsoliateInstanceList" group, and FirmSortID from the "ConsolidateInstanceList" group.
        /// </summary>
        protected void btnAdd_ServerClick(object sender, System.EventArgs e)
        {
            string petternID=SYDAFENString.ToString(Request["SampleID"]);
            string sortID=SYDAFENString.ToString(Request["ID"]);
            // When the list was empty on the first load, GetFirstRowInfo stored nothing, so
            // whatever GetAssistantData returns for an unset key is forwarded.
            string instanceID=GetAssistantData("ConsoliateInstanceList","InstanceID");
            string period=GetAssistantData("ConsoliateInstanceList","Period");
            string firmSortID=GetAssistantData("ConsolidateInstanceList", "FirmSortID");
            Response.Redirect("CreateConsolidateInstance.aspx?SampleID="+HttpUtility.UrlEncode(petternID)+"&SortID="+HttpUtility.UrlEncode(sortID)+"&Period="+HttpUtility.UrlEncode(period)+"&ID="+HttpUtility.UrlEncode(instanceID)+"&FirmSortID="+HttpUtility.UrlEncode(firmSortID));		
        }

        #endregion
        
        /// <summary>
        /// The field initializer runs when the page object is built, so resMgr is already set when
        /// OnInit calls InitializeTable.
        /// </summary>
        private ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
	}
}
