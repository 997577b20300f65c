// Stand-in for the Infragistics grid layout: appearance, border, defaults, fixed headers and the band.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridLayout
	{
		private readonly Appearance appearance = new Appearance();
		private readonly UltraGridOverride _override = new UltraGridOverride();
		private readonly BandsCollection bands = new BandsCollection();

		public Appearance Appearance
		{
			get { return appearance; }
		}

		public UIElementBorderStyle BorderStyle { get; set; }

		public UltraGridOverride Override
		{
			get { return _override; }
		}

		public bool UseFixedHeaders { get; set; }

		public BandsCollection Bands
		{
			get { return bands; }
		}
	}
}
