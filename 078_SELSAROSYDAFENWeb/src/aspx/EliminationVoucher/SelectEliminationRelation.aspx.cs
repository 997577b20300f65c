/*
 * Lists elimination relations in a grid. For each row the user can pick the relation, choose a
 * priority firm and a balance treatment, and see whether the relation is already included.
 * InitializeTable adds the columns in OnInit, and the priority-firm list is loaded from the user's
 * consolidation work parameters on every request. Page_Load binds the relation list only on the
 * first request. Client script gets the row count through a hidden input, and gets checkbox clicks
 * through CheckBoxRight_Click with the row's relation ID.
 */
namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using System.Resources;

	public class SelectEliminationRelation : PageBase
	{
		/// <summary>
		/// Resource key for the message shown when the relation list cannot be read.
		/// </summary>
		const string GETTRADERELATEFAILED = "GetTradeRelateFailed";
		/// <summary>
		/// Error code given to CommonException when the user has no work-parameter row.
		/// </summary>
		const long ERROR_INSTANCEDELETE = 1090;

		protected TableCtlNoNavi EliminationList;
		protected HtmlInputHidden RowCount;
		ResourceManager rm = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 放置使用者程式碼以初始化網頁
			if(!IsPostBack)
			{				
				EliminationRelateSystem system=new EliminationRelateSystem(
					GetSessionStringValue(SESSION_FIRMCODE),
					GetSessionStringValue(SESSION_ACCCONNSTR));		
				
				EliminationRelateData data= system.RetrieveEliminationRelateList(-1);
				// A null result stops the page with the GETTRADERELATEFAILED message; otherwise
				// the EliminationRelate table feeds both RowCount and the grid.
				if(data==null)
				{
					CommonException exception=new CommonException();
					exception.ErrorCause=rm.GetString(GETTRADERELATEFAILED);
					throw exception;
				}
				// Gives client script the number of grid rows.
				RowCount.Value = data.Tables["EliminationRelate"].Rows.Count.ToString();
				EliminationList.DataSource=data;
				EliminationList.DataMember="EliminationRelate";
				EliminationList.DataBind();
			}
		}

		/// <summary>
		/// 为dataGrid添加列
		/// </summary>
		private void InitializeTable()
		{												
			// 添加列
			TemplateColumn templant=EliminationList.AddCheckBoxColumn();
			// Column order is checkbox, relation name, priority firm, balance treatment,
			// inclusion; the row-level templates are keyed by EliminationRelateID.
			templant.ItemStyle.HorizontalAlign=HorizontalAlign.Center;		
			((CheckBoxColumnTemplate)templant.ItemTemplate).IdentityColumnCaption=
				"EliminationRelateID";
				
			templant=EliminationList.AddData2Column(
				rm.GetString("Content.EliminationRelateName"),
				null);
			((DataColumnTemplate2)templant.ItemTemplate).BindColumnCaption=
				"EliminationRelateName";
					
			// Both dropdown columns use a fixed item list instead of data binding, so every row
			// offers the same choices.
			templant=EliminationList.AddDropDownListColumn();
			templant.HeaderText=rm.GetString("Content.PriorityFirm");
			templant.ItemStyle.HorizontalAlign=HorizontalAlign.Center;		

			((DropDownListColumnTemplate)templant.ItemTemplate).IsDropDownListColumnBind=false;	
			((DropDownListColumnTemplate)templant.ItemTemplate).IdentityColumnCaption=
				"EliminationRelateID";
			((DropDownListColumnTemplate)templant.ItemTemplate).ColumnFixedItemCollection=
				GetPriorityFirmListItemCollection();

			templant=EliminationList.AddDropDownListColumn();
			templant.HeaderText=rm.GetString("Content.BanlanceDeal");
			templant.ItemStyle.HorizontalAlign=HorizontalAlign.Center;		

			((DropDownListColumnTemplate)templant.ItemTemplate).IsDropDownListColumnBind=false;	
			((DropDownListColumnTemplate)templant.ItemTemplate).IdentityColumnCaption=
				"EliminationRelateID";
			((DropDownListColumnTemplate)templant.ItemTemplate).ColumnFixedItemCollection=
				GetBalanceDealRuleListItemCollection();

			// The inclusion column is a plain TemplateColumn; BuildColumn sets its template after
			// the column has been added to the grid.
			templant=new TemplateColumn();
			templant.HeaderText=rm.GetString("Content.IsInclude");
			EliminationList.Columns.Add(templant);
			templant.ItemStyle.HorizontalAlign=HorizontalAlign.Center;				
			BuildColumn(templant);
		}

		/// <summary>
		/// 构造带参照按钮的列
		/// </summary>
		/// <param name="templateColumn"></param>
		private void BuildColumn(TemplateColumn templateColumn)
		{
			// The template reads IsInclude for its state and EliminationRelateID for its click
			// handler.
			templateColumn.ItemTemplate=new MultiStatesCheckColumn();	
			((MultiStatesCheckColumn) templateColumn.ItemTemplate).BindColumnCaption=
				"IsInclude";				
			((MultiStatesCheckColumn) templateColumn.ItemTemplate).IdentityColumnCaption=
				"EliminationRelateID";
		}
		//取得优先方列表集
		private ListItemCollection GetPriorityFirmListItemCollection()
		{
			// The first choice is "无" (none) with an empty value. Each firm in the
			// ConsolidateWorkParaSon table follows, with JoinFirmName as text and JoinFirmCode as
			// value.
			ListItemCollection lic=new ListItemCollection();
			lic.Add(new ListItem("无",""));			
			string userCode=this.GetSessionStringValue(SESSION_USERCODE);
			ConsolidateWorkParaSystem system=new ConsolidateWorkParaSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
			ConsolidateWorkParaData data=system.GetConsolidateWorkParaByUserCode(userCode);

			DataTable parentTable=data.Tables["ConsolidateWorkPara"];
			DataTable fCTable=data.Tables["ConsolidateWorkParaSon"];
			// With no parent work-parameter row the request fails with error 1090; this runs from
			// OnInit, so it also applies on postbacks.
			if(parentTable.Rows.Count==0)
			{
				throw new CommonException(ERROR_INSTANCEDELETE);
			}
			
			int rows=fCTable.Rows.Count;
			string fatherFirmCode="";
			string fatherFirmName="";
			for(int i=0; i<rows; i++ )
			{
				fatherFirmCode=SYDAFENString.ToString(fCTable.Rows[i]["JoinFirmCode"]);
				fatherFirmName=SYDAFENString.ToString(fCTable.Rows[i]["JoinFirmName"]);
				lic.Add(new ListItem(fatherFirmName,fatherFirmCode));
			}
			return lic;
		}
		//取得余额处理方式集
		private ListItemCollection GetBalanceDealRuleListItemCollection()
		{
			// Stored codes are N, G, S, D, L and A, labelled from the Content.NotDeal, Max, Min,
			// GetDebtor, GetLender and GetAverage resources in that order.
			ListItemCollection lic=new ListItemCollection();
			lic.Add(new ListItem(rm.GetString("Content.NotDeal"),"N"));
			lic.Add(new ListItem(rm.GetString("Content.Max"),"G"));
			lic.Add(new ListItem(rm.GetString("Content.Min"),"S"));
			lic.Add(new ListItem(rm.GetString("Content.GetDebtor"),"D"));
			lic.Add(new ListItem(rm.GetString("Content.GetLender"),"L"));
			lic.Add(new ListItem(rm.GetString("Content.GetAverage"),"A"));
			return lic;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			// The columns are built here, before base.OnInit, so the grid gets the same columns on
			// every request, postbacks included.
			InitializeTable();
			FunctionCode = "GenerateEliminationVoucher";
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.ID = "PageBase";
		}
		#endregion

		/// <summary>
		/// 自定义的 MultiStatesCheckColumn, 用于容纳 2 状态 CheckBox;
		/// 1. 要求 2 状态或 3 状态都用 Check 表示, 不允许出现 X 来表示;
		/// 2. 已有的多状态 DLL 控件不能满足这种情况, 只能自己琢磨出来.
		/// </summary>
		private class MultiStatesCheckColumn : Control, ITemplate
		{
			// 对应行中用来绑定的 DataRow 的标题名;
			private string bindColumnCaption;
			public string BindColumnCaption
			{
				get { return bindColumnCaption; }
				set { this.bindColumnCaption = value; }
			}

			// 对应行中用来标识本行的 DataRow 的标题名;
			private string identityColumnCaption;
			public string IdentityColumnCaption
			{
				get { return identityColumnCaption; }
				set { this.identityColumnCaption = value; }
			}


			/// <summary>
			/// Each grid cell gets one CheckBox, whose state is set when it data-binds.
			/// </summary>
			public void InstantiateIn(Control container)
			{
				CheckBox checkBox = new CheckBox();			

				checkBox.DataBinding +=
					new EventHandler(Bind);

				container.Controls.Add(checkBox);
			}

			/// <summary>
			/// Runs for each row during DataBind: the checkbox's NamingContainer is the
			/// DataGridItem, whose DataItem is a DataRowView.
			/// </summary>
			private void Bind(object sender, System.EventArgs e)
			{
				CheckBox checkBox = (CheckBox) sender;
				DataGridItem gridItem = (DataGridItem) checkBox.NamingContainer;	

				if( bindColumnCaption != null )
				{
					// The bound column must hold a bool, and a DBNull value throws on the cast.
					// True hides and disables the checkbox; false shows it enabled.
					bool isIncluded = (bool) ( (DataRowView)gridItem.DataItem ) [ bindColumnCaption];

					if( !isIncluded )
					{
						checkBox.Enabled = true;
						checkBox.Visible = true;
					}
					else
					{
						checkBox.Enabled = false;
						checkBox.Visible = false;
					}									
				}
				

				// The click handler receives the checkbox's client ID and the row's relation ID.
				string id = ( ( DataRowView)gridItem.DataItem ) [ identityColumnCaption ].ToString( );

				checkBox.Attributes.Add(
					"OnClick", 
					"CheckBoxRight_Click('" + checkBox.ClientID + "','" + id + "');" );
			}
		}

		/// <summary>
		/// 在 CheckBoxColumnTemplate 的基础上增加一个 RefButton;
		/// </summary>
		private class RefButtonColumn : Control, ITemplate
		{
			/// <summary>
			/// The cell holds a display text box, a reference button and a zero-width store text
			/// box, in that order.
			/// </summary>
			public void InstantiateIn(Control container)
			{				
				TextBox txtShow = new TextBox();
				TextBox txtStore = new TextBox();
				txtStore.Width = 0;
				Button button = new Button();
				button.Text = "参照";
				button.Attributes.Add("class", "ref");
				button.DataBinding += new EventHandler(RefButtonBind);

				container.Controls.Add(txtShow);
				container.Controls.Add(button);
				container.Controls.Add(txtStore);
			}

			private void RefButtonBind(object sender, System.EventArgs e)
			{
				Button button = (Button) sender;
				DataGridItem gridItem = (DataGridItem) button.NamingContainer;	
			
				// The button's click calls RefButton_Click with the button's client ID.
				button.Attributes.Add("OnClick", "RefButton_Click('" + button.ClientID + "');" );
			}
		}
	}
}
