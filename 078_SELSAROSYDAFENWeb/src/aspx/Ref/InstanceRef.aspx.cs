/*
 * Lets the user pick one consolidation instance of a sample and sort, saves that choice as the
 * user's working parameters and hands it back to the opening window. On the first request
 * Page_Load reads SampleID, SortID and FirmSortID from the query string, saves them in the
 * WorkParaThird assistant-data group and binds the instance list. OnInit builds the grid columns
 * on every request through InitializeTable. Clicking a row's select image runs ItemCommand, which
 * highlights the row, enables the confirm button and saves the chosen InstanceID in the same
 * group. Button1_Click reads those values back, copies the instance master row and its
 * participating firms into a new work-parameter data set and saves it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using Res = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources;


namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
    /// <summary>
    /// 合并实例参照页面
    /// </summary>
    public class InstanceRef : PageBase
    {
        private ResourceManager resMgr = Res.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Error number given to CommonException when Button1_Click finds no master row for the
        /// chosen instance ID.
        /// </summary>
        private const long ERROR_NOTEXIST_INSTANCEID = 1087;
        protected HtmlForm WorkParaThird;
        protected Button Button1;
        protected Label MessageLabel;
        protected Label Label9;
        protected TextBox txtSelectIndex;
        protected Label Label2;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi InstanceModule;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Parameters are read and the grid is bound only on the first request; on postbacks
            // Button1_Click reads the parameters from assistant data instead.
            if (!IsPostBack)
            {
                //设置确定按钮为不可用
                Button1.Enabled = false;
                //取出参数
                string sampleID = SYDAFENString.ToString(Request["SampleID"]);
                string sortID = SYDAFENString.ToString(Request["SortID"]);
                string firmSortID = SYDAFENString.ToString(Request["FirmSortID"]);

                //保存到session
                SetAssistantData("WorkParaThird", "SampleID", sampleID);
                // Button1_Click runs on a postback, so it reads SampleID and FirmSortID from this
                // group rather than from the query string.
                SetAssistantData("WorkParaThird", "SortID", sortID);
                SetAssistantData("WorkParaThird", "FirmSortID", firmSortID);
                
                //从session中取出参数
                string firmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_FIRMCODE));

                // The business object works against the accounting connection string held in
                // session.
                ConsolidateInstanceSystem ordisys = new ConsolidateInstanceSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

                //得到分录实例列表数据集
                ConsolidateInstanceData insdata = ordisys.GetConsolidateInstanceListBySortID(sampleID, sortID);

                //绑定table
                InstanceModule.DataSource = insdata;
                // The grid is bound to the ConsolidateInstance table; InitializeTable binds its
                // columns to that table's ID, During, FatherFirmName, SortName, IfConsolidated and
                // IfEliminationRelate captions.
                InstanceModule.DataMember = insdata.Tables["ConsolidateInstance"].TableName;
                InstanceModule.DataBind();
            }
        }

        #region 表设置
        /// <summary>
        /// Defines the grid columns and hooks the row command handler. OnInit calls it on every
        /// request, postbacks included, so the columns and the handler already exist when
        /// ItemCommand fires.
        /// </summary>
        private void InitializeTable()
        {
            //添加表格事件
            InstanceModule.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(ItemCommand);

            //获得表头准备数据
            string sampleID = SYDAFENString.ToString(Request["SampleID"]);
            string sortID = SYDAFENString.ToString(Request["SortID"]);

            // 添加选择列
            System.Web.UI.WebControls.TemplateColumn col = InstanceModule.AddImageButtonColumn("../../../Image/sydafen/Table/select.gif", "选择", "Choose");
            //添加实例ID列
            col=InstanceModule.AddDataColumn("");
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "ID";
            // Hidden column bound to ID. ItemCommand reads the selected instance ID from the
            // control with this name, and IdentityColumnCaption below names the same column.
            col.Visible = false;
            //添加会计期间隐藏列
            col = InstanceModule.AddDataColumn("会计期间");
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "During";
            // The raw During value stays hidden, and the next column shows DuringInPage to the
            // user.
            col.Visible = false;
            //在本页显示会计期间列
            col = InstanceModule.AddDataColumn("会计期间");
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "DuringInPage";
            //合并母公司列
            col = InstanceModule.AddDataColumn("合并母公司");
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "FatherFirmName";
            //添加分录名称列
            col = InstanceModule.AddDataColumn("");
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "SortName";
            col.Visible = false;
            //添加编制状态列
            string[] strArrayOne = new string[4]{"Y","是","N","否"};
            // The array holds value/text pairs, so a stored Y is shown as 是 and a stored N as 否.
            col = InstanceModule.AddDataColumn("是否已合并", strArrayOne);
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "IfConsolidated";
            //添加生成抵销分录状态列
            string[] strArrayTwo = new string[4] { "Y", "是", "N", "否" };
            col = InstanceModule.AddDataColumn("是否已生成抵销分录", strArrayTwo);
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "IfEliminationRelate";
            
            //绑定实例ID列
            InstanceModule.IdentityColumnCaption = "ID";
        }

        // 触发事件
        void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Only the Choose command is handled; the select image column in InitializeTable sets
            // it, and any other command name is ignored.
            if (e.CommandName == "Choose")
            {
                //设置确定按钮为生效
                Button1.Enabled = true;
                //如果已经选中，则恢复被选中的行，否则当前选中行变红
                string selectedIndex = SYDAFENString.ToString(txtSelectIndex.Text);
                // txtSelectIndex holds the row highlighted by the previous choice, and that row's
                // background is cleared before the new row is painted. The box is empty before the
                // first choice, so nothing is cleared then.
                if (!SYDAFENString.IsNull(selectedIndex))
                {
                    // The grid that holds the clicked row is two parents up, and the saved index
                    // picks the old row from its Items.
                    int index = SYDAFENString.ToInt(selectedIndex);
                    ((DataGrid)e.Item.Parent.Parent).Items[index].BackColor = Color.Transparent;
                }
                //当前选中行左侧的编辑按钮显示预定义行背景色
                e.Item.BackColor = Color.FromArgb(70, 102, 159);
                //当前行前景色
                e.Item.ForeColor = Color.FromArgb(225,225,225);
                // The new row's index is kept in the text box so that the next Choose can clear
                // its highlight.
                txtSelectIndex.Text = SYDAFENString.ToString(e.Item.DataSetIndex);
                //获得实例ID
                Control control = e.Item.FindControl("ID");
                // The cell control named ID is cast to Label to read the instance ID.
                string instanceID = ((Label)control).Text;

                // Button1_Click loads the instance by this saved ID.
                SetAssistantData("WorkParaThird", "InstanceID", instanceID);
            }
        }

      
        #endregion

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            // FunctionCode is set before base.OnInit runs.
            FunctionCode = "WorkParaMain";//功能树(或者主菜单)代码
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeTable runs here, before base.OnInit, so the dynamic columns are rebuilt on
            // each request.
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

        /// <summary>
        /// Saves the chosen instance as the user's working parameters and returns it to the opener.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            string userCode = "";
            string sampleID = "";
            string sortID = "";
            string firmCode = "";
            string instanceID = "";
            string sortName = "";
            string fatherFirmCode = "";
            string fatherFirmName = "";
            string during = "";
            string instanceStamp = "";
            string sampleType = "";
            string firmSortVersionID = "";

            //取得参数
            userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
            sampleID = GetAssistantData("WorkParaThird", "SampleID");
            instanceID = GetAssistantData("WorkParaThird", "InstanceID");
            string firmSortID = GetAssistantData("WorkParaThird", "FirmSortID");
            firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));


            //取出分录实例主表
            ConsolidateInstanceSystem insSys = new ConsolidateInstanceSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // Loads the master row and the participating-firm rows for the saved sample and
            // instance IDs. SortID is taken from this master row, not from the query string.
            ConsolidateInstanceData instanceData = insSys.GetConsolidateInstanceByID(sampleID, instanceID);
            DataTable insParentDt = instanceData.Tables["ConsolidateInstance"];
            DataTable insSonDt = instanceData.Tables["ConsolidateInstanceSon"];
            //逐行取出数据
            if (insParentDt.Rows.Count > 0)
            {
                sortID = SYDAFENString.ToString(insParentDt.Rows[0]["SortID"]);
                sortName = SYDAFENString.ToString(insParentDt.Rows[0]["SortName"]);
                fatherFirmCode = SYDAFENString.ToString(insParentDt.Rows[0]["FatherFirmCode"]);
                fatherFirmName = SYDAFENString.ToString(insParentDt.Rows[0]["FatherFirmName"]);
                during = SYDAFENString.ToString(insParentDt.Rows[0]["During"]);
                instanceStamp = SYDAFENString.ToString(insParentDt.Rows[0]["InstanceStamp"]);
                sampleType = SYDAFENString.ToString(insParentDt.Rows[0]["SampleType"]);
                firmSortVersionID = SYDAFENString.ToString(insParentDt.Rows[0]["FirmSortVersionID"]);
            }
            else
                throw new CommonException(ERROR_NOTEXIST_INSTANCEID);//实例不存在，抛出异常


            //生成ConsolidateWorkPara对象数据集
            ConsolidateWorkParaData workParaData = new ConsolidateWorkParaData();
            DataTable workParaParentDt = workParaData.Tables["ConsolidateWorkPara"];
            DataTable workParaSonDt = workParaData.Tables["ConsolidateWorkParaSon"];
            // One master row is built from the session user, the assistant data and the instance
            // master row.
            DataRow dr = workParaParentDt.NewRow();
            dr["UserCode"] = userCode;
            dr["SampleID"] = sampleID;
            dr["SortID"] = sortID;
            dr["FirmSortID"] = firmSortID;
            dr["SortName"] = sortName;
            dr["InstanceID"] = instanceID;
            // The raw During value is stored here. The Chinese display form is computed later and
            // used only in the returned script.
            dr["During"] = during;
            dr["InstanceStamp"] = instanceStamp;
            dr["FatherFirmCode"] = fatherFirmCode;
            dr["FatherFirmName"] = fatherFirmName;
            dr["FirmSortVersionID"] = firmSortVersionID;
            workParaParentDt.Rows.Add(dr);

            //将所有参与法人加到数据集中
            int insSonCount = insSonDt.Rows.Count;
            // Each participating firm of the instance becomes one son row with the same user code.
            // An instance with no son rows gives a work parameter with no son rows.
            for (int i = 0; i < insSonCount; i++)
            {
                DataRow dr1 = workParaSonDt.NewRow();
                dr1["UserCode"] = userCode;
                dr1["JoinFirmCode"] = insSonDt.Rows[i]["JoinFirmCode"];
                dr1["JoinFirmName"] = insSonDt.Rows[i]["JoinFirmName"];
                dr1["ReportFirmStamp"] = insSonDt.Rows[i]["ReportFirmStamp"];
                dr1["BranchCode"] = insSonDt.Rows[i]["BranchCode"];
                dr1["BranchName"] = insSonDt.Rows[i]["BranchName"];
                workParaSonDt.Rows.Add(dr1);
            }

            //显示会计期间数据
            during = SYDAFENDate.GetChinesePeriod(during, sampleType);

            // On success the written script sets window.returnValue to an object holding
            // InstanceID and the displayed Period, then closes the window. On failure a message
            // box is written instead.
            ConsolidateWorkParaSystem paraSys = new ConsolidateWorkParaSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

            //创建ConsolidateWorkPara
            if (paraSys.CreateConsolidateWorkPara(workParaData))
            {
                //向父窗口返回本次选择的会计期间
                Response.Write("<script language='Javascript'>" +
                    "var obj = null;" +
                    "window.returnValue = obj;" +
                    "function InstanceData(intInstanceID,strPeriod){" +
                    "this.InstanceID=intInstanceID;" +
                    "this.Period=strPeriod;};" +
                    "var objInstance=new InstanceData(" + instanceID + ",'" + during + "');" +
                    "window.returnValue=objInstance;" +
                    "window.close();</script>");
            }
            else
                Response.Write(CommonFunction.WinMsgBox("保存会计期间失败！"));
        }
    }
}
