/*
 * Wraps a DataGrid and top and bottom navigation bars into a reusable paged table. A page adds
 * template columns through the Add*Column methods, sets DataSource and DataMember, and calls
 * DataBind, which also shows a no-data message. The paging methods First, Front, Next, Last and To
 * fetch no data themselves: they check the page labels and invoke whatever handler the page
 * subscribed, and the grid's ItemCommand is forwarded the same way. The current page and the page
 * count are kept as text in the navigation bar labels. ItemDataBound adds double-click and hover
 * scripts to every row that holds an identity column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources ;
using SELSARO.SYDAFEN.Common.Util ;
using SELSARO.SYDAFEN.Web.common ;


namespace SELSARO.SYDAFEN.Web.modules.component
{
	/// <summary>
	///	表格控件的用户控件类
	/// 在用户控件的HTML视图拖入DataGrid之后，注意清空其中的定义，否则设计器会误认为有一个名字为DataGrid的字段
	/// 需根据情况修改ItemDataBound方法中的html属性。
	/// 通常情况给table添加
	///			onmouseover="javascript:MouseOver(this);" 
	///			onmouseclick="javascript:MouseClick(this);" 
	///			onmouseleave="javascript:MouseLeave(this);"
	/// </summary>
	public  class TableCtl : ModuleBase
	{
		protected System.Web.UI.WebControls.DataGrid Table;
		/// <summary>
		/// Shows the no-data text that DataBind sets.
		/// </summary>
		protected System.Web.UI.WebControls.Label NoRowWarning;
		protected NavBar NavBarTop;
		protected NavBar NavBarBottom;
		protected System.Web.UI.WebControls.Panel Panel1;
	
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		public delegate void PagingFirstHandler(object sender,System.EventArgs e);
		public delegate void PagingFrontHandler(object sender,System.EventArgs e);
		public delegate void PagingNextHandler(object sender,System.EventArgs e);
		public delegate void PagingLastHandler(object sender,System.EventArgs e);
		public delegate void PagingTurnToHandler(object sender,System.EventArgs e);
		public delegate void ItemCommandHandler(object source,DataGridCommandEventArgs e);

		/// <summary>
		/// Each handler stays null until a page subscribes. The public paging methods and
		/// Table_ItemCommand check for null first, so an event with no subscriber does nothing.
		/// </summary>
		private PagingFirstHandler first;
		private PagingFrontHandler front;
		private PagingNextHandler next;
		private PagingLastHandler last;
		private PagingTurnToHandler turnto;
		private ItemCommandHandler itemCommand;

		/// <summary>
		/// In ItemDataBound the single caption takes precedence over the caption array.
		/// appendArgument, when set, is added as it stands after the id pairs.
		/// </summary>
		private string identityColumnCaption;
		private string[] identityColumnCaptions;
		private string appendArgument;

		public event PagingFirstHandler OnPagingFirstHandler
		{
			// Each accessor combines the subscriber into the private field, so more than one
			// handler can be attached.
			add{first += new PagingFirstHandler(value);}
			remove{first -= new PagingFirstHandler(value);}
		}

		public event PagingFrontHandler OnPagingFrontHandler
		{
			add { front += new PagingFrontHandler(value);}
			remove{front -= new PagingFrontHandler(value);}
		}

		public event PagingNextHandler OnPagingNextHandler
		{
			add{next += new PagingNextHandler(value);}
			remove{next -= new PagingNextHandler(value);}
		}

		public event PagingLastHandler OnPagingLastHandler
		{
			add{last += new PagingLastHandler(value);}
			remove {last -= new PagingLastHandler(value);}
		}

		public event PagingTurnToHandler OnPagingTurnToHandler
		{
			add{turnto +=new PagingTurnToHandler(value);}
			remove{turnto -= new PagingTurnToHandler(value);}
		}

		public event ItemCommandHandler OnItemCommandHandler
		{
			add{itemCommand += new ItemCommandHandler(value);}
			remove{itemCommand -= new ItemCommandHandler(value);}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}


		#region Properties

		/// <summary>
		/// 假设表导航栏顶部和底部的当前页文本相同，获取和设置当前页码
		/// </summary>
		public int CurrentPageNo
		{
			// Reads only the top bar. The setter writes both bars so they stay equal.
			get
			{
				int no = 0;
				no = SYDAFENString.GetInt(NavBarTop.PageNoLabel.Text);
				return no;
			}
			set
			{
				NavBarTop.PageNoLabel.Text = value.ToString();
				NavBarBottom.PageNoLabel.Text = value.ToString();
			}
		}

		public NavBar NavigationBarTop
		{
			get
			{
				return NavBarTop;
			}
		}

		public NavBar NavigationBarButtom
		{
			get
			{
				return NavBarBottom;
			}
		}

		/// <summary>
		/// 假设表导航栏顶部和底部的总页数文本相同，获取和设置总页数
		/// </summary>
		public int PageCount
		{
			// Like CurrentPageNo, it reads only the top bar and writes both.
			get
			{
				int no = 0;
				no = SYDAFENString.GetInt(NavBarTop.PageCountLabel.Text);
				return no;
			}
			set
			{
				NavBarTop.PageCountLabel.Text = value.ToString();
				NavBarBottom.PageCountLabel.Text = value.ToString();
			}
		}

		public string IdentityColumnCaption
		{
			get
			{
				return identityColumnCaption;
			}
			set
			{
				identityColumnCaption = value;
			}
		}

		public string[] IdentityColumnCaptions
		{
			get
			{
				return identityColumnCaptions;
			}
			set
			{
				identityColumnCaptions = value;
			}
		}

		public string AppendArgument
		{
			get
			{
				return appendArgument;
			}
			set
			{
				appendArgument = value;
			}
		}

		#endregion

		#region Public Method
		/// <summary>
		/// Binds the grid first, then sets the no-data warning by the exact runtime type of
		/// DataSource: DataView, DataSet (the table is chosen by DataMember) or DataTable. Any
		/// other type, including a subclass of these, leaves the warning text as it was.
		/// </summary>
		public void DataBind()
		{
			Table.DataBind();

			if(DataSource.GetType().Equals(typeof(DataView)))
			{
				if(((DataView)DataSource).Count == 0)
				{
					NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
				}
				else
				{
					NoRowWarning.Text = "";
				}
			}
			else if(DataSource.GetType().Equals(typeof(DataSet)))
			{
				// An empty DataMember counts the first table, the one the grid binds.
				if(((null == DataMember || DataMember.Length == 0) ? ((DataSet)DataSource).Tables[0] : ((DataSet)DataSource).Tables[DataMember]).Rows.Count == 0)
				{
					NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
				}
				else
				{
					NoRowWarning.Text = "";
				}
			}
			else if(DataSource.GetType().Equals(typeof(DataTable)))
			{
				if(((DataTable)DataSource).Rows.Count == 0)
				{
					NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
				}
				else
				{
					NoRowWarning.Text = "";
				}
			}
			else
			{
			}
		}

		/// <summary>
		/// Passes straight through to the inner grid, and setting it does not bind.
		/// </summary>
		public object DataSource
		{
			get
			{
				return Table.DataSource;
			}
			set
			{
				Table.DataSource = value;
			}
		}

		public string DataMember
		{
			get
			{
				return Table.DataMember;
			}
			set
			{
				Table.DataMember = value;
			}
		}

		public DataGridColumnCollection Columns
		{
			get
			{
				return Table.Columns;
			}
		}

		/// <summary>
		/// 第一页按钮实现
		/// </summary>
		public void First()
		{
			// Fires only when the current page is above 1. The sender passed is a new object, not
			// this control.
			if(CurrentPageNo > 1)
			{
				if (null != this.first)
				{
					this.first(new object(),new EventArgs());	
				}
			}
		}

		/// <summary>
		/// 上一页按钮实现
		/// </summary>
		public void Front()
		{
			if(CurrentPageNo > 1)
			{
				if (null != this.front)
				{
					this.front(new object(),new EventArgs());
				}
			}
		}

		/// <summary>
		/// 下一页按钮实现
		/// </summary>
		public void Next()
		{
			// Fires only below the last page. For example, on page 5 of 5 nothing happens.
			if(CurrentPageNo < PageCount)
			{
				if (null != this.next)
				{
					this.next(new object(),new EventArgs());
				}
			}
		}

		/// <summary>
		/// 最后一页按钮实现
		/// </summary>
		public void Last()
		{
			// Like Next, this does nothing when already on the last page.
			if(CurrentPageNo < PageCount)
			{
				if (null != this.last)
				{
					this.last(new object(),new EventArgs());
				}
			}
		}

		/// <summary>
		/// 转到指定页码按钮实现
		/// </summary>
		public void To()
		{
			// There is no page-range check here, so the subscribed handler must validate the go-to
			// value. Any exception the handler throws is caught and discarded, so it does not
			// reach the page.
			if (null != this.turnto)
			{
				try
				{
					this.turnto(new object(),new EventArgs());
				}
				catch
				{

				}
				
			}
		}
		#endregion


		#region 创建数据列方法
		/// <summary>
		/// 向DataGrid中添加一个数据显示列,并添加一个实现了DataColumnTemplate的模版列
		/// </summary>
		public TemplateColumn AddDataColumn(string columnName)
		{
			// The column is placed after all columns added before it. It is returned so the caller
			// can set template properties such as BindColumnCaption.
			TemplateColumn tc = new TemplateColumn();
			tc.ItemTemplate = new DataColumnTemplate();
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 向DataGrid中添加一个数据显示列,并添加一个实现了DataColumnTemplate的模版列
		/// </summary>
		public TemplateColumn AddDataColumn(string columnName,string[] conversion)
		{
			TemplateColumn tc = new TemplateColumn();
			// The conversion array is passed to the template as it stands.
			tc.ItemTemplate = new DataColumnTemplate(conversion);
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 向DataGrid中添加一个数据显示列,并添加一个实现了DataColumnTemplate2的模版列
		/// </summary>
		public TemplateColumn AddData2Column(string columnName,Conversion[] conversions)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemTemplate = new DataColumnTemplate2(conversions);
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 向DataGrid中添加一个显示URL的数据列，并添加一个实现了HyperLinkDataColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddHyperLinkDataColumn(string columnName,string NavigateUrl)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemTemplate = new HyperLinkDataColumnTemplate(NavigateUrl);
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 向DataGrid中添加一个显示URL的数据列，并添加一个实现了HyperLinkDataColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddHyperLinkDataColumn(string columnName,string NavigateUrl,string[] conversion)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemTemplate = new HyperLinkDataColumnTemplate(NavigateUrl,conversion);
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 向DataGrid中添加一个显示URL的数据列，并添加一个实现了HyperLinkDataColumnTemplate2的模版列。
		/// </summary>
		public TemplateColumn AddHyperLinkData2Column(string columnName,string NavigateUrl,Conversion[] conversions)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemTemplate = new HyperLinkDataColumnTemplate2(NavigateUrl,conversions);
			tc.HeaderText = columnName;
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个显示超级链接的列，并添加一个实现了HyperLinkColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddHyperLinkColumn(string NavigateUrl,string ImageUrl,string ToolTip)
		{
			TemplateColumn tc = new TemplateColumn();
			// Unit(10) means 10 pixels, which keeps the icon-only column narrow.
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new HyperLinkColumnTemplate(NavigateUrl,ImageUrl,ToolTip);
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个显示修改和删除按钮的列，并添加一个实现了ModifyDeleteColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddModifyDeleteColumn(
			string NavigateUrl,
			string ModidyImageUrl,
			string DeleteImageUrl,
			string CommandName)
		{
			TemplateColumn tc = new TemplateColumn();
			// The column is 50 pixels wide with wrapping off, so both the modify and delete images
			// stay on one line.
			tc.ItemStyle.Width = new  Unit(50);
			tc.ItemStyle.Wrap = false; 
			tc.ItemTemplate = new ModifyDeleteColumnTemplate(NavigateUrl,ModidyImageUrl,DeleteImageUrl,CommandName);
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个显示图片按钮的列，并添加一个实现了ImageButtonColumnTemplate的模版列。
		/// </summary>
		/// <param name="confirmMsg">点击按钮后出现的确认对话框的文本信息</param>
		public TemplateColumn AddImageButtonColumn(string ImageUrl,string ToolTip,string confirmMsg,string CommandName)
		{
			// The confirmMsg text is passed to the template, which shows it as the confirmation
			// prompt when the button is clicked.
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new ImageButtonColumnTemplate(ImageUrl,ToolTip,confirmMsg,CommandName);
			Table.Columns.Add(tc);
			return tc;
		}
		/// <summary>
		/// 添加一个显示图片按钮的列，并添加一个实现了ImageButtonColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddImageButtonColumn(string ImageUrl,string ToolTip,string CommandName)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new ImageButtonColumnTemplate(ImageUrl,ToolTip,CommandName);
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个多状态列，显示为图片，并添加一个实现了MultiStateColumnTemplate的模版列。
		/// </summary>
		public TemplateColumn AddMultiStateColumn(System.Collections.ArrayList States,string CommandName)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			// The States list is passed to the template together with the command name that is
			// raised when the image is clicked.
			tc.ItemTemplate = new MultiStateColumnTemplate(States,CommandName);
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个多状态列，显示为图片，并添加一个实现了MultiStateColumnTemplate2的模版列。
		/// </summary>
		public TemplateColumn AddMultiState2Column(State[] States,string CommandName)
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new MultiStateColumnTemplate2(States,CommandName);
			Table.Columns.Add(tc);
			return tc;
		}
		

		/// <summary>
		/// 添加一个显示复选框的列，并添加一个实现了CheckBoxColumnTemplate的模版列
		/// </summary>
		public TemplateColumn AddCheckBoxColumn()
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new CheckBoxColumnTemplate();
			Table.Columns.Add(tc);
			return tc;
		}

		/// <summary>
		/// 添加一个显示下拉列表的列，并添加一个实现了DropDownListColumnTemplate的模版列
		/// </summary>
		public TemplateColumn AddDropDownListColumn()
		{
			TemplateColumn tc = new TemplateColumn();
			tc.ItemStyle.Width = new  Unit(10);
			tc.ItemTemplate = new DropDownListColumnTemplate();
			Table.Columns.Add(tc);
			return tc;
		}

		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// ItemCommand and ItemDataBound on the inner grid are wired in InitializeComponent,
			// before base initialization.
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Table.ItemCommand +=new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Table_ItemCommand);
            this.Table.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.Table_ItemDataBound);
		}
		#endregion
		#region 重新



		/// <summary>
		/// Runs for every grid item created during binding, header and footer included.
		/// </summary>
		private void Table_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			foreach( TableCell tc in e.Item.Cells )
			{ 
				// Every cell gets nowrap, so the grid widens instead of wrapping text.
				tc.Attributes.Add("nowrap","true");
			}

			TableRow tr = null;
			string indentifying = null;
			Control ctl;
			int i;
			// The caption array is used only when the single caption is null.
			if(null != identityColumnCaption)
			{
				ctl = e.Item.FindControl(identityColumnCaption);
				// Rows without the control, such as the header, get no scripts.
				if(null != ctl)
				{
					// The template control sits in a cell whose parent is the row, so two Parent
					// steps reach the TableRow.
					tr = (TableRow)ctl.Parent.Parent;
					// For example, caption VoucherID with label text 17 and appendArgument "m=1"
					// gives "?VoucherID=17&m=1". The string is JavaScript-string-encoded before it
					// goes into the ShowDetails call.
					indentifying = "?" + identityColumnCaption + "=" + GetText(ctl);
					if(null != appendArgument)
					{
						indentifying = indentifying + "&" + appendArgument;
					}
					tr.Attributes.Add("OnDblClick","javascript:ShowDetails('" + HttpUtility.JavaScriptStringEncode(indentifying) + "')");
					tr.Attributes .Add("OnMouseOver","javascript:MouseOver(this)");
					tr.Attributes .Add("OnMouseLeave","javascript:MouseLeave(this)");
					tr.Attributes .Add("Style","CURSOR: hand;");
				}
			}
			else
			{
				if(null != identityColumnCaptions)
				{
					// Only the first caption decides whether the row gets scripts. For example,
					// captions {"A","B"} with texts 5 and x give "?A=5&B=x".
					ctl = e.Item.FindControl(identityColumnCaptions[0]);
					if(null != ctl)
					{
						tr = (TableRow)ctl.Parent.Parent;
						indentifying = "?" + identityColumnCaptions[0] + "=" + GetText(ctl);
						for(i=1;i<identityColumnCaptions.Length;i++)
						{
							ctl = e.Item.FindControl(identityColumnCaptions[i]);
							indentifying = indentifying + "&" + identityColumnCaptions[i] + "=" + GetText(ctl);
						}
						if(null != appendArgument)
						{
							indentifying = indentifying + "&" + appendArgument;
						}
						tr.Attributes .Add("OnDblClick","javascript:ShowDetails('" + HttpUtility.JavaScriptStringEncode(indentifying) + "')");
						tr.Attributes .Add("OnMouseOver","javascript:MouseOver(this)");
						tr.Attributes .Add("OnMouseLeave","javascript:MouseLeave(this)");
						tr.Attributes .Add("Style","CURSOR: hand;");
					}
				}
			}
		}

		/// <summary>
		/// 对作为编号列文本的Label和HyperLink获得相应的文本内容
		/// </summary>
		private string GetText(Control ctl)
		{
			// Matching is by exact type name, so any other control type returns null, which
			// concatenates as an empty value.
			string s = null;
			if(ctl.GetType().Name == "Label")
			{
				s = ((Label)ctl).Text;
			}
			else if(ctl.GetType().Name == "HyperLink")
			{
				s = ((HyperLink)ctl).Text;
			}

			return s;
		}

		private void Table_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// With no subscriber, row commands such as Delete are dropped.
			if(null != itemCommand)
			{
				itemCommand(source,e);
			}
		}
		#endregion
	}
}
