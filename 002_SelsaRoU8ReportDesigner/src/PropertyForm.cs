/*
 * Hosts a dockable property editor: a drop-down list above a property grid that sorts entries
 * alphabetically. Most layout, text and size settings for both controls and for the form come from
 * the form's resource file through ApplyResources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for PropertyForm.
	/// </summary>
    public class PropertyForm : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// DropDownList style lets the user pick an existing entry but not type free text.
		/// </summary>
		internal System.Windows.Forms.ComboBox cmbProperty;
		/// <summary>
		/// Lists properties alphabetically rather than by category.
		/// </summary>
		internal System.Windows.Forms.PropertyGrid propGrid;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public PropertyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Set after InitializeComponent to ask for docking on the left.
            ShowHint = WindowFrameWork.DockState.DockLeft;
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            this.cmbProperty = new System.Windows.Forms.ComboBox();
            this.propGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // cmbProperty
            // 
            this.cmbProperty.AccessibleDescription = null;
            this.cmbProperty.AccessibleName = null;
            resources.ApplyResources(this.cmbProperty, "cmbProperty");
            this.cmbProperty.BackgroundImage = null;
            this.cmbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperty.Font = null;
            this.cmbProperty.Name = "cmbProperty";
            // 
            // propGrid
            // 
            this.propGrid.AccessibleDescription = null;
            this.propGrid.AccessibleName = null;
            resources.ApplyResources(this.propGrid, "propGrid");
            this.propGrid.BackgroundImage = null;
            this.propGrid.Font = null;
            this.propGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propGrid.Name = "propGrid";
            this.propGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            // 
            // PropertyForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AllowedStates = ((SelsaRo.U8.Report.WindowFrameWork.ContentStates)((((((SelsaRo.U8.Report.WindowFrameWork.ContentStates.TabVisible | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Hide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Float) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.AutoHide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockLeft) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockRight)));
            resources.ApplyResources(this, "$this");

            this.BackgroundImage = null;
            this.Controls.Add(this.propGrid);
            this.Controls.Add(this.cmbProperty);
            this.Font = null;

            this.HideOnClose = true;
            this.Name = "PropertyForm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
