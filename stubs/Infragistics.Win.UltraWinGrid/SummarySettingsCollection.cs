// Stand-in for the Infragistics band's summaries.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class SummarySettingsCollection : IEnumerable
	{
		private readonly List<SummarySettings> list = new List<SummarySettings>();

		public SummarySettings Add(SummaryType summaryType, UltraGridColumn sourceColumn)
		{
			return Add(summaryType, null, sourceColumn, SummaryPosition.Default, null);
		}

		/// <summary>
		/// The position and position column are ignored in this stub. In Infragistics they decide
		/// where the summary is drawn; here every summary goes into the one footer.
		/// </summary>
		public SummarySettings Add(SummaryType summaryType, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn,
			SummaryPosition position, UltraGridColumn positionColumn)
		{
			SummarySettings settings = new SummarySettings();
			settings.SummaryType = summaryType;
			settings.CustomSummaryCalculator = calculator;
			settings.SourceColumn = sourceColumn;
			settings.DisplayFormat = "{0}";
			list.Add(settings);
			return settings;
		}

		public void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
