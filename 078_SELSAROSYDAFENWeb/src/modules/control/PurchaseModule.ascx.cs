/*
 * Exposes the inputs of a purchase entry block through properties, so a hosting page can read or
 * swap them. The inputs are a date box with a reference button and four amount boxes. The control
 * holds no logic of its own, and Page_Load is empty.
 */
namespace SELSARO.SYDAFEN.Web.modules.control
{
	using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.Web.modules.component;

	public class PurchaseModule : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.Label lblPurchaseDay;
		protected System.Web.UI.WebControls.TextBox txtDate;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnRef;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label lblRate;
		protected System.Web.UI.WebControls.Label lblGB;
		protected System.Web.UI.WebControls.TextBox txt1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
		protected System.Web.UI.WebControls.Label lblZBGJ;
		protected System.Web.UI.WebControls.TextBox txt2;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator3;
		protected System.Web.UI.WebControls.Label lblYYGJ;
		protected System.Web.UI.WebControls.TextBox txt3;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator4;
		protected System.Web.UI.WebControls.Label lblWFPLR;
		protected System.Web.UI.WebControls.TextBox txt4;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator5;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;		
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Each property maps one designer field: PDate to txtDate, PCapitalization to txt1,
		/// PCapital to txt2, PSurplus to txt3, PAllot to txt4 and pref to btnRef.
		/// </summary>
		public System.Web.UI.WebControls.TextBox PDate
		{
			get { return this.txtDate;}
			// A setter only replaces the field reference this class holds; the control already in
			// the control tree is not removed or replaced.
			set { this.txtDate = value; }
		}
 
		public System.Web.UI.WebControls.TextBox PCapitalization
		{
			get { return this.txt1;}
			set { this.txt1 = value;}
		}

		public System.Web.UI.WebControls.TextBox PCapital
		{
			get { return this.txt2;}
			set { this.txt2 = value;}
		}

		public System.Web.UI.WebControls.TextBox PSurplus
		{
			get { return this.txt3;}
			set { this.txt3 = value;}
		}

		public System.Web.UI.WebControls.TextBox PAllot
		{
			get { return this.txt4;}
			set { this.txt4 = value;}
		}

		/// <summary>
		/// Unlike the other properties, pref returns an HTML input button, btnRef, rather than a
		/// TextBox.
		/// </summary>
		public System.Web.UI.HtmlControls.HtmlInputButton pref
		{
			get { return btnRef; }
			set { btnRef = value; }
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
