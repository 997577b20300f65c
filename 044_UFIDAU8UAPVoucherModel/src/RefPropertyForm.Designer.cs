using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 描述：选择参照属性对话框。
    /// </summary>
    public partial class RefPropertyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Feature generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ListField = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ListRef = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(365, 273);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(64, 22);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(293, 273);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(64, 22);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ListField);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.ListRef);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(419, 256);
            this.panel1.TabIndex = 6;
            // 
            // ListField
            // 
            this.ListField.Dock = System.Windows.Forms.DockStyle.Left;
            this.ListField.FormattingEnabled = true;
            this.ListField.ItemHeight = 12;
            this.ListField.Location = new System.Drawing.Point(210, 0);
            this.ListField.Name = "ListField";
            this.ListField.Size = new System.Drawing.Size(204, 256);
            this.ListField.TabIndex = 2;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(204, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 256);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ListRef
            // 
            this.ListRef.Dock = System.Windows.Forms.DockStyle.Left;
            this.ListRef.FormattingEnabled = true;
            this.ListRef.ItemHeight = 12;
            this.ListRef.Location = new System.Drawing.Point(0, 0);
            this.ListRef.Name = "ListRef";
            this.ListRef.Size = new System.Drawing.Size(204, 256);
            this.ListRef.TabIndex = 0;
            // 
            // RefPropertyForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(439, 306);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefPropertyForm";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 40);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择参照属性";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox ListField;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListBox ListRef;

    }
}
