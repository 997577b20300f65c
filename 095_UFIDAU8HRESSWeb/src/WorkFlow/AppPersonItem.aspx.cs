/*
 * A page that lists the persons attached to a workflow voucher named by VoucherId and VoucherType.
 * Without checkboxes, it reloads the list from TMTools.GetAppPersonDetail on every render. With
 * DislayChb=true, the list is a working set kept in ViewState, and the posted PsnIds are added to
 * it or removed from it according to Mode. Page_Load only captures parameters, and the list is
 * built in PreRender, so paging events have already run.
 */
namespace UFIDA.U8.HR.ESS.Web.WorkFlow {
   using System;
   using System.Data;
   using System.Web;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using UFIDA.U8.HR.WEB.Common;
   using UFIDA.U8.HR.WorkFlow.TM;

   public class AppPersonItem : UFIDA.U8.HR.WEB.Common.BasePage {
      protected HtmlForm form1;
      protected DataGrid DataGrid1;

      /// <summary>
      /// These fields are reset on every request and filled in by Page_Load.
      /// </summary>
      private string _PsnIds = "";
      private string _Mode = "";

      /// <summary>
      /// This is null until a list is first loaded or added.
      /// </summary>
      private DataTable PsnDataTable {
         get {
            if (ViewState["PsnDataTable"] == null) {
               return null;
            }
            else {
               return (DataTable)ViewState["PsnDataTable"];
            }
         }
         set {
            ViewState["PsnDataTable"] = value;
         }
      }

      private string _VoucherId {
         get {
            if (ViewState["VoucherId"] == null) {
               return "";
            }
            else {
               return (string)ViewState["VoucherId"];
            }
         }
         set {
            ViewState["VoucherId"] = value;
         }
      }

      private string _VoucherType {
         get {
            if (ViewState["VoucherType"] == null) {
               return "";
            }
            else {
               return (string)ViewState["VoucherType"];
            }
         }
         set {
            ViewState["VoucherType"] = value;
         }
      }

      private bool _DisplayCheckBox {
         get {
            if (ViewState["DisplayCheckBox"] == null) {
               return false;
            }
            else {
               return (bool)ViewState["DisplayCheckBox"];
            }
         }
         set {
            ViewState["DisplayCheckBox"] = value;
         }
      }

      protected void Page_Load(object sender, System.EventArgs e) {
         // 在此处放置用户代码以初始化页面
         if (!IsPostBack) {
            // Appending "" turns a missing parameter into an empty string rather than null.
            _VoucherId = Request.QueryString["VoucherId"] + "";
            _VoucherType = Request.QueryString["VoucherType"] + "";
            _Mode = Request.QueryString["Mode"] + "";
            _PsnIds = Request.QueryString["PsnIds"] + "";
            // Only the exact lowercase "true" under the key DislayChb turns the checkbox column
            // on.
            if (Request.QueryString["DislayChb"] + "" == "true") {
               _DisplayCheckBox = true;
            }
            else {
               _DisplayCheckBox = false;
            }
         }
         else {
            // On postback, PsnIds and Mode come from posted form fields, while the voucher id,
            // type and checkbox flag come from ViewState.
            _PsnIds = Request.Form["PsnIds"] + "";
            _Mode = Request.Form["Mode"] + "";
         }
      }

      protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
         DataGrid1.CurrentPageIndex = e.NewPageIndex;
      }

      #region Web 窗体设计器生成的代码

