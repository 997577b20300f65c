/*
 * Paging bar user control. It hands its page-count and page-number labels and its five image
 * buttons to other code through read-only properties. It forwards each button click to its parent
 * control, which must be a TableCtl, by calling First, Front, Next, Last or To. GotoIndex lets the
 * parent read the page number typed into the text box, and that read also clears the box.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	/// <summary>
	///		NavBar 的摘要说明。
	/// </summary>
	public class NavBar : ModuleBase
	{
		protected System.Web.UI.WebControls.Image Image3;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.ImageButton ImageButton5;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.ImageButton ImageButton3;
		protected System.Web.UI.WebControls.ImageButton ImageButton4;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

		#region 提供属性控制子Web控件

		public Label PageCountLabel
		{
			get
			{
				return Label4;
			}
		}

		public Label PageNoLabel
		{
			get
			{
				return Label2;
			}
		}

		public ImageButton ButtonFirst
		{
			get
			{
				return ImageButton1;
			}
		}

		public ImageButton ButtonFront
		{
			get
			{
				return ImageButton2;
			}
		}

		public ImageButton ButtonNext
		{
			get
			{
				return ImageButton3;
			}
		}

		public ImageButton ButtonLast
		{
			get
			{
				return ImageButton4;
			}
		}

		public ImageButton ButtonTo
		{
			get
			{
				return ImageButton5;
			}
		}

		/// <summary>
		/// Reading this property uses up the typed value, because the box is cleared after any
		/// non-empty read. A second read in the same request therefore returns -1. Example: "12"
		/// gives 12; "abc", an empty box or a number too large for int all give -1.
		/// </summary>
		public int GotoIndex
		{
			get
			{
				int nInt = -1;
				
				if( TextBox1.Text != "" )
				{
					try
					{
						// A null format provider makes int.Parse use the current culture; format
						// errors and overflow both end in the catch below.
						nInt = int.Parse( TextBox1.Text, null );
					}
					catch 
					{
						TextBox1.Text = "";
					}				
					TextBox1.Text = "";
				}

				return nInt;
			}
		}


		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Click handlers are attached before
		/// the Init event is raised.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ImageButton5.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton5_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.ImageButton3.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton3_Click);
			this.ImageButton4.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton4_Click);
		
		}
		#endregion

		/// <summary>
		/// Each click handler casts Parent to TableCtl; if this control sits inside any other kind
		/// of parent, the cast throws InvalidCastException on click.
		/// </summary>
		private void ImageButton4_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			((TableCtl)Parent).Last();
		}

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			((TableCtl)Parent).First();
		}

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			((TableCtl)Parent).Front();
		}

		private void ImageButton3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			((TableCtl)Parent).Next();
		}

		private void ImageButton5_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			((TableCtl)Parent).To();
		}
		
	}
}
