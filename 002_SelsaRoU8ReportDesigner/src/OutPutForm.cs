/*
 * Shows errors in a dockable panel as a two-column list with an Error column and a Line column.
 * The constructor lets the designer code build the list, then replaces the window title with a
 * localized string and asks to be docked at the bottom.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for OutPutForm.
	/// </summary>
    public class OutPutForm : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// Internal, so other code in this assembly can fill it. In Details view the item text
		/// fills the Error column and the first subitem fills the Line column.
		/// </summary>
		internal System.Windows.Forms.ListView lvwErrors;
		internal System.Windows.Forms.ColumnHeader ColumnHeader1;
		internal System.Windows.Forms.ColumnHeader ColumnHeader2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public OutPutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must run after InitializeComponent, which assigns a fixed title. If moved before it,
            // the localized title would be overwritten.
            this.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Error");
            ShowHint = WindowFrameWork.DockState.DockBottom;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// The null check keeps this call from throwing, because nothing in this class
				// assigns components.
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutPutForm));
            this.lvwErrors = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvwErrors
            // 
            this.lvwErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.lvwErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwErrors.FullRowSelect = true;
            this.lvwErrors.GridLines = true;
            this.lvwErrors.Location = new System.Drawing.Point(0, 3);
            this.lvwErrors.MultiSelect = false;
            this.lvwErrors.Name = "lvwErrors";
            this.lvwErrors.Size = new System.Drawing.Size(496, 168);
            this.lvwErrors.TabIndex = 5;
            this.lvwErrors.UseCompatibleStateImageBehavior = false;
            this.lvwErrors.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Error";
            this.ColumnHeader1.Width = 342;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Line";
            this.ColumnHeader2.Width = 130;
            // 
            // OutPutForm
            // 
            this.AllowedStates = ((SelsaRo.U8.Report.WindowFrameWork.ContentStates)((((((SelsaRo.U8.Report.WindowFrameWork.ContentStates.TabVisible | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Hide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Float) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.AutoHide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockLeft) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockRight)));
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 174);
            this.Controls.Add(this.lvwErrors);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OutPutForm";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Text = "勘误";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
