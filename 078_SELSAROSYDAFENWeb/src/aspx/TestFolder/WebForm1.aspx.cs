/*
 * A test page for a firm picker and a web service call. On the first load it binds the full firm
 * list to a TreeListSelect control, showing the abbreviated name and using the company code as the
 * value. Button1 shows the control's GetRightValues result and a flattened list of the selected
 * pairs. Button2 passes two text boxes to a SYDAFEN web service client and shows the returned
 * string. ConvertDataViewToDataTable builds a plain table from a DataView's visible rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade ;
using  SELSARO.SYDAFEN.Common.Data ;
using SELSARO.SYDAFEN.Common ;

namespace SELSARO.SYDAFEN.Web.aspx.TestFolder
{
	/// <summary>
	/// WebForm1 的摘要说明。
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeListSelect1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!this.Page.IsPostBack)
            {
                InitTreeView();
            }
		}


        /// <summary>
        /// Despite their names, intColumnCount holds the view's row count and intRowCount holds the
        /// column count. A view showing 3 rows of a 2-column table yields a 3 by 2 copy.
        /// </summary>
        public System.Data.DataTable ConvertDataViewToDataTable(System.Data.DataView view)
        {
            DataTable dt = new DataTable();//创建新的数据表copyDataTable
            int intColumnCount = view.Count;
            int intRowCount = view.Table.Columns.Count;
            //提前复制列名
            for (int i = 0; i < intRowCount; ++i)
            {
                // Columns are added by name only, so each one takes DataTable's default string
                // type whatever the source column's type was.
                dt.Columns.Add(view.Table.Columns[i].ColumnName);
            }

            // Rows are read through the view, so the copy keeps the view's sort order and filter,
            // not the underlying table's row order.
            for (int j = 0; j < intColumnCount; ++j)
            {
                DataRow newRow = dt.NewRow();
                for (int i = 0; i < intRowCount; ++i)
                {
                    newRow[i] = view[j][i];


                }
                dt.Rows.Add(newRow);
            }
            return dt;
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

        #region UI init
        private void InitTreeView()
        {
            // The connection string comes from configuration rather than from the session, so this
            // page needs no login session state.
            string strCnn = SYDAFENConfiguration.ConnectionString;

            FirmSystem sys = new  FirmSystem(strCnn);
            FirmData firm = sys.GetAllFirms();
            DataView dv = new DataView(firm.Tables[0]) ;
            dv.Sort = "cComCode desc";

            TreeListSelect1.DataLeftListText = "cComAbbName";
            TreeListSelect1.DataLeftListValue = "cComCode";
            // The left list is bound to the firm table itself, in the order the table holds.
            TreeListSelect1.DataSourceLeftList = firm.Tables[0];
            TreeListSelect1.DataBind();
        }
        #endregion

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            Label1.Text = TreeListSelect1.GetRightValues();
            string[,] s = TreeListSelect1.GetSelectedDataArray();
            string ret = "";
            // GetLength(0) counts the selected pairs. Each pair supplies its elements [i,0] and
            // [i,1], so the second dimension must have at least two entries.
            int n1 = s.GetLength(0);
            // Example: pairs {"01","A"} and {"02","B"} give "01,A,02,B". With no pairs the label
            // gets an empty string.
            if (n1 > 0) ret = s[0,0] + "," + s[0,1];
            for (int i = 1; i < n1; i++)
            {
                ret = ret + "," + s[i,0] + "," + s[i,1];
            }
            Label2.Text = ret;
        }

        protected void Button2_Click(object sender, System.EventArgs e)
        {
            SELSARO.SYDAFEN.Web.service.SYDAFENClient client = new SELSARO.SYDAFEN.Web.service.SYDAFENClient();
            TextBox1.Text =  client.GetSampleFormatlist(TextBox4.Text ,TextBox5.Text);
        }

    }
}
