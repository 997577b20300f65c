/*
 * Checks that Clone on several element kinds returns the same runtime type and keeps each kind's
 * extra settings. It also checks that an element's text follows a DataSource bound after the
 * source was attached, and that switching GeneralReport to landscape and back swaps the page size
 * and then restores it.
 */
using System;
using System.Drawing;
using SelsaRo.U8.Report.BaseDefinition;
using Xunit;

namespace Report.Tests
{
	/// <summary>027: copies of design elements, data sources given to an element later, and the page orientation.</summary>
	public class ElementCopyTests
	{
		[Fact]
		public void CopiesKeepTheirKindAndSettings()
		{
			SortObjectRect sort = new SortObjectRect(0, 0, 80, 20, "Sort", "", "SortObject");
			sort.PreOutEvent = "OnSort";
			// Clone is typed as Drawing, so the runtime type check shows that the subclass itself
			// was copied.
			Drawing sortCopy = sort.Clone();
			Assert.IsType<SortObjectRect>(sortCopy);
			Assert.Equal("OnSort", ((SortObjectRect)sortCopy).PreOutEvent);

			GroupObjectRect grp = new GroupObjectRect(0, 0, 80, 20, "Group", "", "GroupObject");
			grp.PreOutEvent = "OnGroup";
			Assert.Equal("OnGroup", ((GroupObjectRect)grp.Clone()).PreOutEvent);

			SideLabelRect label = new SideLabelRect(0, 0, 80, 20, "Label", "", "SideLabel");
			label.CusDefine = CusDefineType.cFree1;
			label.PreOutEvent = "OnLabel";
			SideLabelRect labelCopy = (SideLabelRect)label.Clone();
			Assert.Equal(CusDefineType.cFree1, labelCopy.CusDefine);
			Assert.Equal("OnLabel", labelCopy.PreOutEvent);

			SubReportRect sub = new SubReportRect(0, 0, 200, 60, "Sub", "", "SubReport");
			Guid view = Guid.NewGuid();
			sub.ReportIdentifier.Guid = view;
			sub.ReportIdentifier.Value = "明细";
			sub.RowFilter = new RowFilter("iQuantity > 0", "cCode=cCode");
			SubReportRect subCopy = (SubReportRect)sub.Clone();
			Assert.Equal(view, subCopy.ReportIdentifier.Guid);
			Assert.Equal("明细", subCopy.ReportIdentifier.Value);
			Assert.Equal("cCode=cCode", subCopy.RowFilter.MapKeys);

			DatetimePickerRect date = new DatetimePickerRect(0, 0, 100, 20, "Date", "");
			date.BackColor = Color.White;
			date.BorderColor = Color.Red;
			Assert.Equal(Color.Red, date.Clone().BorderColor);
		}

		[Fact]
		public void DataSourceGivenLaterStillSetsTheText()
		{
			// Each of these four kinds is cast to IDataSource below, so each one has to implement
			// it.
			Drawing[] elements = { new DBTextRect(), new GroupObjectRect(), new SortObjectRect(), new TextBoxRect() };
			foreach (Drawing d in elements)
			{
				DataSource source = new DataSource();
				((IDataSource)d).DataSource = source;
				// The source is filled in only after it was handed to the element, so the
				// element's Text must pick up the later Bind, here the second argument 客户名称.
				source.Bind(new DataSource("cCusName", "客户名称", "String"));
				Assert.Equal("客户名称", d.Text);
			}
		}

		[Fact]
		public void PortraitAgainAfterLandscape()
		{
			GeneralReport report = new GeneralReport();
			Size portrait = report.Size;
			report.LandScape = true;
			// A portrait size W×H must read H×W in landscape, and setting LandScape back to false
			// must give exactly W×H again.
			Assert.Equal(new Size(portrait.Height, portrait.Width), report.Size);
			report.LandScape = false;
			Assert.Equal(portrait, report.Size);
		}
	}
}