      protected override void OnInit(EventArgs e) {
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
      private void InitializeComponent() {
         this.PreRender += new System.EventHandler(this.AppPersonItem_PreRender);

      }
      #endregion

      private void AppPersonItem_PreRender(object sender, System.EventArgs e) {
         ShowData();
      }

      /// <summary>
      /// When there is no list, an empty table with the same three columns is bound so the grid
      /// still has a data source.
      /// </summary>
      private void ShowData() {
         TemplateColumn ckColumn = (TemplateColumn)DataGrid1.Columns[0];
         if (_DisplayCheckBox == true) {
            ckColumn.Visible = true;
         }
         else {
            ckColumn.Visible = false;
         }

         // 根据所传过来的单据加载
         GetPsnDataTable();
         if (PsnDataTable != null) {
            DataGrid1.DataSource = PsnDataTable;
            // After a delete, this steps back one page if the current page is now past the last
            // row. For example, with PageSize 10 on page index 2, if the rows drop to 20, then 20
            // <= 2*10, so the grid moves to page 1.
            if (_Mode == "delete") {
               if ((DataGrid1.CurrentPageIndex != 0) && (PsnDataTable.Rows.Count <= DataGrid1.CurrentPageIndex * DataGrid1.PageSize)) {
                  DataGrid1.CurrentPageIndex = DataGrid1.CurrentPageIndex - 1;
               }
            }
         }
         else {
            DataGrid1.DataSource = GetHeaderPsnDataTable();
         }

         DataGrid1.DataBind();
      }

      /// <summary>
      /// With no VoucherId this does nothing, and PsnDataTable keeps whatever ViewState held.
      /// </summary>
      private void GetPsnDataTable() {
         if (_VoucherId != "") {
            if (_DisplayCheckBox == true) {
               if (_Mode.ToLower() == "add") {
                  if (_PsnIds != "") {
                     if (PsnDataTable == null) {
                        PsnDataTable = AddPsnDataTable(_PsnIds);
                     }
                     else {
                        // No primary key is defined on these tables, so Merge appends the fetched
                        // rows, and an id already in the list appears again.
                        PsnDataTable.Merge(AddPsnDataTable(_PsnIds));
                     }
                  }

               }
               else if (_Mode.ToLower() == "delete") {
                  if (_PsnIds != "") {
                     DeletePsnDataTable(_PsnIds);
                  }
               }
            }
            else {
               TMTools tmTools = new TMTools();
               tmTools.UserSession = UserSession;
               PsnDataTable = tmTools.GetAppPersonDetail(_VoucherId, _VoucherType);
            }
         }
      }

      /// <summary>
      /// Only cPsn_Num, cPsn_Name and cDepName are copied from the TMTools result. The id list is
      /// passed on unchanged.
      /// </summary>
      private DataTable AddPsnDataTable(string psnIDs) {
         DataTable dt = new DataTable();
         DataColumn cPsn_Num = new DataColumn("cPsn_Num", typeof(string));
         DataColumn cPsn_Name = new DataColumn("cPsn_Name", typeof(string));
         DataColumn cDepName = new DataColumn("cDepName", typeof(string));

         dt.Columns.Add(cPsn_Num);
         dt.Columns.Add(cPsn_Name);
         dt.Columns.Add(cDepName);

         TMTools tmTools = new TMTools();
         tmTools.UserSession = UserSession;
         DataTable ndt = tmTools.GetPersonDetailByIDs(psnIDs);

         foreach (DataRow ndr in ndt.Rows) {
            DataRow dr = dt.NewRow();
            dr["cPsn_Num"] = ndr["cPsn_Num"];
            dr["cPsn_Name"] = ndr["cPsn_Name"];
            dr["cDepName"] = ndr["cDepName"];
            dt.Rows.Add(dr);
         }

         return dt;
      }

      private DataTable GetHeaderPsnDataTable() {
         DataTable dt = new DataTable();

         DataColumn cPsn_Num = new DataColumn("cPsn_Num", typeof(string));
         DataColumn cPsn_Name = new DataColumn("cPsn_Name", typeof(string));
         DataColumn cDepName = new DataColumn("cDepName", typeof(string));

         dt.Columns.Add(cPsn_Num);
         dt.Columns.Add(cPsn_Name);
         dt.Columns.Add(cDepName);

         return dt;
      }

      /// <summary>
      /// Each id has its quotes stripped, so "'001','002'" gives "001" and "002". Only the first
      /// row whose cPsn_Num matches is removed. The loop breaks right after the removal, so the
      /// changed row collection is not enumerated further. Ids with no matching row are ignored.
      /// </summary>
      private void DeletePsnDataTable(string psnIDs) {
         string[] psnIDsArray;

         if (PsnDataTable != null) {
            psnIDsArray = psnIDs.Split(',');
            for (int i = 0; i < psnIDsArray.Length; i ++ ) {
               foreach (DataRow dr in PsnDataTable.Rows) {
                  if (dr["cPsn_Num"].ToString() == psnIDsArray[i].Replace("'", "")) {
                     PsnDataTable.Rows.Remove(dr);
                     break;
                  }
               }
            }
         }
      }
   }
}
