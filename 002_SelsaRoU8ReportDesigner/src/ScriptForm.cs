using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for ScriptForm.
	/// </summary>
    public class ScriptForm : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// Multiline with no word wrap, accepting Tab and Enter, so script text keeps its own
		/// layout and indentation.
		/// </summary>
		internal System.Windows.Forms.TextBox txtScript;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Like the canvas, this window only allows ShowOnly, so the user cannot float or hide it.
        /// </summary>
        public ScriptForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			// The base dispose runs last, after the designer container.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtScript = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtScript
            // 
            this.txtScript.AcceptsReturn = true;
            this.txtScript.AcceptsTab = true;
            this.txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScript.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScript.Location = new System.Drawing.Point(2, 2);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtScript.Size = new System.Drawing.Size(476, 330);
            this.txtScript.TabIndex = 4;
            this.txtScript.WordWrap = false;
            // 
            // ScriptForm
            // 
            this.AllowedStates = SelsaRo.U8.Report.WindowFrameWork.ContentStates.ShowOnly;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 334);
            this.Controls.Add(this.txtScript);
            this.Name = "ScriptForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "ScriptForm";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
