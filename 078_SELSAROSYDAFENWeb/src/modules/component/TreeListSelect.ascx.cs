/*
 * Lets the user move tree nodes into a selection list. The selection is kept in the hidden field
 * txt as comma-separated value,text pairs, which the client-side functions wired below update.
 * Each Page_Load rebuilds the server-side ListBox from that field. On the first load only, the
 * tree is built through treeBuilder, which the host must assign before Load runs. GetSelectedList
 * returns the values, and GetSelectedListAll returns the raw string.
 */
using System ;

using System.Web.UI ;
using System.Web.UI.WebControls ;
using System.Web.UI.HtmlControls ;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	/// <summary>
	///		TreeListSelect 的摘要说明。
	/// </summary>
	public class TreeListSelect : System.Web.UI.UserControl
	{
		/// <summary>
		/// 树构建器
		/// </summary>
		public TreeViewBuilder treeBuilder ;

		protected Microsoft.Web.UI.WebControls.TreeView tv;
		protected System.Web.UI.HtmlControls.HtmlInputButton AddOne;
		protected System.Web.UI.HtmlControls.HtmlInputButton AddAll;
		protected System.Web.UI.HtmlControls.HtmlInputButton DelSelected;
		protected System.Web.UI.HtmlControls.HtmlInputButton DelAll;

		protected System.Web.UI.WebControls.ListBox ls;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txt; 

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置初始化页面的用户代码
			if ( ! txt. Value . Equals ("" ) )
			{ // 初始化服务端ListBox
				string val = txt.Value ;
				// Clearing first stops items from piling up across postbacks.
				ls.Items.Clear () ;
				string[] arr = val.Split (',' ) ;
				// Pairs are read two at a time. For example, "A01,Cash,B02,Bank" splits into 4
				// parts, so count is 2 and the items are Cash (value A01) and Bank (value B02). An
				// odd trailing part is dropped, and a comma inside a name shifts the pairing.
				int count = arr.Length / 2 ;
				for ( int i = 0 ; i < count ; i ++ )
				{
                    System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(arr[2*i+1], arr[2*i]);
					ls. Items.Add (item ) ;
				}
			}

			if(! this. Page .IsPostBack )
			{
				// treeBuilder must be set by this point, or this call throws.
				treeBuilder.Build (tv) ;
				// Expands down to level 99, which opens the tree fully for any practical depth.
				tv.ExpandLevel = 99 ;
			}

			//初始化客户对象
			
			string tvId = tv.ClientID ;
			// The client IDs are written unquoted into the script calls below.
			string lsID = ls.ClientID ;
			string txtID = txt.ClientID ;
			
			//加入按钮事件
			AddOne.Attributes.Add ( "onclick" , "JavaScript:AddOne_onclick(" + tvId + "," + lsID + "," + txtID + ")" ) ;
			// Double-clicking the tree does the same as the Add-one button.
			tv.Attributes.Add ("ondblclick" , "JavaScript:AddOne_onclick(" + tvId + "," + lsID + "," + txtID + ")" ) ;
			AddAll.Attributes.Add ( "onclick" , "JavaScript:AddAll_onclick(" + tvId + "," + lsID + "," + txtID + ")" ) ;
			DelSelected.Attributes.Add ( "onclick" , "JavaScript:DelSelected_onclick(" + lsID + "," + txtID + ")" ) ;
			// Double-clicking the list removes the selected items, like the Delete-selected
			// button.
			ls.Attributes.Add ("ondblclick" , "JavaScript:DelSelected_onclick(" + lsID + "," + txtID + ")" ) ;
			DelAll.Attributes.Add ( "onclick" , "JavaScript:DelAll_onclick(" + lsID + "," + txtID + ")" ) ;
		}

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
		/// <summary>
		/// 返回所选节点内部的值
		/// </summary>
		/// <returns></returns>
		public string[] GetSelectedList ()
		{
			string str= txt.Value ;
			string[] start = str.Split (',' ) ;
			// Only the even positions, which hold the values, are kept. An empty field splits into
			// one empty part, giving an array of length zero.
			string[] ends = new string[start.Length/2] ;
			for ( int i = 0 ; i < ends.Length ; i ++ )
			{
				ends[i] = start[i*2] ;
			}
			return ends;
		}

		/// <summary>
		/// 返回包含所有节点的名称与编码的字符串
		/// </summary>
		/// <returns></returns>
		public string GetSelectedListAll ()
		{
			// Returns the raw value,text pairs exactly as the client left them.
			return txt.Value ;
		}

	}
}
