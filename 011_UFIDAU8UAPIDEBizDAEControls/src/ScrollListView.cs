using System.ComponentModel;
using System.Windows.Forms;
using WZQ.Utility.Win32;
namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 修改原水平滚动事件丢失的BUG，在 .net 1.1 中修正。（但在 .net 2.0 中水平滚动已经正常）
	/// </summary>
	public class ScrollListView:ListView
	{
		private Container components = null;

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public ScrollListView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Raised for every scroll message the list view receives.
		/// </summary>
		public event ScrollEventHandler HScroll;
		public event ScrollEventHandler VScroll;
		#region Methods:

		protected virtual void OnHScroll(ScrollEventArgs args)
		{
			if (HScroll != null )
				HScroll(this, args);
		}

		protected virtual void OnVScroll(ScrollEventArgs args)
		{   
			if (VScroll != null)
				VScroll(this, args);
		}

		/// <summary>
		/// The base call runs first, so the list has already scrolled when handlers run.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
			// 0x0115 is WM_VSCROLL and 0x0114 is WM_HSCROLL.
			if(m.Msg == 0x0115 || m.Msg == 0x0114)
			{ 
				// The low word of wParam is the scroll request code. The high word is the thumb
				// position, meaningful only for thumb-track and thumb-position requests.
				ScrollEventType type = (ScrollEventType)WindowsAPI.LOW_ORDER(m.WParam.ToInt32());
				//the LoWord is the actual ScollEvent.
				int HiWord	= WindowsAPI.HIGH_ORDER(m.WParam.ToInt32());
				// HiWord contains a number that varies by the 
				// position the scroll is dragged to
				//(A drag completed will yield the same HiWord for subsequent moves)
				ScrollEventArgs args = new ScrollEventArgs(type, HiWord);
				if (m.Msg == 0x0115)
					this.OnVScroll(args);
				else
					this.OnHScroll(args);
			}
		} 
		#endregion
	}
}
