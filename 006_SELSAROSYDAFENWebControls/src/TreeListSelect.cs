/*
 * A dual-pane picker control: the left side shows either a tree built by a TreeViewBuilder or a
 * flat list built from a DataTable, and the right side is a multi-select ListBox of chosen
 * entries. Four buttons between the panes call the client-side Control_onclick script to move
 * entries across. Data binding fills the right list from DataSourceRightList, flattens it into a
 * value>text string, and serializes the tree to a string. OnPreRender writes those strings and the
 * layout values into hidden fields and ViewState, and registers the control for postback. On the
 * next request LoadPostData reads them back and calls Bind with reBind false, so both panes are
 * restored without the page binding again; SetState sizes every child from Width and Height on
 * each Bind.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Web.UI.WebControls;
using System.Web.UI.Design;


using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.WebControls
{
	/// <summary>
	/// TreeListSelect 的摘要说明。
	/// </summary>
	[ToolboxData("<{0}:TreeListSelect runat=server></{0}:TreeListSelect>"), 
	DefaultProperty(""), 
	Designer(typeof(TreeListSelectDesigner))
	]
	public class TreeListSelect:WebControl,INamingContainer,IPostBackDataHandler
	{
		

		/// <summary>
		/// Builder for the left tree, held only for the current request; on postback Bind recreates
		/// it by deserializing tvContent.
		/// </summary>
		private TreeViewBuilder tb;
		/// <summary>
		/// Serialized form of DataSourceTree; OnPreRender stores it under ViewState "TvContent" and
		/// LoadPostData reads it back before Bind deserializes it.
		/// </summary>
		private string tvContent;

		/// <summary>
		/// 构造函数
		/// </summary>
		public TreeListSelect()
		{
			// Child controls run with view state off because Bind rebuilds their contents on every
			// request; the fixed IDs give stable ClientIDs, which the client script and
			// FindControl("radTV") in LoadPostData rely on.
			tv.BorderStyle = BorderStyle.Solid;
			tv.BorderWidth = 2;
			tv.BorderColor = Color.Silver;
			tv.ShowToolTip = false;
			tv.EnableViewState = false;
			tv.ID = "tv";
			leftList.BorderStyle = BorderStyle.Solid;
			leftList.BorderWidth = 2;
			leftList.BorderColor = Color.Silver;
			leftList.ShowToolTip = false;
			leftList.ShowLines = false;
			leftList.ShowPlus = false;
			leftList.EnableViewState = false;
			leftList.ID = "leftList";
			rightList.Font.Size = 10;
			rightList.Font.Name = "Times";
			rightList.EnableViewState = false;
			rightList.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Multiple;
			rightList.ID = "rightList";
			// radList starts checked, matching the "L" that ShowTreeOrList returns by default;
			// SetState then checks one radio again from ShowTreeOrList.
			radList.Checked = true;
			radTV.Text = "";
			radTV.ID ="radTV";
			radList.Text = "";
			radList.ID ="radList";
			// The shared group "rad" is what Rad.Render turns into the posted name
			// NamingContainer.UniqueID + ":rad".
			radTV.GroupName = "rad";
			radList.GroupName = "rad";
			lblRadTV.Text = "公司分类";
			lblRadList.Text = "公司列表";
			lblRadTV.ID ="lblRadTV";
			lblRadList.ID ="lblRadList";
			//模拟Button基本设置
			btnOneLeft.Text ="<";
			btnOneLeft.CssClass = "Button";
			btnOneLeft.EnableViewState = false;
			// Validation is skipped and view state is off; the real work is done by the onclick
			// scripts set in OnPreRender.
			btnOneLeft.CausesValidation = false;
			btnOneLeft.ID ="oneLeft";
			btnOneRight.Text =">";
			btnOneRight.CssClass = "Button";
			btnOneRight.EnableViewState = false;
			btnOneRight.CausesValidation = false;
			btnOneRight.ID ="oneRight";
			btnAllLeft.Text ="<<";
			btnAllLeft.CssClass = "Button";
			btnAllLeft.EnableViewState = false;
			btnAllLeft.CausesValidation = false;
			btnAllLeft.ID ="allLeft";
			btnAllRight.Text =">>";
			btnAllRight.CssClass = "Button";
			btnAllRight.EnableViewState = false;
			btnAllRight.CausesValidation = false;
			btnAllRight.ID ="allRight";	
		}

		#region 属性及其绑定方法
		/// <summary>
		/// 用来绑定左树
		/// </summary>
		[DefaultValue(null),CategoryAttribute("Data"), Description("用来绑定左树"),Bindable(true),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),NotifyParentPropertyAttribute(true)]
		public TreeViewBuilder DataSourceTree
		{
			get{return tb;}
			set{tb = value;}
		}


		/// <summary>
		///  左列表DataTable中名称列名
		/// </summary>
		[System.ComponentModel.Category("Data"),System.ComponentModel.DefaultValue(""), 
		System.ComponentModel.Description("左列表DataTable中名称列名"),
		System.ComponentModel.NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string DataLeftListText
		{
			get
			{
				// An unset column name comes back as an empty string, which Bind passes unchanged
				// to TreeViewBuilderList.
				String s= (String)ViewState["DataLeftListText"];
				return((s==null)?String.Empty:s);
			}
			set
			{
				ViewState["DataLeftListText"] = value;
			}
		}

		/// <summary>
		/// 左列表DataTable中编码列名
		/// </summary>
		[System.ComponentModel.Category("Data"),System.ComponentModel.DefaultValue(""), 
		System.ComponentModel.Description("左列表DataTable中编码列名"),
		System.ComponentModel.NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string DataLeftListValue
		{
			get
			{
				String s= (String)ViewState["DataLeftListValue"];
				return((s==null)?String.Empty:s);
			}
			set
			{
				ViewState["DataLeftListValue"] = value;
			}
		}

		/// <summary>
		/// 右列表DataTable中名称列名
		/// </summary>
		[System.ComponentModel.Category("Data"),System.ComponentModel.DefaultValue(""),
		 System.ComponentModel.TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter)),
		 System.ComponentModel.Description("右列表DataTable中名称列名"),System.ComponentModel.NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string DataRightListText
		{
			get
			{
				// Used as a column name in r[DataRightListText], and only read when Bind runs with
				// reBind true.
				String s= (String)ViewState["DataRightListText"];
				return((s==null)?String.Empty:s);
			}
			set
			{
				ViewState["DataRightListText"] = value;
			}
		}

		/// <summary>
		/// 右列表DataTable中编码列名
		/// </summary>
		[System.ComponentModel.Category("Data"),System.ComponentModel.DefaultValue(""),
		 System.ComponentModel.TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter)),
		 System.ComponentModel.Description("右列表DataTable中编码列名"),System.ComponentModel.NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string DataRightListValue
		{
			get
			{
				String s= (String)ViewState["DataRightListValue"];
				return((s==null)?String.Empty:s);
			}
			set
			{
				ViewState["DataRightListValue"] = value;
			}
		}

		/// <summary>
		/// 绑定左列表的DataTable
		/// </summary>
		[System.ComponentModel.DefaultValue(null),
		System.ComponentModel.Category("Data"),
		System.ComponentModel.Description("绑定左列表的DataTable"),
		System.ComponentModel.Bindable(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.NotifyParentProperty(true)]
		public DataTable DataSourceLeftList
		{
			get
			{
				// Kept in ViewState, unlike the right table, so each postback's Bind can rebuild
				// the left list without the page setting it again.
				return (DataTable)ViewState["DataSourceLeftList"];
			}
			set
			{
				ViewState["DataSourceLeftList"] = value;
			}
		}

		/// <summary>
		/// Plain field that starts as an empty table and is not persisted; on postback it is empty
		/// again, which is why Bind takes the right list from the hidden field when reBind is
		/// false.
		/// </summary>
		private DataTable _dataSourceRightList = new DataTable();

		/// <summary>
		/// 绑定右列表的DataTable
		/// </summary>
		[System.ComponentModel.DefaultValue(null),
		System.ComponentModel.Category("Data"),
		System.ComponentModel.Bindable(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.NotifyParentProperty(true),System.ComponentModel.Description("绑定右列表的DataTable")]
		public DataTable DataSourceRightList
		{
			get{return _dataSourceRightList;}
			set{_dataSourceRightList = value;}
		}
	
		/// <summary>
		///   树选择规则.FirmSort_E:选实体公司.FirmSort_S:选公司分类.Index:选检索
		/// </summary>
		[Category("Data"),DefaultValue(""),
		 TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter)),
		 Description("树选择规则.FirmSort_E:选实体公司.FirmSort_S:选公司分类.Index:选检索."),NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string SelectRule
		{
			get
			{
				String s= (String)ViewState["SelectRule"];
				// Unset means FirmSort_E. FirmSort_S also drops the AddAll handler in OnPreRender
				// and disables btnAllRight in SetState.
				return((s==null)?"FirmSort_E":s);
			}
			set
			{
				ViewState["SelectRule"] = value;
			}
		}

		/// <summary>
		/// Hide.T:隐藏.F不隐藏
		/// </summary>
		[Category("Data"),DefaultValue(""),
		 TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter)),
		 Description("是否隐藏.T:隐藏.F不隐藏."),NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string Hide
		{
			get
			{	
				// LoadPostData assigns the posted _Hide field here, so a missing field stores null
				// and the getter still returns "F".
				if( this.ViewState["Hide"]==null)
					return "F";
				else
					return (string)this.ViewState["Hide"];
			}
			set
			{
				ViewState["Hide"] = value;
			}
		}

	
		/// <summary>
		/// 显示树还是列表.T:显示树.L显示列表
		/// 非FirmSort_E时总是显示树。
		/// </summary>
		[Category("Data"),DefaultValue(""),
		 TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter)),
		 Description("显示树还是列表.T:显示树.L显示列表"),NotifyParentProperty(true),System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string ShowTreeOrList
		{
			get{
				// Example: with SelectRule "FirmSort_S" this returns "T" even if "L" was stored;
				// with FirmSort_E and nothing stored it returns "L".
				if(SelectRule.Equals("FirmSort_E"))	
					return this.ViewState["ShowTreeOrList"]==null?"L":(string)this.ViewState["ShowTreeOrList"];
				else
					return "T";
			}
			set
			{
				ViewState["ShowTreeOrList"] = value;
			}
		}

		#endregion

		/// <summary>
		/// 新增单选按钮，使得IE下帮定事件。
		/// 由于TextBox中英文中英文文本提示过长，使得无法看到“（公司分类）”而是匹配到“（公司列表）”停止显示导致，所以屏蔽了 Text属性
		/// </summary>
		private class Rad : System.Web.UI.WebControls.RadioButton
		{
			protected override void Render(HtmlTextWriter writer)
			{
				// The input is written by hand. Its name is NamingContainer.UniqueID + ":" +
				// GroupName and its value is the control ID, so the posted value is "radTV" or
				// "radList". A zero Width, as SetState sets when Hide is "T", adds a zero-size
				// style.
				RadioButton rbtn = this;
				string strChecked = rbtn.Checked?"checked=\"checked\"":"";
				string strPrefix = (rbtn.Width == 0)?"style=\"WIDTH: 0px; HEIGHT: 0px\"":"";
				writer.Write("<input id=\""+rbtn.ClientID +"\" type=\"radio\" name=\"" + rbtn.NamingContainer.UniqueID + ":" + rbtn.GroupName + "\" value=\"" + rbtn.ID + "\"" + strChecked + " onclick=\"" + rbtn.Attributes["onclick"] + "\" " + strPrefix + "/>");
			}
		}

		#region 控件属性
		/// <summary>
		/// 控件高度.
		/// </summary>
		[DefaultValue(""), 
		Category("STATE"), 
		ReadOnly(false), 
		Bindable(false), 
		Description(""),
		RefreshProperties(RefreshProperties.Repaint)]
		public Unit Height 
		{
			get
			{
				object h = ViewState["Height"];
				// Defaults to 188 pixels; SetState gives this height to the visible left pane and
				// to the right list.
				return h == null ? Unit.Pixel(188) : (Unit)h;
			}
			set 
			{
				ViewState["Height"] = value ;
			}
		}
	
		/// <summary>
		/// 控件宽度
		/// </summary>
		[DefaultValue(""), 
		Category("STATE"), 
		ReadOnly(false), 
		Bindable(false), 
		Description(""),
		RefreshProperties(RefreshProperties.Repaint)]
		public Unit Width 
		{
			get
			{
				object w = ViewState["Width"];
				// Defaults to 344 pixels. Panes get Width.Value * 0.44 and buttons Width.Value *
				// 0.09, so 344 gives 151.36 and 30.96.
				return w == null ? Unit.Pixel(344) : (Unit) w ;
			}
			set
			{
				ViewState["Width"] = value ;
			}
		}

		/// <summary>
		/// Left tree filled by DataSourceTree.Build; shown when ShowTreeOrList is "T".
		/// </summary>
		private Microsoft.Web.UI.WebControls.TreeView tv = new Microsoft.Web.UI.WebControls.TreeView();
		
		/// <summary>
		/// A TreeView with lines and plus signs off, used as a flat list built from
		/// DataSourceLeftList; shown when ShowTreeOrList is "L".
		/// </summary>
		private Microsoft.Web.UI.WebControls.TreeView leftList = new Microsoft.Web.UI.WebControls.TreeView();
		
		/// <summary>
		/// Selected entries; rebuilt by Bind from the data table or from the posted hidden field.
		/// </summary>
		private System.Web.UI.WebControls.ListBox rightList = new System.Web.UI.WebControls.ListBox();
		
		/// <summary>
		/// 显示公司分类
		/// </summary>
		private TreeListSelect.Rad radTV = new TreeListSelect.Rad();

		/// <summary>
		/// 显示公司列表
		/// </summary>
		private TreeListSelect.Rad radList = new TreeListSelect.Rad();
		
		private System.Web.UI.WebControls.Label lblRadTV = new System.Web.UI.WebControls.Label();

		private System.Web.UI.WebControls.Label lblRadList = new System.Web.UI.WebControls.Label();
		
		private System.Web.UI.WebControls.Button btnOneLeft = new System.Web.UI.WebControls.Button();
		
		private System.Web.UI.WebControls.Button btnOneRight = new System.Web.UI.WebControls.Button();

		private System.Web.UI.WebControls.Button btnAllLeft = new System.Web.UI.WebControls.Button();
		
		private System.Web.UI.WebControls.Button btnAllRight = new System.Web.UI.WebControls.Button();

		/// <summary>
		/// Right-list contents as "value&gt;text&gt;value&gt;text". Bind produces or restores it,
		/// OnPreRender writes it to the _RightListContent hidden field, and LoadPostData reads it
		/// back, including any client-side changes.
		/// </summary>
		private string tempRightListContent = "";

		/// <summary>
		/// 重新绑定的标志，如果是页面加载时绑定则为true。
		/// （以避免当dialogbox（已不用）关闭之后再更新树的状态到外面的时候是重新绑定树结构而不是从外面的控件绑定树的状态。）
		/// </summary>
		private bool reBind = true;
		#endregion

		#region 重载及其他方法
		/// <summary>
		/// 重载DataBind方法
		/// </summary>
		protected override  void OnDataBinding(EventArgs e) 
		{
			// Forces Bind to take the right list from DataSourceRightList and serialize the tree
			// again, replacing any posted state.
			reBind = true;
			Bind();
		}

		/// <summary>
		/// 数据加载方法
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey,NameValueCollection postCollection)
		{
			// Called on postback because OnPreRender registers the control with
			// RegisterRequiresPostBack.
			tempRightListContent = postCollection[this.ClientID + "_RightListContent"];
			// The serialized tree saved in OnPreRender; Bind deserializes it when it is not empty.
			tvContent = (string)ViewState["TvContent"];
			Hide =  postCollection[this.ClientID + "_Hide"] ; 
			// The radio name is the naming container's UniqueID plus ":rad", matching what
			// Rad.Render writes. A missing value keeps the stored choice.
			String str1=postCollection[((RadioButton)this.FindControl("radTV")).NamingContainer.UniqueID + ":rad"];
			if( (str1!=null) && str1.Equals("radTV") )
				this.ShowTreeOrList="T";//保存树选择
			else if(str1!=null)
				this.ShowTreeOrList="L";//保存列表

			// Tells Bind to restore from the posted strings rather than from the data sources.
			reBind = false;
			Bind();
			// Returning false means ASP.NET never calls RaisePostDataChangedEvent, so the control
			// raises no change event.
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// 创建子控件（树，列表）并显示（外面使用一个表格）
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clears existing children so that a repeated call does not add a second table.
			if(this.Controls !=null)
				this.Controls.Clear();
			// Row one holds the radios across three columns; row two holds the left pane (44%),
			// the buttons (12%) and the right list (44%).
			Table tblTotal = new Table();
			tblTotal.CellPadding = 0;
			tblTotal.CellSpacing = 0;
			//Begin----第一行 显示两个单选按钮以确定显示树还是列表  
			TableRow trRad = new TableRow();
			TableCell tcRad = new TableCell();
			tcRad.ColumnSpan = 3;
			tcRad.HorizontalAlign =HorizontalAlign.Left;
			tcRad.Controls.Add(radList);
			tcRad.Controls.Add(lblRadList);
			tcRad.Controls.Add(radTV);
			tcRad.Controls.Add(lblRadTV);
			trRad.Controls.Add(tcRad);
			tblTotal.Controls.Add(trRad);
			//End
			TableRow tr = new TableRow();
			//Begin---左边树或列表
			TableCell tcLeft = new TableCell();
			tcLeft.Width = Unit.Percentage(44);
			// tv and leftList share one cell. SetState shrinks the unused one to 0 by 1 instead of
			// removing it, so the rad_onclick script can swap them on the client.
			tcLeft.Controls.Add(tv);
			tcLeft.Controls.Add(leftList);
			tcLeft.VerticalAlign =System.Web.UI.WebControls.VerticalAlign.Top;
			tr.Controls.Add(tcLeft);
			//End
			//Begin---中间为按钮
			TableCell tcRight = new TableCell();
			tcRight.Width = Unit.Percentage(12);
			tcRight.VerticalAlign =System.Web.UI.WebControls.VerticalAlign.Middle;
			tcRight.HorizontalAlign =HorizontalAlign.Center;
			tcRight.Controls.Add(btnOneRight);
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(btnOneLeft);
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(btnAllRight);
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tcRight.Controls.Add(btnAllLeft);
			tcRight.Controls.Add(new LiteralControl("<br>"));
			tr.Controls.Add(tcRight);
			//End

			//右边为列表
			tcRight = new TableCell();
			tcRight.Width = Unit.Percentage(44);
			tcRight.VerticalAlign =System.Web.UI.WebControls.VerticalAlign.Top;
			tcRight.Controls.Add(rightList);
			tr.Controls.Add(tcRight);
			tblTotal.Controls.Add(tr);
			//将表格添加到控件中形成显示
			this.Controls.Add(tblTotal);
		}

		/// <summary>
		/// 设置控件属性并构成RegisterHiddenField和RegisterClientScriptBlock
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// Makes ASP.NET call LoadPostData on the next postback even though no posted field is
			// keyed by this control's UniqueID.
			if(this.Page != null)
				this.Page.RegisterRequiresPostBack(this) ;

			// Every handler routes through Control_onclick with this control's ClientID and
			// SelectRule; a double click on either left pane adds, and on the right list deletes.
			tv.Attributes["ondblclick"] = GetEventScrip("AddSelected");
			tv.Attributes["onkeydown"] = "tv_onkeydown()";
			leftList.Attributes["ondblclick"] = GetEventScrip("AddSelected");
			rightList.Attributes["ondblclick"] = GetEventScrip("DelSelected");
			btnOneLeft.Attributes["onclick"] = GetEventScrip("DelSelected");
			btnOneRight.Attributes["onclick"] = GetEventScrip("AddSelected");
			btnAllLeft.Attributes["onclick"] = GetEventScrip("DelAll");
			// Under FirmSort_S the add-all button gets no handler.
			if(!SelectRule.Equals("FirmSort_S") )
			{
				btnAllRight.Attributes["onclick"] = GetEventScrip("AddAll");
			}
            // Both radios call the same per-instance function, named ClientID + "rad_onclick",
            // passing the radTV, tv and leftList element IDs.
            radTV.Attributes["onclick"] = this.ClientID + "rad_onclick(" + radTV.ClientID + "," + tv.ClientID + "," + leftList.ClientID + ");";
			radList.Attributes["onclick"] = this.ClientID + "rad_onclick(" + radTV.ClientID + "," + tv.ClientID + "," + leftList.ClientID + ");";
			// Mirrors SetState on the client. With the default size the width becomes '151.36' and
			// the height '188px', because Height is a Unit and renders with its unit.
			string strRadOnClickClientScript = "<script language='javascript'>"
				+"function " + this.ClientID + "rad_onclick(radTV,tv,ls){"
				+"if (radTV.checked){tv.style.width='" +Width.Value * 0.44+"'" +
                 "; tv.style.height='"+Height+"';ls.style.width='0px';ls.style.height='1px';}"
				+"else{tv.style.width='0px';tv.style.height='1px';ls.style.width='" +Width.Value * 0.44+"'" +
                 ";ls.style.height='"+Height+"';}"
				+"}</script>";
			// Keyed by ClientID, so each instance registers its own function exactly once.
			if(!this.Page.IsClientScriptBlockRegistered(this.ClientID + "rad_onclick"))
				this.Page.RegisterClientScriptBlock(this.ClientID + "rad_onclick",strRadOnClickClientScript);

			//取出引用的TreeListSelect.js脚本块
			ClientScript script = new ClientScript("TreeListSelect.js");
			string scriptclient = script.GetScript;
			// One key is used for all instances, so the shared TreeListSelect.js script is
			// registered once per page.
			if (!this.Page.IsClientScriptBlockRegistered("SELSARO.SYDAFEN.WebControls.TreeListSelect"))
				this.Page.RegisterClientScriptBlock("SELSARO.SYDAFEN.WebControls.TreeListSelect" , scriptclient);
			
			//RegisterHiddenField中存入的内容将在LoadPostData中读出
			this.Page.RegisterHiddenField(this.ClientID + "_RightListContent" , tempRightListContent);
			// ViewState is saved after PreRender, so the tree string assigned here still travels
			// to the next request.
			ViewState["TvContent"] = tvContent;
			this.Page.RegisterHiddenField(this.ClientID + "_Hide" , Hide);
			// Width and Height go out as plain numbers from Unit.Value, for example "344" and
			// "188".
			this.Page.RegisterHiddenField(this.ClientID + "_Width" , Width.Value.ToString());
			this.Page.RegisterHiddenField(this.ClientID + "_Height" , Height.Value.ToString());

			base.OnPreRender (e);
		}

		/// <summary>
		/// 返回双击或单击的事件脚本
		/// </summary>
		private string GetEventScrip(string strFunc)
		{
			// Example: ClientID "ctl1" with the default rule gives
			// "Control_onclick('ctl1','FirmSort_E','AddSelected');return false;". The trailing
			// return false stops the button's own submit.
			return "Control_onclick('" + this.ClientID + "','" + SelectRule + "','" + strFunc + "');return false;";
		}

		/// <summary>
		/// 获取所有右边的列表值，以逗号隔开
		/// </summary>
		public String GetRightValues()
		{
			// Each value is appended with a comma and the last comma is then removed: items "01"
			// and "02" give "01,02". An empty list returns null.
			string str=null;
			if(this.rightList.Items.Count >0)
			{
				foreach(System.Web.UI.WebControls.ListItem item in rightList.Items)
				{
					str=str+item.Value.ToString()+",";
				}
				str=str.Remove(str.Length-1,1);
			}
			return str;
		}

		/// <summary>
		/// 以二维数组返回所有选中的结点，此二维数组的第一位是值，第二位是显示值
		/// </summary>
		public String[,] GetSelectedDataArray()
		{
			// Row i holds the value at [i,0] and the text at [i,1]; an empty list gives a zero-row
			// array.
			int irghtCount=rightList.Items.Count;
			string[,] str= new string[irghtCount,2];
			for(int i=0;i<irghtCount;i++)
			{
				str[i,0]=rightList.Items[i].Value;
				str[i,1]=rightList.Items[i].Text;
			}
			return str;
		}

		/// <summary>
		/// 重绑方法
		/// </summary>
		public void ReDataBind()
		{
			// Sets the flag before DataBind so that Bind rebuilds from the data sources.
			reBind = true;
			this.DataBind();
		}

		/// <summary>
		/// 绑定右边列表、树及左边列表。
		/// 回发时从隐藏字段恢复右边列表和树，重新绑定时从DataSourceRightList生成。
		/// </summary>
		private void Bind()
		{
			//先设置控件状态
			SetState();

			// Collects the value of each item put into the right list; it is passed to SetFilter
			// on both image managers before the trees are built.
			System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection(); 

			//右边的列表
			rightList.Items.Clear();

			DataTable dt;

			if(!reBind)
			{
				//从隐藏字段恢复右边列表，格式为 值>名称>值>名称
				string[] strItems = tempRightListContent.Split('>');
				if(strItems != null)
				{
					int count = strItems.Length / 2;
					for(int i = 0; i < count; i++)
					{
						// ListItem takes text first and value second, so the odd index is the
						// text.
						rightList.Items.Add(new System.Web.UI.WebControls.ListItem(strItems[2 * i + 1], strItems[2 * i]));
						sc.Add(strItems[2 * i]);
					}
				}
				if(tvContent != null && !tvContent.Equals(""))
					DataSourceTree = (TreeViewBuilder)CommonFunction.DeserializeFromString(tvContent);
			}
			else
			{
				// A null table adds no items and leaves tempRightListContent as it was.
				dt = _dataSourceRightList;
				if(dt != null)
				{
					// Rows (01,A) and (02,B) build "01>A>02>B>" and then lose the trailing '>'. An
					// empty table leaves "".
					tempRightListContent = "";
					foreach(DataRow r in dt.Rows)
					{
						System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
						li.Text = r[DataRightListText].ToString();
						li.Value = r[DataRightListValue].ToString();
						tempRightListContent = tempRightListContent + li.Value + ">" + li.Text + ">";
						rightList.Items.Add(li);
						sc.Add(li.Value);
					}
					if(tempRightListContent.Length > 1)
						tempRightListContent = tempRightListContent.Remove(tempRightListContent.Length - 1, 1);
				}
			}

			//绑定树
			tv.Nodes.Clear();
			// tv is cleared first so that builds do not stack; a null DataSourceTree leaves the
			// tree empty.
			if(DataSourceTree != null)
			{
				DataSourceTree.imageManager.SetFilter(sc);
				DataSourceTree.Build(tv);
				// Only the first build or a rebind serializes the tree into tvContent; later postbacks keep
				// the stored string, which OnPreRender writes back to ViewState so the tree can be
				// restored without the caller binding it again.
				if(tvContent == null || reBind)
					tvContent = CommonFunction.SerializeToString(DataSourceTree);
			}

			//绑定左边的公司列表
			if (DataSourceLeftList != null)
			{
				// Built fresh on every Bind from the ViewState table. It gets its own ImageManager
				// with the same filter as the tree.
				TreeViewBuilderList treeViewBuilderList = new TreeViewBuilderList(DataSourceLeftList , DataLeftListValue , DataLeftListText);
				ImageManager im = new ImageManager();
				im.SetFilter(sc);
				treeViewBuilderList.imageManager = im;
				treeViewBuilderList.Build(leftList);
			}
			// Leaves the flag false after each bind; both entry points set it explicitly before
			// calling Bind.
			reBind = false;
		}

		/// <summary>
		/// 根据条件设置控件状态
		/// </summary>
		private void SetState()				
		{
			// Hide "T" collapses every child to 0 width and 1 pixel height (the radios to 0 by 0),
			// and clears the label text and button font size, so the children still render but
			// take no space.
			if(Hide.Equals("T"))//隐藏
			{
				tv.Width = 0;
				tv.Height =1;
				leftList.Width = 0;
				leftList.Height =1;
				rightList.Width = 0;
				rightList.Height =1;
				radTV.Width = 0;
				radTV.Height = 0;
				radList.Width = 0;
				radList.Height = 0;
				lblRadTV.Text = "";
				lblRadList.Text = "";
				btnOneLeft.Width = 0;
				btnOneLeft.Height =1;
				btnOneLeft.Font.Size = 0;
				btnOneRight.Width = 0;
				btnOneRight.Height =1;
				btnOneRight.Font.Size = 0;
				btnAllLeft.Width = 0;
				btnAllLeft.Height =1;
				btnAllLeft.Font.Size = 0;
				btnAllRight.Width = 0;
				btnAllRight.Height =1;	
				btnAllRight.Font.Size = 0;
			}
			else
			{
				// Example: with the default size, the shown pane is 151.36 wide and 188px high and
				// the other pane is 0 by 1; the buttons are 30.96 wide.
				if(ShowTreeOrList.Equals("T"))//树显示
				{
					radTV.Checked = true;
					leftList.Width = 0;
					leftList.Height =1;
					tv.Width =new Unit(Width.Value * 0.44);
					tv.Height =Height;
				}
				else				
				{
					radList.Checked = true;
					leftList.Width = new Unit(Width.Value * 0.44);
					leftList.Height =Height;
					tv.Width = 0;
					tv.Height =1;
				}
				rightList.Width = new Unit(Width.Value * 0.44);
				rightList.Height =Height;	
				radTV.Width = 1;
				radList.Width = 1;
				lblRadTV.Text = "公司分类";
				lblRadList.Text = "公司列表";
				btnOneLeft.Width = new Unit(Width.Value * 0.09);
				btnOneLeft.Style.Add("height","");
				btnOneLeft.Style.Add("font-Size","");
				btnOneRight.Width =  new Unit(Width.Value * 0.09);
				btnOneRight.Style.Add("height","");
				btnOneRight.Style.Add("font-Size","");
				btnAllLeft.Width = new Unit(Width.Value * 0.09);
				btnAllLeft.Style.Add("height","");
				btnAllLeft.Style.Add("font-Size","");
				btnAllRight.Width = new Unit(Width.Value * 0.09);
				btnAllRight.Style.Add("height","");
				btnAllRight.Style.Add("font-Size","");
			}
			//去除两个单选按钮
			radTV.Visible =false;
			// The radios and their labels are set invisible after either branch, so they are not
			// rendered.
			radList.Visible = false;
			lblRadTV.Visible = false;
			lblRadList.Visible = false;
			// FirmSort_S disables add-all, matching the handler skipped in OnPreRender.
			if(SelectRule == "FirmSort_S")
			{
				btnAllRight.Enabled = false;
			}
			// The right list follows the control's own Enabled value on every Bind.
			if(!Enabled) rightList.Enabled = false;
			else rightList.Enabled = true;
		}
		#endregion
	}
}
