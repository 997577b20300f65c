/*
 * Drives the designer's Mediator the way the canvas does, feeding it mouse events and menu calls
 * over a fresh Orders layout, then checks the layout it edits. Load comes before any event. A
 * click (mouseDown then mouseUp at one point) selects what lies under the point, and delDrawing
 * and undo then act on that selection; a drag adds mouseMove between the two.
 */
using System.Windows.Forms;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.CommonServer;
using Xunit;

namespace Report.Tests
{
	/// <summary>The designer's controller: selecting, moving, deleting elements on the canvas and undoing.</summary>
	public class DesignerTests
	{
		// the canvas draws the layout beside rulers of 16 pixels
		private static MouseEventArgs At(int x, int y)
		{
			// E.g. At(430, 90) becomes the canvas point (446, 106).
			return new MouseEventArgs(MouseButtons.Left, 1, x + 16, y + 16, 0);
		}

		[Fact]
		public void DeletedElementComesBackOnUndo()
		{
			ISerializeServer layout = Layouts.Orders();
			int count = layout.Drawings.Count;
			Mediator m = new Mediator();
			m.Load(layout);
			Assert.False(m.CanUndo());

			// Layout point (430, 90) falls inside Amount (x 420–530, y 82–102) in the detail band,
			// so this click selects it.
			m.mouseDown(null, At(430, 90));
			m.mouseUp(null, At(430, 90));
			m.delDrawing();
			Assert.Equal(count - 1, layout.Drawings.Count);
			Assert.Null(LayoutPersistenceTests.Find(layout, "Amount"));

			m.undo();
			Assert.Equal(count, layout.Drawings.Count);
			Assert.NotNull(LayoutPersistenceTests.Find(layout, "Amount"));
		}

		[Fact]
		public void DraggedElementMovesBy()
		{
			ISerializeServer layout = Layouts.Orders();
			Mediator m = new Mediator();
			m.Load(layout);
			Drawing code = LayoutPersistenceTests.Find(layout, "Code");
			int x = code.X;

			// (30, 90) lies inside Code (x 20–130, y 82–102), so dragging to (70, 90) should move
			// it 40 pixels right, from 20 to 60.
			m.mouseDown(null, At(30, 90));
			m.mouseMove(null, At(70, 90));
			m.mouseUp(null, At(70, 90));

			Assert.Equal(x + 40, LayoutPersistenceTests.Find(layout, "Code").X);
			Assert.True(m.CanUndo());
		}

		[Fact]
		public void DetailBandIsNotDeleted()
		{
			ISerializeServer layout = Layouts.Orders();
			Mediator m = new Mediator();
			m.Load(layout);
			// At (700, 100) no text element is hit, because Amount ends at x 530, so only the
			// DetailBand (y 80–104) is under the point.
			m.mouseDown(null, At(700, 100));
			m.mouseUp(null, At(700, 100));
			m.delDrawing();
			Assert.NotNull(LayoutPersistenceTests.Find(layout, "DetailBand"));
		}

		[Fact]
		public void ScriptErrorsAreReported()
		{
			ISerializeServer layout = Layouts.Orders();
			// The expression missing after "d.Text =" keeps the script from compiling, and
			// CompileReport has to show this through Errors.
			layout.Script = "public void Pre(Drawing d, System.Data.DataRow r) { d.Text = ; }";
			Mediator m = new Mediator();
			m.Load(layout);
			Assert.True(m.CompileReport().Errors.HasErrors);
		}
	}
}
