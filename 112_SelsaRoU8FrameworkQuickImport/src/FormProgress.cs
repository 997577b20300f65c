using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// Progress of an import run: one bar over all files of the strategy, each file taking an equal share, within which
	/// reading the file and importing its records each count with the weight the caller gives.
	/// </summary>
	public class FormProgress : Form
	{
		private const int DocScale = 100;
		private Label lblTip;
		private ProgressBar bar;
		private int docCount = 1;
		private int docNum = 1;
		private int docRows = 1;
		private double readPart;
		private double importPart;

		public FormProgress()
		{
			lblTip = new Label();
			lblTip.SetBounds(12, 12, 396, 36);
			bar = new ProgressBar();
			bar.SetBounds(12, 54, 396, 20);
			Controls.Add(lblTip);
			Controls.Add(bar);
			ClientSize = new Size(420, 86);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "数据导入";
		}

		/// <summary>Sets the number of files of the run.</summary>
		public void Init(int count)
		{
			docCount = Math.Max(count, 1);
			bar.Maximum = docCount * DocScale;
		}

		/// <summary>Starts file docNo (from 1) of rows records, showing tip.</summary>
		public void InitSingleDoc(int rows, int docNo, string tip)
		{
			docRows = Math.Max(rows, 1);
			docNum = docNo;
			readPart = 0;
			importPart = 0;
			lblTip.Text = tip + " (" + docNo + "/" + docCount + ")";
			Draw();
		}

		/// <summary>value records of the file have been read; reading counts weight of the file.</summary>
		public void ExSetValue(int value, double weight)
		{
			readPart = weight * value / docRows;
			Draw();
		}

		/// <summary>count more records of the file have been imported; importing counts weight of the file.</summary>
		public void StepForward(int count, double weight)
		{
			importPart += weight * count / docRows;
			Draw();
		}

		/// <summary>Hides the bar; the run may go on with its next file.</summary>
		public void ClosePro()
		{
			Hide();
		}

		private void Draw()
		{
			int value = (docNum - 1) * DocScale + (int)(DocScale * Math.Min(readPart + importPart, 1));
			bar.Value = Math.Max(bar.Minimum, Math.Min(value, bar.Maximum));
			Application.DoEvents();
		}
	}
}
