/*
 * Dialog that asks for a name and writes it to a ReportViewModel's Caption. In SaveAs mode, the
 * default, OK also opens a SQL connection and calls reportI.SaveAs inside a serializable
 * transaction. That transaction is committed on success and rolled back on error. In New and
 * Modify modes OK only sets the caption and closes with DialogResult.OK. Any exception is shown in
 * a warning box and the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for SaveAsForm.
	/// </summary>
	public class SaveAsForm : System.Windows.Forms.Form
	{
		ReportViewModel reportI;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays SaveAs unless the two-argument constructor or the EditType property changes it.
		/// </summary>
		private TemplateEditType m_editType = TemplateEditType.SaveAs;

		public SaveAsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public SaveAsForm(ReportViewModel ri):this()
		{
			reportI=ri;
		}
		
		/// <summary>
		/// Does not chain to this(), so it calls InitializeComponent itself. It must do so before
		/// wiring the buttons, which would still be null otherwise. Only this constructor sets
		/// Enter/Escape handling and a mode-specific title; in SaveAs mode the title stays as
		/// loaded from resources.
		/// </summary>
		public SaveAsForm(ReportViewModel ri, TemplateEditType edittype)
		{
			reportI = ri;
			m_editType = edittype;
			InitializeComponent();
            CancelButton = btnCancel;
            AcceptButton = btnOK;
			if(m_editType == TemplateEditType.Modify)
			{
				this.Text = ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Template.Modify");
			}
			else if(TemplateEditType.New == m_editType)
			{
				this.Text = ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Template.New");
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.Name = "txtName";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // SaveAsForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Set before any saving in every mode, so the caption stays changed even when the
                // save below fails.
                reportI.Caption = txtName.Text;
                if (m_editType == TemplateEditType.SaveAs)
                {
                    System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(reportI.ConnectionString);
                    if (cn.State != System.Data.ConnectionState.Open)
                    {
                        cn.Open();
                    }
                    // SaveAs and the commit run under the strictest isolation level on a
                    // connection opened just for this click.
                    System.Data.SqlClient.SqlTransaction tran = cn.BeginTransaction(System.Data.IsolationLevel.Serializable);
                    try
                    {
                        reportI.SaveAs(cn, tran);
                        tran.Commit();
                    }
                    catch (Exception exp)
                    {
                        // After rollback the exception reaches the outer catch, which shows it;
                        // the finally block closes the connection whether commit or rollback ran.
                        tran.Rollback();
                        throw exp;
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exp)
            {
                UFMessageBox.ShowMessage(exp.Message,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                // Leaves DialogResult unset, so the user can edit the name and press OK again.
                return;
            }
        }

		/// <summary>
		/// Changing the mode after construction affects only what OK does, not the title or button
		/// wiring.
		/// </summary>
		public TemplateEditType EditType
		{
			set
			{
				m_editType = value;
			}
			get
			{
				return m_editType;
			}
		}
	}
}
