using System.Data;
using SELSARO.SYDAFEN.Common.Util;
using Xunit;

namespace Sydafen.Tests
{
	/// <summary>066: the node text joined with one blank after the first column.</summary>
	public class ShowManagerOneBlankTests
	{
		[Fact]
		public void TwoColumnsShowEachColumnOnce()
		{
			DataTable table = new DataTable();
			table.Columns.Add("sID");
			table.Columns.Add("shortName");
			DataRow row = table.Rows.Add("01", "Head office");
			Assert.Equal("01 Head office", new ShowManagerOneBlank(new string[] { "sID", "shortName" }).Show(row));
		}
	}
}
