// Stand-in for the Infragistics grid's bands: the one band of a flat data source.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class BandsCollection
	{
		private readonly UltraGridBand band = new UltraGridBand();

		public UltraGridBand this[int index]
		{
			get { return band; }
		}
	}
}
