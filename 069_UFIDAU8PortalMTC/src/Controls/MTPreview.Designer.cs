namespace UFIDA.U8.Portal.MTC.Controls
{
    partial class MTPreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTPreview));
            this.btnProcess = new System.Windows.Forms.Button();
            this.plTitle = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.contentContainer = new System.Windows.Forms.Panel();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.plTitle.SuspendLayout();
            this.contentContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnProcess
            // 
            resources.ApplyResources(this.btnProcess, "btnProcess");
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.lbTitle);
            this.plTitle.Controls.Add(this.btnProcess);
            resources.ApplyResources(this.plTitle, "plTitle");
            this.plTitle.Name = "plTitle";
            this.plTitle.SizeChanged += new System.EventHandler(this.labelContainer_SizeChanged);
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.Name = "lbTitle";
            // 
            // contentContainer
            // 
            this.contentContainer.Controls.Add(this.txtContent);
            resources.ApplyResources(this.contentContainer, "contentContainer");
            this.contentContainer.Name = "contentContainer";
            // 
            // txtContent
            // 
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.Name = "txtContent";
            // 
            // MTPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentContainer);
            this.Controls.Add(this.plTitle);
            this.Name = "MTPreview";
            this.plTitle.ResumeLayout(false);
            this.contentContainer.ResumeLayout(false);
            this.contentContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plTitle;
        private System.Windows.Forms.Panel contentContainer;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnProcess;
    }
}
