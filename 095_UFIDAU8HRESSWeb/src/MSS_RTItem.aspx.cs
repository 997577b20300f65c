/*
 * Lists the entries that RtDemand.GetDemandItem returns for the record named by the query value
 * "id", in a VoucherList bound to the "hr_rt_requests" entity view. Page_Load stores the id and
 * prepares the list without check boxes. LoadData, called by the ListPage base, fetches the
 * entries in the list's current sort order. As each row binds, its post-code cell becomes a link
 * that opens a card report for that post.
 */
using System;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.WEB.Common;

public class MSS_RTItem : ListPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;

    #region parameters

    RtDemand demand = new RtDemand();

    protected override string ModuleId {
        get {
            return "93D68FF3-EB1F-4ABC-96F7-51D557439006";
        }
    }

    private string _Id;

    #endregion


    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Stays null when the query has no id and is passed on unchanged to GetDemandItem.
        _Id = Request.QueryString["id"];
        demand.UserSession = this.UserSession;            
        this.VoucherList1.ShowCheckBox = false;
        this.VoucherList1.View = this.GetEntityView("hr_rt_requests");
    }
    #endregion

    #region 装载

    protected override void LoadData()
    {
        this.VoucherList1.Entitys = demand.GetDemandItem(_Id, this.VoucherList1.SortString);
        this.VoucherList1.DataBind();
    }

    #endregion

    #region Web Form Designer generated code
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
        this.VoucherList1.RowDataBound += new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(this.VoucherList1_RowDataBound);
    }
    #endregion

    #region 事件

    private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
    {
        // Cell 1 must hold a LabelEx as its first control, or the cast throws
        // InvalidCastException.
        LabelEx lExPostCode = (LabelEx)e.Row.Cells[1].Controls[0];
        lExPostCode.UrlType = LabelExUrlType.MouseDown;
        hr_rt_requests entity = (hr_rt_requests)e.Row.Entity;
        string postCode = entity.cReqPostCode.Value.ToString();

        // For post code P01 this gives
        // javascript:openWindow('../Report/Card.aspx?id=20&key=cjobcode&val=P01', 580, 600).
        string url = string.Format("javascript:openWindow('../Report/Card.aspx?id={0}&key={1}&val={2}', {3}, {4})", "20", "cjobcode", postCode, 580, 600);
        
       lExPostCode.Url= url;
    }
    #endregion
}
