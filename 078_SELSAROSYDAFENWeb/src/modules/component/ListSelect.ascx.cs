/*
 * A user control with two lists and four buttons that move items between them in the browser; the
 * chosen values come back as comma-separated text in the TT1 field. The host must set data,
 * lListBoxName, lListBoxValue and UCSelfName before the first Page_Load. At that point Select1 is
 * bound from the data set, and client handler calls are built from UCSelfName. ListContent splits
 * TT1's posted text.
 */
namespace SELSARO.SYDAFEN.Web.modules.component
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.modules;
	using SELSARO.SYDAFEN.Web.common;

	public class ListSelect : ModuleBase
	{
		protected System.Web.UI.WebControls.ListBox Select1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlSelect Select2;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button4;
		protected System.Web.UI.HtmlControls.HtmlInputText TT1;
		/// <summary>
		/// Set through the write-only properties below and read only in the first-request binding.
		/// </summary>
		private DataSet ds;
		private string MoudleListBoxName;
		private string MoudleListBoxValue;
		private string MoudleTableName;
		private string MoudleListSelectName;
		private string[] MoudleListContent;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// Each handler call passes the source list, the target list and TT1 by names made
				// from UCSelfName plus "_Select1", "_Select2" or "_TT1", so the prefix has to
				// match the control's rendered id. The last argument is 1 when moving toward
				// Select2 and 0 when moving back.
				this.Select1.Attributes.Add("ondblclick","dblclickmoveitem(" + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_TT1,1)");
				this.Select2.Attributes.Add("ondblclick","dblclickmoveitem(" + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_TT1,0)");
				this.Button1.Attributes.Add("onclick","moveSelected(" + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_TT1,1)");
				this.Button2.Attributes.Add("onclick","moveAllItems(" + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_TT1,1)");
				this.Button3.Attributes.Add("onclick","moveAllItems(" + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_TT1,0)");
				this.Button4.Attributes.Add("onclick","moveSelected(" + this.MoudleListSelectName + "_Select2," + this.MoudleListSelectName + "_Select1," + this.MoudleListSelectName + "_TT1,0)");
				// Binding happens only on the first request; a data set left null gives an empty
				// list.
				this.Select1.DataSource = ds;
				this.Select1.DataTextField = MoudleListBoxName;
				this.Select1.DataValueField = MoudleListBoxValue;
				this.Select1.DataBind();
			}
		}

		protected override void OnInit(EventArgs e)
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

		/// <summary>
		/// Re-reads TT1 on every access: "a,b,c" gives three items, while empty text gives one
		/// empty string.
		/// </summary>
		public string[] ListContent{
			get{
				MoudleListContent = getData();
				return MoudleListContent;
			}
		}

		private string[] getData()
		{
			// When TT1 has no value, the previously stored array is returned, which is null until
			// a split has happened.
			if (this.TT1.Value != null)
			{
				MoudleListContent = TT1.Value.Split(',');
			}
			return MoudleListContent;
		}

		public string lListBoxName
		{
			set
			{
				MoudleListBoxName = value;
			}
		}
		public string lListBoxValue
		{
			set
			{
				MoudleListBoxValue = value;
			}
		}
		public string tableName
		{
			set
			{
				MoudleTableName = value;
			}
		}
		public DataSet data
		{
			set
			{
				ds = value;
			}
		}
		public string UCSelfName
		{
			set
			{
				MoudleListSelectName = value;
			}
		}
        


	}
}
