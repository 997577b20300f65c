// Stand-in for the Infragistics toolbar button (declared in the toolbar's Items): its key, caption, whether it works
// and whether it is shown.
namespace Infragistics.WebUI.UltraWebToolbar
{
	public partial class TBarButton
	{
		private string key = "";
		private string text = "";
		private bool enabled = true;
		private bool visible = true;

		public string Key
		{
			get { return key; }
			set { key = value ?? ""; }
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}
	}
}
