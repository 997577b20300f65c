/*
 * A modal dialog that lists the report views for one category, read from VQD_V_Rpt_ChooseTemplate,
 * and returns the Guid of the view the user picks. The constructor builds the tree at once, so the
 * query runs when the form is created. Views are grouped under one node per report name. Rows are
 * kept or dropped by their hasSub flag and by whether their DataSource names a table in the
 * caller's DataSet. The chosen Guid is read through ID after the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Resources;

using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Report.Designer;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.QueryDefinition;

namespace SelsaRo.U8.Ex.ReportServer
{
	internal class FormChooseTemplate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvTemplate;
		/// <summary>
		/// Stays Guid.Empty until OK or a double-click on a view node sets it.
		/// </summary>
		private Guid choosedid;

		internal FormChooseTemplate(Guid _id,string _connstring, DataSet ds, bool bList)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			InitTree(_id,_connstring, ds, bList);				
		}

		internal Guid ID
		{
			get{return choosedid;}			
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormChooseTemplate));
			this.tvTemplate = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tvTemplate
			// 
			this.tvTemplate.AccessibleDescription = resources.GetString("tvTemplate.AccessibleDescription");
			this.tvTemplate.AccessibleName = resources.GetString("tvTemplate.AccessibleName");
			this.tvTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvTemplate.Anchor")));
			this.tvTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvTemplate.BackgroundImage")));
			this.tvTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvTemplate.Dock")));
			this.tvTemplate.Enabled = ((bool)(resources.GetObject("tvTemplate.Enabled")));
			this.tvTemplate.Font = ((System.Drawing.Font)(resources.GetObject("tvTemplate.Font")));
			this.tvTemplate.HideSelection = false;
			this.tvTemplate.ImageIndex = ((int)(resources.GetObject("tvTemplate.ImageIndex")));
			this.tvTemplate.ImageList = this.imageList1;
			this.tvTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvTemplate.ImeMode")));
			this.tvTemplate.Indent = ((int)(resources.GetObject("tvTemplate.Indent")));
			this.tvTemplate.ItemHeight = ((int)(resources.GetObject("tvTemplate.ItemHeight")));
			this.tvTemplate.Location = ((System.Drawing.Point)(resources.GetObject("tvTemplate.Location")));
			this.tvTemplate.Name = "tvTemplate";
			this.tvTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvTemplate.RightToLeft")));
			this.tvTemplate.SelectedImageIndex = ((int)(resources.GetObject("tvTemplate.SelectedImageIndex")));
			this.tvTemplate.Size = ((System.Drawing.Size)(resources.GetObject("tvTemplate.Size")));
			this.tvTemplate.TabIndex = ((int)(resources.GetObject("tvTemplate.TabIndex")));
			this.tvTemplate.Text = resources.GetString("tvTemplate.Text");
			this.tvTemplate.Visible = ((bool)(resources.GetObject("tvTemplate.Visible")));
			this.tvTemplate.DoubleClick += new System.EventHandler(this.tvTemplate_DoubleClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// FormChooseTemplate
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tvTemplate);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormChooseTemplate";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		private void InitTree(Guid id, string connstring, DataSet dsData, bool bList)
		{
			SqlConnection conn = new SqlConnection(connstring);

			bool bOpenFrmBeg = (conn.State == ConnectionState.Open);
			if(!bOpenFrmBeg)
				conn.Open();

			DataSet dsTemplate =null;
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;                                
				// The ordering by ReportName matters because the loop below starts a new report
				// node only when the name differs from the previous kept row, so rows of one
				// report must be adjacent.
				cmd.CommandText = "select * from VQD_V_Rpt_ChooseTemplate where CategoryID=@CategoryID order by ReportName";
				SqlParameter p = new SqlParameter("@CategoryID",id);
				cmd.Parameters.Add(p);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				dsTemplate = new DataSet();
				da.Fill(dsTemplate);

			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				conn.Close();
			}
			
			if(dsTemplate == null)
				return;
																														

			DataView dv = dsTemplate.Tables[0].DefaultView;			
			string oldRptName = null;
			TreeNode tnRpt = null;
			TreeNode tnTpl = null;
			TreeNode selnode = null;

			for(int i=0; i<dv.Count; i++)			
			{
				// In list mode only rows with hasSub false whose DataSource is a table in dsData
				// survive. For example, a hasSub row is always skipped here.
				if(bList && !(!Convert.ToBoolean(dv[i]["hasSub"]) && dsData.Tables.Contains(dv[i]["DataSource"].ToString())))
					continue;
				
				// In both modes a row without hasSub needs its DataSource table in dsData. Outside
				// list mode, hasSub rows are kept whatever tables exist.
				if(!Convert.ToBoolean(dv[i]["hasSub"]) && !dsData.Tables.Contains(dv[i]["DataSource"].ToString()))
					continue;

				string rptName = dv[i]["ReportName"].ToString();
				// oldRptName starts null, so the first kept row opens a group even when earlier
				// rows were skipped.
				if(i == 0 || oldRptName!=rptName)
				{
					oldRptName = rptName;
					tnRpt = new TreeNode(rptName,0,0);
					// A null Tag marks a report header, which both OK and double-click refuse as a
					// choice.
					tnRpt.Tag = null;

					tvTemplate.Nodes.Add(tnRpt);

					tnTpl = new TreeNode(dv[i]["ViewName"].ToString(),1,1);
					tnTpl.Tag = dv[i]["ViewID"];
					tnRpt.Nodes.Add(tnTpl);

					// The first kept row with bDefault becomes the preselection. A later hasSub
					// row replaces it, so the last hasSub row wins over any default.
					if(selnode == null && Convert.ToBoolean(dv[i]["bDefault"]))
						selnode = tnTpl;


					if(Convert.ToBoolean(dv[i]["hasSub"]))
						selnode = tnTpl;
				}
				else
				{
					tnTpl = new TreeNode(dv[i]["ViewName"].ToString(),1,1);
					tnTpl.Tag = dv[i]["ViewID"];
					tnRpt.Nodes.Add(tnTpl);

					if(selnode == null && Convert.ToBoolean(dv[i]["bDefault"]))
						selnode = tnTpl;
					
					if(Convert.ToBoolean(dv[i]["hasSub"]))
						selnode = tnTpl;					
				}								
			}
			tvTemplate.ExpandAll();		

			if(selnode != null)
				tvTemplate.SelectedNode = selnode;
		}

		/// <summary>
		/// Only nodes whose Tag holds a ViewID can be chosen, and that Tag is unboxed as a Guid.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(tvTemplate.SelectedNode == null || tvTemplate.SelectedNode.Tag == null)
			{
				UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.PleaseSelectTemplate",MessageBoxButtons.OK,  MessageBoxIcon.Information);
				return;
			}
			choosedid = (Guid)tvTemplate.SelectedNode.Tag;			
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Same choice as OK, but a header or an empty selection is ignored without a message.
		/// </summary>
		private void tvTemplate_DoubleClick(object sender, System.EventArgs e)
		{
			if(tvTemplate.SelectedNode == null || tvTemplate.SelectedNode.Tag == null)
				return;
			
			choosedid = (Guid)tvTemplate.SelectedNode.Tag;
			DialogResult = DialogResult.OK;
			Close();
		}


	}
}
