/*
 * Turns the Voucher layout into WinForms controls through EntityInfo and
 * ControlGenerator.Generate, then checks each control's type, text and position and the grid's
 * table style. It also checks that EntityInfo nests elements by containment, so the check box
 * inside the group box is listed as the group box's child.
 */
using System.Windows.Forms;
using SelsaRo.U8.CustomVoucher.ControlGenerator;
using SelsaRo.U8.CustomVoucher.EntityInfo;
using Xunit;

namespace Report.Tests
{
	/// <summary>105: a voucher layout becomes live WinForms controls.</summary>
	public class VoucherControlsTests
	{
		[Fact]
		public void VoucherLayoutBecomesControls()
		{
			EntityInfo voucher = new EntityInfo(Layouts.Voucher(), null);
			Controls cs = ControlGenerator.Generate(voucher);

			Assert.IsType<Label>(cs["lblCode"]);
			Assert.Equal("单号", cs["lblCode"].Text);
			TextBox code = Assert.IsAssignableFrom<TextBox>(cs["txtCode"]);
			Assert.Equal(new System.Drawing.Point(100, 10), code.Location);
			Assert.IsAssignableFrom<GroupBox>(cs["grpState"]);
			Assert.IsAssignableFrom<CheckBox>(cs["chkClosed"]);
			// The group box has to come before the check box it holds in the generated collection.
			Assert.True(cs.IndexOf(cs["grpState"]) < cs.IndexOf(cs["chkClosed"]));

			DataGrid grid = Assert.IsAssignableFrom<DataGrid>(cs["gridBody"]);
			DataGridTableStyle style = grid.TableStyles[0];
			Assert.Equal("EX_OrderBody", style.MappingName);
			Assert.Equal(2, style.GridColumnStyles.Count);
			Assert.Equal("数量", style.GridColumnStyles[1].HeaderText);
			// The width of 120 set on the cInvCode column reaches the first grid column style.
			Assert.Equal(120, style.GridColumnStyles[0].Width);
		}

		[Fact]
		public void ElementsInsideGroupBoxAreItsChildren()
		{
			EntityInfo voucher = new EntityInfo(Layouts.Voucher(), null);
			EntityInfo group = null;
			foreach (IInfo i in voucher.getElements())
				if (i.Name == "grpState")
					group = (EntityInfo)i;
			Assert.NotNull(group);
			Assert.Equal("chkClosed", Assert.Single(group.getElements()).Name);
		}
	}
}
