/*
 * Round-trips layouts through ISerializeServer's byte and file forms, and Columns through its text
 * form. Each element is compared by index on type, name, rectangles and parent band. Find, which
 * other test classes also use, fetches an element by name.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SelsaRo.U8.Report.BaseDefinition;
using Xunit;

namespace Report.Tests
{
	/// <summary>027: a layout goes to bytes or a file and comes back the same.</summary>
	public class LayoutPersistenceTests
	{
		[Fact]
		public void LayoutRoundTripKeepsReportAndElements()
		{
			ISerializeServer layout = Layouts.Orders();
			// The element-by-element comparison below depends on the trip keeping the order of
			// Drawings.
			ISerializeServer back = ISerializeServer.FromBytes(ISerializeServer.ToBytes(layout));

			Assert.Equal("订单汇总", back.IReport.Text);
			Assert.Equal(WindowType.PrintTemplate, back.IReport.Type);
			Assert.Equal(layout.Drawings.Count, back.Drawings.Count);
			for (int i = 0; i < layout.Drawings.Count; i++)
			{
				Drawing a = (Drawing)layout.Drawings[i], b = (Drawing)back.Drawings[i];
				Assert.Equal(a.GetType(), b.GetType());
				Assert.Equal(a.Name, b.Name);
				Assert.Equal(a.getRects(), b.getRects());
				Assert.Equal(a.Parent, b.Parent);
			}
			ExpressionRect words = (ExpressionRect)Find(back, "TotalWords");
			Assert.Equal(FuncExpression.ConvertSumMoneyToChineseFormat, words.FuncExpression);
			Assert.Equal("Amount", words.getUnitColumn().Name);
		}

		[Fact]
		public void LayoutFileRoundTripKeepsGridColumns()
		{
			// A new Guid in the name keeps separate runs from sharing one temp file, and the
			// finally block deletes it even when an assertion fails.
			string file = Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid() + ".EXF");
			try
			{
				ISerializeServer.ToFile(Layouts.Voucher(), file);
				GridRect grid = (GridRect)Find(ISerializeServer.FromFile(file), "gridBody");
				Assert.Equal(2, grid.Columns.Count);
				Assert.Equal("iQuantity", grid.Columns[1].getMapName().Name);
				Assert.Equal(80, grid.Columns[1].GetWidth());
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ColumnsTextRoundTrip()
		{
			GridRect grid = (GridRect)Find(Layouts.Voucher(), "gridBody");
			Columns back = Columns.FromString(Columns.ToString(grid.Columns));
			Assert.Equal("存货", back[0].Caption);
			Assert.True(back.ContainName("iQuantity"));
		}

		[Fact]
		public void LayoutSavedAgainKeepsItsScript()
		{
			ISerializeServer layout = Layouts.Orders();
			layout.Script = "public void Pre(Drawing d, System.Data.DataRow r) { }";
			ISerializeServer back = ISerializeServer.FromBytes(ISerializeServer.ToBytes(layout));
			// Saving the loaded copy a second time shows the script is written again after being
			// read, not only kept from the first save.
			ISerializeServer again = ISerializeServer.FromBytes(ISerializeServer.ToBytes(back));
			Assert.Equal(layout.Script, again.Script);
		}

		[Fact]
		public void ReadingRefusesBytesOfAnotherType()
		{
			MemoryStream m = new MemoryStream();
			// A Hashtable written by BinaryFormatter is valid serialized data but not a layout, so
			// FromBytes must throw SerializationException.
			new BinaryFormatter().Serialize(m, new Hashtable());
			Assert.Throws<SerializationException>(() => ISerializeServer.FromBytes(m.ToArray()));
		}

		/// <summary>
		/// Linear search that returns the first element whose Name matches exactly, or null when
		/// none does; DesignerTests relies on the null to confirm a deletion.
		/// </summary>
		internal static Drawing Find(ISerializeServer layout, string name)
		{
			foreach (Drawing d in layout.Drawings)
				if (d.Name == name)
					return d;
			return null;
		}
	}
}
