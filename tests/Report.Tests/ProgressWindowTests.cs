using System;
using System.Threading;
using SelsaRo.U8.Ex.Progress;
using Xunit;

namespace Report.Tests
{
	/// <summary>The progress window the designer shows while a worker opens a report (an error ends the worker at once).</summary>
	public class ProgressWindowTests
	{
		/// <summary>A worker that ends while ShowDialog is still making the window, before Shown.</summary>
		private class EndedWhileShowing : ProgressWindow
		{
			protected override void CreateHandle()
			{
				Thread worker = new Thread(End);
				worker.Start();
				worker.Join();
				base.CreateHandle();
			}
		}

		[Fact]
		public void WorkerEndingBeforeShownClosesTheWindow()
		{
			Exception error = null;
			Thread ui = new Thread(() =>
			{
				try { new EndedWhileShowing().ShowDialog(); }
				catch (Exception e) { error = e; }
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();

			Assert.True(ui.Join(20000), "the progress window still shows");
			Assert.Null(error);
		}
	}
}
