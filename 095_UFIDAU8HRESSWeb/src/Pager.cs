/*
 * Paging control that drives either a DataGrid or an IPageable control assigned through PageList.
 * PageIndex, PageSize and RecordCount are kept in ViewState. PageSize can also persist in a cookie
 * keyed by the request path plus the control's UniqueID. Each navigation handler changes PageIndex
 * and then calls SetPage, which pushes the size and the zero-based index into the target and
 * raises PageIndexChanged so the host can reload its data. PreRender fills the count label and
 * enables or disables the navigation buttons.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.WebControls;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// Pager 的摘要说明。
	/// </summary>
	public class Pager : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Lbl_Count;
		protected System.Web.UI.WebControls.TextBox PageSizeTextBox;
		protected System.Web.UI.WebControls.Button PageSizeBtn;
		protected System.Web.UI.WebControls.TextBox PageIndexTextBox;
		protected System.Web.UI.WebControls.Button PageIndexBtn;

		protected System.Web.UI.WebControls.LinkButton LBtn_First;
		protected System.Web.UI.WebControls.LinkButton LBtn_Previous;
		protected System.Web.UI.WebControls.LinkButton LBtn_Next;
		protected System.Web.UI.WebControls.LinkButton LBtn_Last;

		/// <summary>
		/// The PageList setter lets only a DataGrid or an IPageable be stored here.
		/// </summary>
		private object pageList;
		private const int DEFAULTPAGESIZE = 20;
		private bool _EnableCustomize = true;

		/// <summary>
		/// 分页控件索引事件处理器
		/// </summary>
		public event PageIndexChangedEventHandler PageIndexChanged;

		/// <summary>
		/// 是否启用自定义公共PageSize
		/// </summary>
		public bool EnableCustomize
		{
			get
			{
				return this._EnableCustomize;
			}
			set
			{
				this._EnableCustomize = value;
			}
		}

		public string FullId
		{
			get
			{
				// Example: path "/ess/List.aspx" and UniqueID "Pager1" give
				// "/ess/List.aspxPager1", so the same pager on another page gets its own cookie.
				return Request.Path + this.UniqueID;
			}
		}

		protected virtual void OnPageIndexChanged()
		{
			// Raised only when a handler is attached.
			if (PageIndexChanged != null)
				PageIndexChanged(this, new System.EventArgs());
		}

		protected override void OnLoad(System.EventArgs e)
		{
			// Each button's onclick returns the result of a script check on the textbox's current
			// value, so a false result cancels the postback.
			string pageSizeScript = string.Format("return _check1(document.all('{0}').value)", PageSizeTextBox.ClientID);
			PageSizeBtn.Attributes.Add("onclick", pageSizeScript);

			string pageIndexScript = string.Format("return _check2(document.all('{0}').value)", PageIndexTextBox.ClientID);
			PageIndexBtn.Attributes.Add("onclick", pageIndexScript);

			base.OnLoad(e);
		}

		#region ViewState
		/// <summary>
		/// 页索引。默认为1
		/// </summary>
		public int PageIndex
		{
			get
			{
				// PageIndex is 1-based and defaults to 1.
				if (this.ViewState["pageIndex"] == null)
					return 1;

				int pages = (int) this.ViewState["pageIndex"];

				// The index is clamped only on read, e.g. a stored 7 with 5 pages reads as 5 while
				// ViewState keeps 7; there is no lower clamp.
				if (pages > this.PageCount)
				{
					return PageCount;
				} 
					
				return pages;
			}
			set
			{
				this.ViewState["pageIndex"] = value;
			}
		}

		/// <summary>
		/// 每页记录数。默认为20
		/// </summary>
		public int PageSize
		{
			get
			{
				if (this.ViewState["pageSize"] == null)
				{
					// ViewState wins, then the cookie (when customization is on), then 20;
					// int.Parse throws if the cookie value is not an integer.
					if (!_EnableCustomize || Request.Cookies[FullId] == null)
						return DEFAULTPAGESIZE;
					else //需要客户配置页大小，并且已经有配置
					
						return int.Parse(Request.Cookies[this.FullId].Value);
				}
				else
					return (int) this.ViewState["pageSize"];
			}
			set
			{
				// When customization is on, the cookie gets a far-future expiry so the chosen size
				// applies on later visits too.
				this.ViewState["pageSize"] = value;
				if (_EnableCustomize)
				{
					Response.Cookies[FullId].Value = value.ToString();
					Response.Cookies[FullId].Expires = new DateTime(2099,1,1);
				}
			}
		}

		/// <summary>
		/// 记录总数
		/// </summary>
		public int RecordCount
		{
			get
			{
				// An IPageable target's own count takes precedence, so the setter's stored value
				// is ignored in that case.
				if (this.pageList is IPageable)
					return ((IPageable) pageList).RecordCount;

				if (this.ViewState["RecordCount"] == null)
				{
					return 0;
				} 
				
				return (int)this.ViewState["RecordCount"];
				
			}
			set
			{
				this.ViewState["RecordCount"] = value;
			}
		}

		/// <summary>
		/// 页总数
		/// </summary>
		public int PageCount
		{
			get
			{
				// Examples: 45 records at 20 per page give 45 % 20 = 5, so 2 + 1 = 3 pages; 40
				// records give 2; 0 records give 1, so the clamped PageIndex never reads 0 from
				// here.
				if (RecordCount == 0) 
					return 1;

				if (RecordCount % PageSize == 0)
					return RecordCount / PageSize;

				return RecordCount / PageSize + 1;
			}
		}
		#endregion

		public object PageList
		{
			get
			{
				return this.pageList;
			}
			set
			{
				// Any other type is rejected with an exception, leaving the previous target in
				// place.
				if (value is DataGrid || value is IPageable)
					this.pageList = value;
				else
					throw new Exception("被分页的控件只能是DataGrid或实现了IPageable接口的控件。");
			}
		}



		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Pushes paging into the target only on the first request; on postbacks the button
			// handlers call SetPage.
			if (!IsPostBack)
			{
				SetPage();
			}
		}

		public void Reset()
		{
			// Resets both the stored index and the grid's zero-based index, but does not raise
			// PageIndexChanged.
			PageIndex = 1;
			if (pageList is DataGrid)
				((DataGrid) pageList).CurrentPageIndex = 0;
		}

		private void SetPage()
		{
			// Converts the 1-based PageIndex to the target's 0-based index, e.g. page 3 becomes 2.
			if (pageList != null)
			{
				if (pageList is DataGrid)
				{
					((DataGrid) pageList).PageSize = this.PageSize;
					((DataGrid) pageList).CurrentPageIndex = this.PageIndex - 1;
				}
				else if (pageList is IPageable)
				{
					((IPageable) pageList).PageSize = this.PageSize;
					((IPageable) pageList).PageIndex = this.PageIndex - 1;
				}
			}
            // Raised even when no target has been set.
            OnPageIndexChanged();
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the PreRender handler is attached before
		/// any later lifecycle events.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.PreRender += new System.EventHandler(this.Pager_PreRender);

		}
		#endregion

		protected void LBtn_First_Click(object sender, System.EventArgs e)
		{
			this.PageIndex = 1;
			this.SetPage();
		}

		protected void LBtn_Previous_Click(object sender, System.EventArgs e)
		{
			// PreRender disables Previous on page 1, so this normally never goes below 1.
			this.PageIndex = this.PageIndex - 1;
			this.SetPage();			
		}
		protected void LBtn_Next_Click(object sender, System.EventArgs e)
		{
			// Reads the already-clamped index, so Next from the last page would store PageCount +
			// 1, which is clamped again on read.
			this.PageIndex = this.PageIndex + 1;
			this.SetPage();
		}
		protected void LBtn_Last_Click(object sender, System.EventArgs e)
		{
			this.PageIndex = this.PageCount;
			this.SetPage();
		}
		protected void Pager_PreRender(object sender,System.EventArgs e)
		{

			// The label shows the total records, then the current page and the total pages, e.g.
			// 45 records on page 2 show 45, 2 and 3.
			string label = "共&nbsp;<FONT color=red>{0}</FONT>&nbsp;条记录    第&nbsp;<FONT color=red>{1}</FONT>&nbsp;页&nbsp;/&nbsp;共&nbsp;<FONT color=red>{2}</FONT>&nbsp;页";
			label = string.Format(label,this.RecordCount,this.PageIndex,this.PageCount);
			
			this.Lbl_Count.Text =label;

			// With a single page, First/Previous and Next/Last all end up disabled.
			if (this.PageIndex == 1)
			{
				this.LBtn_Previous.Enabled = false;
				this.LBtn_First.Enabled = false;
			}
			else
			{
				this.LBtn_Previous.Enabled = true;
				this.LBtn_First.Enabled = true;
			}

			if (this.PageIndex == this.PageCount)
			{
				this.LBtn_Next.Enabled = false;
				this.LBtn_Last.Enabled = false;
			}
			else
			{
				this.LBtn_Next.Enabled = true;
				this.LBtn_Last.Enabled = true;
			}

		}

		protected void PageSizeBtn_Click(object sender, System.EventArgs e)
		{
			// int.Parse throws on non-numeric text if the client check is bypassed. The index is
			// reset to 1 because the old index may exceed the new page count.
			int pageSize =  int.Parse(this.PageSizeTextBox.Text);
			
			this.PageSize = pageSize; 
			this.PageIndex = 1;
			this.SetPage();
		}

		protected void PageIndexBtn_Click(object sender, System.EventArgs e)
		{
			// An index beyond PageCount is stored as entered and clamped when read.
			int pageIndex =  int.Parse(this.PageIndexTextBox.Text);
			this.PageIndex = pageIndex;
			this.SetPage();
		}

	}
}
