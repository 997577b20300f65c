/*
 * Dialog that shows stored reports and their versions as a two-level tree so the user can pick one
 * version by double-click. The constructor that takes a ReportIdentifier queries all reports
 * through its connection string. It adds one parent node per report and then, with a further query
 * per report, one child node per version, tagging each child with that version's Guid. A
 * double-click on a tagged node stores the Guid in _reportIdentifier and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for OpenReport.
	/// </summary>
	public class OpenReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Assigned only by the constructor that takes a ReportIdentifier; the double-click handler
		/// writes the chosen version Guid into it.
		/// </summary>
		ReportIdentifier _reportIdentifier;
        private System.Data.DataTable dtReport;
        /// <summary>
        /// Reassigned for each report in the loop, so after construction it holds only the last
        /// report's versions.
        /// </summary>
        private System.Data.DataTable dtVersion;
        private TreeView tvwReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OpenReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public OpenReport(ReportIdentifier ri):this()
		{
			_reportIdentifier=ri;
			//提取数据集
                dtReport = IBaseSerialize.Reports(ri.ConnectionString);
                for (int i = 0; i < dtReport.Rows.Count; i++)
                {
                    // Parent nodes get no Tag, which is what makes them unselectable in the
                    // double-click handler.
                    TreeNode tnParent = new TreeNode(dtReport.Rows[i]["CardID"].ToString()
                        + "  " + dtReport.Rows[i]["Name"].ToString());
                    tvwReport.Nodes.Add(tnParent);
                    dtVersion = IBaseSerialize.ReportViews((Guid)dtReport.Rows[i]["Guid"],ri.ConnectionString);
                    for (int j = 0; j < dtVersion.Rows.Count; j++)
                    {
                        TreeNode tn = new TreeNode(dtVersion.Rows[j]["VersionID"].ToString() + "  " + dtVersion.Rows[j]["Name"].ToString());
                        // The Guid is stored boxed in Tag and cast back to Guid when a node is
                        // chosen.
                        tn.Tag = dtVersion.Rows[j]["Guid"];
                        tnParent.Nodes.Add(tn);
                    }
                }
                tvwReport.ExpandAll();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvwReport = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvwReport);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 456);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // tvwReport
            // 
            this.tvwReport.Location = new System.Drawing.Point(7, 15);
            this.tvwReport.Name = "tvwReport";
            this.tvwReport.Size = new System.Drawing.Size(306, 401);
            this.tvwReport.TabIndex = 0;
            this.tvwReport.DoubleClick += new System.EventHandler(this.tvwReport_DoubleClick);
            // 
            // OpenReport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 456);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenReport";
            this.Text = "选择设计对象";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void tvwReport_DoubleClick(object sender, System.EventArgs e)
        {
            // Report nodes have a null Tag, so only version nodes can be chosen; double-clicking a
            // report node leaves the dialog open.
            if (tvwReport.SelectedNode != null && tvwReport.SelectedNode.Tag != null)
            {
                _reportIdentifier.Guid = (Guid)tvwReport.SelectedNode.Tag;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
	}
}
