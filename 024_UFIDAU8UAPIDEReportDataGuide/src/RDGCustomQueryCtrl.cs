/*
 * Custom query page of the wizard. It hides panel1 and makes sure the filter tab is shown. Once
 * loaded, it attaches to the wizard three parent levels up. Each wizard event handler acts only
 * when the selected page is this control's parent and the current setting is a CustomQuerySetting.
 * Selecting the page loads the setting and locks the controls when editing is not allowed. Back
 * writes the edits back with false, and Finish writes them with true. Finish then prunes the new
 * object's other query settings, saves the object and closes the form with OK.
 */
using System;
using System.ComponentModel;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.IDE.BizDAE;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    /// <summary>
    /// 自定义实现类型控件的实现类
    /// RDG的CustomQuery
    /// </summary>
    public class RDGCustomQueryCtrl : CustomQueryCtrl
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// panel1 is hidden and collapsed to zero height, so it takes no room in the layout.
        /// </summary>
        public RDGCustomQueryCtrl()
        {
            InitializeComponent();
            panel1.Visible = false;
            panel1.Height = 0;

            // The Contains check keeps the filter tab from being added twice.
            if (!this.tabControl1.TabPages.Contains(this.tpFilters))
                this.tabControl1.TabPages.Add(this.tpFilters);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The wizard is expected three parent levels up; if the control is not parented that
            // deep yet, no handlers are attached.
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            rdgw.SelectionChanged += new EventHandler(rdgw_SelectionChanged);
            rdgw.BackClick += new CancelEventHandler(rdgw_BackClick);
            rdgw.FinishClick += new EventHandler(rdgw_FinishClick);
        }

        /// <summary>
        /// Returns null when the parent chain is too short; ShowData uses the result without
        /// checking.
        /// </summary>
        private RDGContext GetRDGContext()
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return null;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            return rdgw.Context;
        }

        /// <summary>
        /// The cast assumes a CustomQuerySetting; every handler that calls this checks that type
        /// first.
        /// </summary>
        private void ShowData()
        {
            RDGContext ctx = GetRDGContext();

            CustomQuerySetting querySetting = (CustomQuerySetting)ctx.GetQuerySetting();
            this.Query = querySetting;

            this.ShowQueryInfo();

            if (!ctx.AllowEdit)
                base.SetAllControlValid(false);
        }

        /// <summary>
        /// Back passes false and Finish passes true to the base UpdateQueryInfo.
        /// </summary>
        private void SetUpdateBO(bool beChecked)
        {
            base.UpdateQueryInfo(beChecked);
        }

        void rdgw_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            // RDGERQueryCtrl subscribes to the same wizard events, so this check and the type
            // check below make only the visible page with a matching setting respond.
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                return;

            if (!(rdgw.Context.GetQuerySetting() is CustomQuerySetting))
                return;

            ShowData();

            // Finish is enabled only when the context allows editing, matching the controls locked
            // in ShowData.
            rdgw.FinishButton.Enabled = rdgw.Context.AllowEdit;
        }

        void rdgw_BackClick(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                    return;

                RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
                if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                    return;

                if (!(rdgw.Context.GetQuerySetting() is CustomQuerySetting))
                    return;

                // Errors are shown, but e.Cancel is never set, so the wizard still moves back; the
                // ER page cancels instead.
                SetUpdateBO(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void rdgw_FinishClick(object sender, EventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                return;

            if (!(rdgw.Context.GetQuerySetting() is CustomQuerySetting))
                return;

            try
            {
                // Order matters: the control's edits are written into the setting first, then
                // UpdateNewBO drops the other query types. Only then is the object that owns the
                // query's function saved. On an exception, the message is shown and the form stays
                // open.
                SetUpdateBO(true);
                RDGContext ctx = GetRDGContext();

                ctx.UpdateNewBO();

                BizDAEContext.Current.ConfigProxy.UpdateBusinessObject(this.Query.Function.BusinessObject);

                // DialogResult is set before Close, so the caller sees OK.
                base.ParentForm.DialogResult = DialogResult.OK;
                base.ParentForm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
