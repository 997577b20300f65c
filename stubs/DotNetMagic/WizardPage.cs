// Stand-in for the DotNetMagic WizardPage: a panel that a WizardControl shows one at a time, with the title, sub-title
// and caption the wizard's header displays while the page is selected.
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class WizardPage : Panel
	{
		private string title = "";
		private string subTitle = "";
		private string captionTitle = "";

		public string Title
		{
			get { return title; }
			set { title = value; Changed(); }
		}

		public string SubTitle
		{
			get { return subTitle; }
			set { subTitle = value; Changed(); }
		}

		public string CaptionTitle
		{
			get { return captionTitle; }
			set { captionTitle = value; Changed(); }
		}

		/// <summary>A full page covers the header too.</summary>
		public bool FullPage { get; set; }

		public bool Selected { get; set; }

		internal WizardControl Wizard;

		private void Changed()
		{
			if (Wizard != null)
				Wizard.UpdateHeader();
		}
	}
}
