/*
 * Adds an ImageRect to the Voucher layout and checks that generating controls still lets the other
 * controls be found by name, while making no control for the image.
 */
using System.Windows.Forms;
using SelsaRo.U8.CustomVoucher.ControlGenerator;
using SelsaRo.U8.CustomVoucher.EntityInfo;
using SelsaRo.U8.Report.BaseDefinition;
using Xunit;

namespace Report.Tests
{
	/// <summary>105: a layout element that has no control of its own.</summary>
	public class VoucherImageElementTests
	{
		[Fact]
		public void AnImageOnTheVoucherLeavesTheControlsFindableByName()
		{
			ISerializeServer layout = Layouts.Voucher();
			layout.Drawings.Add(new ImageRect(300, 5, 60, 30, "imgLogo", "", "Image"));

			Controls cs = ControlGenerator.Generate(new EntityInfo(layout, null));

			Assert.IsAssignableFrom<TextBox>(cs["txtCode"]);
			Assert.IsAssignableFrom<CheckBox>(cs["chkClosed"]);
			// For a name with no control, the indexer gives null instead of throwing.
			Assert.Null(cs["imgLogo"]);
		}
	}
}
