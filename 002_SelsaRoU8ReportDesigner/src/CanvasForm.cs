using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Report.DesignCanvas;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for CanvasForm.
	/// </summary>
    public class CanvasForm : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// Designer-created in InitializeComponent and docked to fill the window; internal so other
		/// designer classes in this assembly can reach the canvas.
		/// </summary>
		internal Canvas canvas;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// The canvas window only allows the ShowOnly state, so it cannot be floated, docked aside
        /// or hidden like the tool windows.
        /// </summary>
        public CanvasForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always call the base so the docking content releases its own resources, whether or
			// not components exist.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.canvas = new Canvas();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.SystemColors.Control;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Location = new System.Drawing.Point(2, 2);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(444, 346);
            this.canvas.TabIndex = 0;
            // 
            // CanvasForm
            // 
            this.AllowedStates = SelsaRo.U8.Report.WindowFrameWork.ContentStates.ShowOnly;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(448, 350);
            this.Controls.Add(this.canvas);
            this.Name = "CanvasForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "CanvasForm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
