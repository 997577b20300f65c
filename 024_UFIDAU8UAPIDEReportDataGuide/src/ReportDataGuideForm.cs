/*
 * The form that hosts the wizard control and exposes the wizard's context. When the form loads, it
 * copies the context's settings into BizDAEContext.Current. The Escape key is mapped to the
 * wizard's cancel button. The help button opens a local help file at a fixed topic.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.IDE.BizDAE;
using System.IO;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    /// <summary>
    /// 报表数据向导窗体
    /// </summary>
    public class ReportDataGuideForm : System.Windows.Forms.Form
    {
        private RDGWizardControl rdgWizardControl1;
        private HelpProvider helpProvider1;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 向导窗体的上下文
        /// </summary>
        public RDGContext Context
        {
            get { return rdgWizardControl1.Context; }
        }

        /// <summary>
        /// Settings assigned to Context before the form is shown reach BizDAEContext.Current here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.Context.InitBizDAEContext();
        }

        /// <summary>
        /// constructor function
        /// 构造函数
        /// </summary>
        public ReportDataGuideForm()
        {
            InitializeComponent();
            this.rdgWizardControl1.HelpClick += new EventHandler(rdgWizardControl1_HelpClick);
            // Maps the Escape key to the wizard's cancel button.
            this.CancelButton = this.rdgWizardControl1.CancelButton;
        }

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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDataGuideForm));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.rdgWizardControl1 = new RDGWizardControl();
            this.SuspendLayout();
            // 
            // rdgWizardControl1
            // 
            this.rdgWizardControl1.ButtonBackText = "< 上一步";
            this.rdgWizardControl1.ButtonCancelText = "取消";
            this.rdgWizardControl1.ButtonCloseText = "";
            this.rdgWizardControl1.ButtonFinishText = "完成";
            this.rdgWizardControl1.ButtonHelpText = "帮助";
            this.rdgWizardControl1.ButtonNextText = "下一步 >";
            this.rdgWizardControl1.ButtonUpdateText = "";
            this.rdgWizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdgWizardControl1.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;
            this.rdgWizardControl1.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.rdgWizardControl1.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdgWizardControl1.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.rdgWizardControl1.HeaderPanel.Name = "_panelTop";
            this.rdgWizardControl1.HeaderPanel.Size = new System.Drawing.Size(714, 73);
            this.rdgWizardControl1.HeaderPanel.TabIndex = 1;
            this.rdgWizardControl1.Location = new System.Drawing.Point(0, 0);
            this.rdgWizardControl1.Name = "rdgWizardControl1";
            this.rdgWizardControl1.Picture = null;
            this.rdgWizardControl1.SelectedIndex = 0;
            this.rdgWizardControl1.ShowHelpButton = Crownwood.DotNetMagic.Controls.Status.Yes;
            this.rdgWizardControl1.Size = new System.Drawing.Size(714, 448);
            this.rdgWizardControl1.TabIndex = 0;
            this.rdgWizardControl1.Title = "U8报表数据向导";
            this.rdgWizardControl1.TrailerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rdgWizardControl1.TrailerPanel.Location = new System.Drawing.Point(0, 400);
            this.rdgWizardControl1.TrailerPanel.Name = "_panelBottom";
            this.rdgWizardControl1.TrailerPanel.Size = new System.Drawing.Size(714, 48);
            this.rdgWizardControl1.TrailerPanel.TabIndex = 2;
            // 
            // ReportDataGuideForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(714, 448);
            this.Controls.Add(this.rdgWizardControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportDataGuideForm";
            this.Text = "报表数据向导";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Looks for Help\U8-UAP.chm under the current directory and does nothing if the file is
        /// missing. Otherwise it points the HelpProvider at that file and topic for this form, then
        /// sends F1 so the provider opens it.
        /// </summary>
        private void rdgWizardControl1_HelpClick(object sender, EventArgs e)
        {
            string filename = System.Environment.CurrentDirectory + @"\Help\U8-UAP.chm";

            if (!File.Exists(filename))
                return;

            this.helpProvider1.HelpNamespace = filename;
            this.helpProvider1.SetHelpKeyword(this, "1033.htm");

            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            SendKeys.Send("{F1}");
        }
        #endregion

    }
}
