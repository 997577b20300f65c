/*
 * A user control that collects the parameters for a firm operation. On the first request it fills
 * three drop-down lists: firms and private databases come from GetFirmAndDbList, and the status
 * list is a table built locally and added to the same DataSet. The OperationType setter changes
 * the heading text and, for the add case, hides the status list. The FirmParas getter copies the
 * current selections into firmParas.
 */
namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;


	/// <summary>
	///	解析报表容器的操作参数
	/// </summary>
	public class AnalyseFirmParas : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label lblFirmOper;
		protected System.Web.UI.WebControls.Label lblFirmName;
		protected System.Web.UI.WebControls.DropDownList drpFrim;
		protected System.Web.UI.WebControls.Label lblDbName;
		protected System.Web.UI.WebControls.DropDownList drpDb;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.DropDownList drpStauts;

		/// <summary>
		/// Built on every load from the session connection string, not from AccountConnString.
		/// </summary>
		private SELSARO.SYDAFEN.BusinessFacade.AnalyseFirmSystem firmSystem;
		private System.Web.UI.WebControls.Style lblMsgStyleError;
		private System.Web.UI.WebControls.Style lblMsgStyleInfo;
		/// <summary>
		/// Its members are assigned without new in FirmParas, so it is a value type and each read
		/// returns a copy.
		/// </summary>
		private FirmParamerters firmParas;

		private System.Data.DataSet anlyseFirmData;
		private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private System.Data.DataSet dbData = new DataSet();
		/// <summary>
		/// Until OperationType is set, the control treats the operation as an add.
		/// </summary>
		private FirmOperTypeEnum operType = FirmOperTypeEnum.FirmAdd;
		private string accConnStr = string.Empty;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Session["CR_AccConnStr"] must be present; calling ToString on a missing value
			// throws.
			firmSystem = new AnalyseFirmSystem(Session["CR_AccConnStr"].ToString());
			if(!this.Page.IsPostBack)
			{
				dbData = firmSystem.GetFirmAndDbList();
				if(dbData != null)
				{
					// A list is bound only when its table has rows; otherwise it stays empty.
					if(dbData.Tables["Firms"].Rows.Count > 0)
					{
						this.drpFrim.DataSource = dbData;
						this.drpFrim.DataMember = "Firms";
						this.drpFrim.DataTextField = "FirmName";
						this.drpFrim.DataValueField = "FirmCode";
						this.drpFrim.DataBind();
					}

					if(dbData.Tables["PrivateDbs"].Rows.Count > 0)
					{
						this.drpDb.DataSource = dbData;
						this.drpDb.DataMember = "PrivateDbs";
						this.drpDb.DataTextField = "DbName";
						this.drpDb.DataValueField = "DbRegisterCode";
						this.drpDb.DataBind();
					}

					// The status table is added to dbData so that drpStauts can bind through
					// DataMember just like the other two lists.
					DataTable table = new DataTable("Status");
					DataColumn column = new DataColumn("StatusName");
					table.Columns.Add(column);
					column = new DataColumn("StatusValue");
					table.Columns.Add(column);

					DataRow row = table.NewRow();
					row["StatusName"] = this.resMgr.GetString("Content.PrivateDbOnUse");
					// Status values "O" and "F" are paired with the Content.PrivateDbOnUse and
					// Content.PrivateDbOnStop resource texts.
					row["StatusValue"] = "O";
					table.Rows.Add(row);


					row = table.NewRow();
					row["StatusName"] = this.resMgr.GetString("Content.PrivateDbOnStop");
					row["StatusValue"] = "F";
					table.Rows.Add(row);
					dbData.Tables.Add(table);

					this.drpStauts.DataSource = dbData;
					this.drpStauts.DataMember = "Status";
					this.drpStauts.DataTextField = "StatusName";
					this.drpStauts.DataValueField = "StatusValue";
					this.drpStauts.DataBind();
				}
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			// Both message styles are created after base.OnInit, one for each CSS class.
			this.lblMsgStyleError = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleError.CssClass = "LabelMessageError";

			this.lblMsgStyleInfo = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		private void InitializeComponent()
		{
		}

		/// <summary> 
		/// 设置或获取企业操作类型
		/// </summary> 
		public FirmOperTypeEnum OperationType
		{
			// The heading text is chosen by operation type. Any value other than transfer or
			// details, including FirmAdd, collapses the status list to zero width and clears its
			// label.
			set
			{
				this.operType = value;

				if(this.operType == FirmOperTypeEnum.FirmTransfer)
				{
					this.lblFirmOper.Text = this.resMgr.GetString("Content.AnalyseFirmTransfer");
				}
				else if( this.operType == FirmOperTypeEnum.FirmDetails)
				{
					this.lblFirmOper.Text = this.resMgr.GetString("Content.AnalyseFirmDetail");
				}
				else
				{
					this.lblFirmOper.Text = this.resMgr.GetString("Content.AnalyseFirmAdd");
					this.drpStauts.Width = 0;
					this.lblStatus.Text = "";
				}
			}
			get
			{
				return this.operType;
			}
		}

		/// <summary> 
		/// 获取企业参数
		/// </summary> 
		public FirmParamerters FirmParas
		{
			get
			{
				// Each list must have a selected item; an empty list makes SelectedItem null and
				// this read throws.
				this.firmParas.FirmCode = System.Convert.ToString(this.drpFrim.SelectedItem.Value);
				this.firmParas.PrivateDbCode = System.Convert.ToString(this.drpDb.SelectedItem.Value);
				this.firmParas.status = this.drpStauts.SelectedItem.Value;
				return this.firmParas;
			}
		}

		/// <summary> 
		/// 设置或获取绑定数据
		/// </summary> 
		public System.Data.DataSet AnalyseFirmData
		{
			set
			{
				// The DataSet is only stored; nothing shown here binds it.
				this.anlyseFirmData = value;
			}
			get
			{
				return this.anlyseFirmData;
			}
		}

		/// <summary> 
		/// 数据库连接字符串
		/// </summary> 
		public string AccountConnString
		{
			// The stored string is not used when Page_Load builds firmSystem.
			set{this.accConnStr = value;}
			get{return this.accConnStr;}
		}

	}//end of class 
}//end of namespace
