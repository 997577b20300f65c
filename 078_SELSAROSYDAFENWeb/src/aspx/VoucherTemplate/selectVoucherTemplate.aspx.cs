/*
 * A pop-up for choosing a voucher template for a sample. On the first load it lists the templates
 * still usable for the sample given in the query string. Templates the sample has already analysed
 * are left out by the data layer. The table's columns and its command handler are built in OnInit
 * on every request, so a postback's Choose command reaches ItemCommand. That handler writes script
 * that hands the chosen template ID back to the opening window and closes the pop-up.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;

using SELSARO.SYDAFEN.SystemFramework;
namespace SELSARO.SYDAFEN.Web.aspx.VoucherTemplate
{
    /// <summary>
    /// SelectVoucherTemplate 的摘要说明。
    /// </summary>
    public class SelectVoucherTemplate : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm ChooseFirm;
        protected System.Web.UI.WebControls.Label MessageLabel;
       
        protected System.Web.UI.WebControls.Label lblFirmList;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtFirmID;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtFirmName;

        /// <summary>
        /// The resource manager supplies the localized column captions and the Choose button
        /// tooltip.
        /// </summary>
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi VoucherTemplateTable;
        private VoucherTemplateData voucherTemplateData;

        // 连接字符串
        private string strCnn = "";

        #region 页面初始化

        protected void Page_Load(object sender, System.EventArgs e)
        {
            //读取session中的连接字符串
            strCnn=GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

            if (!IsPostBack)
            {
                VoucherTemplateSystem voucherTemplateSys=new VoucherTemplateSystem(strCnn);

                // 取得样表id，因为要判断已经分析过的模板不允许再次分析
                string sampleId = SYDAFENString.ToString(Request.QueryString["SampleID"]);

                //根据样表id将该样表分析过的模板从模板列表中排除掉
                voucherTemplateData = voucherTemplateSys.GetAllCanUsedVoucherTemplate(sampleId);

                VoucherTemplateTable.DataSource=voucherTemplateData;
                // DataMember picks the VoucherTemplate table out of the returned dataset for
                // binding.
                VoucherTemplateTable.DataMember="VoucherTemplate";
                VoucherTemplateTable.DataBind();
            }
        }
        #endregion 

        #region 设置表格的列
        /// <summary>
        /// Event handlers and dynamically added columns do not survive between requests, so OnInit
        /// calls this method on every request, postbacks included.
        /// </summary>
        private void InitializeTable()
        {
            VoucherTemplateTable.OnItemCommandHandler+=new TableCtlNoNavi.ItemCommandHandler(ItemCommand);

            // The command name "Choose" given here is the one ItemCommand checks, so the two must
            // stay identical.
            VoucherTemplateTable.AddImageButtonColumn("../../../Image/sydafen/Table/share.gif",resMgr.GetString("Sort.Choose"),"Choose");
            
            TemplateColumn tmpCol;
            
            //模板ID
            tmpCol = VoucherTemplateTable.AddDataColumn("");
            tmpCol.Visible=false;
            ( (DataColumnTemplate)tmpCol.ItemTemplate ).BindColumnCaption = "VoucherID";
    
            //模板编码
            tmpCol  = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.VoucherTemplateCode"));
            ( (DataColumnTemplate)tmpCol.ItemTemplate ).BindColumnCaption = "VoucherCode";
    
            //模板名称
            tmpCol = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.VoucherTemplateName"));
            ( (DataColumnTemplate)tmpCol.ItemTemplate ).BindColumnCaption = "VoucherName";
    
            //创建人
            tmpCol = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.ConsolidateSortCreater"));
            ( (DataColumnTemplate)tmpCol.ItemTemplate ).BindColumnCaption = "Filler";

            //创建日期
            tmpCol = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
            ( (DataColumnTemplate)tmpCol.ItemTemplate ).BindColumnCaption = "DateFill";

            // IdentityColumnCaption names VoucherID as the column that identifies each row.
            VoucherTemplateTable.IdentityColumnCaption = "VoucherID";
        }
        #endregion
        
        #region 选中时候事件
        private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Only the Choose command is handled; any other command name from the table is
            // ignored.
            if(e.CommandName == "Choose")
            {
                Control con = e.Item.FindControl("VoucherID");
                string voucherID = ((Label)con).Text;

                // 返回样式
                Response.Write("<script language='javascript'>"   
                    + "var MyReturnValue= '"+voucherID+"';"
                    +"window.returnValue = MyReturnValue;window.close();</script>");
            }
        }
        #endregion

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            FunctionCode = "SelectVoucherTemplate";
            InitializeComponent();
            // InitializeTable runs after InitializeComponent and before base.OnInit, so the
            // columns and the handler exist before the base page's init runs.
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
    }
}
