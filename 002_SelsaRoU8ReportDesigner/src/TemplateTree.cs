/*
 * Shows a tree view on a dockable panel, drawing its nodes with four icons loaded from the form's
 * resources. The tree is anchored on all four sides, so it resizes with the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for TemplateTree.
	/// </summary>
	public class TemplateTree : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// Owns imageList1, so disposing it in Dispose also releases the icons.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Nodes show icon 0 both normally and when selected unless code gives them their own
        /// index. HideSelection is off, so the selection stays visible when the tree loses focus.
        /// </summary>
        protected internal TreeView tvTemplate;
		private ImageList imageList1;

        public TemplateTree()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Asks for docking on the right, after the designer code has run.
            ShowHint = WindowFrameWork.DockState.DockRight;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateTree));
            this.tvTemplate = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvTemplate
            // 
            this.tvTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvTemplate.HideSelection = false;
            this.tvTemplate.ImageIndex = 0;
            this.tvTemplate.ImageList = this.imageList1;
            this.tvTemplate.Indent = 19;
            this.tvTemplate.ItemHeight = 14;
            this.tvTemplate.Location = new System.Drawing.Point(0, 2);
            this.tvTemplate.Name = "tvTemplate";
            this.tvTemplate.SelectedImageIndex = 0;
            this.tvTemplate.Size = new System.Drawing.Size(214, 271);
            this.tvTemplate.TabIndex = 49;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "根节点（关闭）.ico");
            this.imageList1.Images.SetKeyName(1, "根节点（打开）.ico");
            this.imageList1.Images.SetKeyName(2, "子节点.ico");
            this.imageList1.Images.SetKeyName(3, "末节点.ico");
            // 
            // TemplateTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(213, 273);
            this.Controls.Add(this.tvTemplate);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TemplateTree";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
