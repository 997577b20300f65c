// Stand-in for the Infragistics summary value: a summary's value over the rows and its formatted text.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class SummaryValue
	{
		internal SummaryValue(SummarySettings settings, object value)
		{
			SummarySettings = settings;
			Value = value;
			SummaryText = string.Format(settings.DisplayFormat ?? "{0}", value);
		}

		public SummarySettings SummarySettings { get; private set; }
		public object Value { get; private set; }
		public string SummaryText { get; private set; }
	}
}
