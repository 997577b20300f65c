/*
 * ER query page of the wizard. It starts with most detail tabs removed and adds a top strip
 * holding Normal and Advanced buttons and a "no duplicate rows" checkbox. Advanced brings back
 * five tabs, and Normal takes them away again. Wizard events are handled in the same pattern as
 * the custom query page, but for ERQuerySetting; the checkbox is kept in step with the setting's
 * Distinct flag both ways. A Resize handler keeps the strip's controls lined up from the right
 * edge.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.IDE.BizDAE;
using System.Windows.Forms;


namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    /// <summary>
    /// RDG的ERQuery
    /// </summary>
    public class RDGERQueryCtrl : ERQueryCtrl
    {
        /// <summary>
        /// The last four fields are created in the constructor, not in InitializeComponent, and
        /// Dispose does not reach them through components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pane2;
        private Button btNormal;
        private Button btAdvance;
        private CheckBox ckDistinct;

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
        /// Only resizes controls inherited from the base class and hooks the Resize handler; no new
        /// controls are created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcDetailInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDetailInfo
            // 
            this.tcDetailInfo.Size = new System.Drawing.Size(664, 327);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(670, 101);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 101);
            this.groupBox1.Size = new System.Drawing.Size(670, 347);
            // 
            // tpRelation
            // 
            this.tpRelation.Size = new System.Drawing.Size(656, 269);
            // 
            // tpSort
            // 
            this.tpSort.Size = new System.Drawing.Size(656, 269);
            // 
            // tpCondition
            // 
            this.tpCondition.Size = new System.Drawing.Size(656, 269);
            // 
            // tpGroup
            // 
            this.tpGroup.Size = new System.Drawing.Size(656, 269);
            // 
            // tpGroupCondition
            // 
            this.tpGroupCondition.Size = new System.Drawing.Size(656, 269);
            // 
            // tpEntities
            // 
            this.tpEntities.Size = new System.Drawing.Size(656, 269);
            // 
            // tpCol
            // 
            this.tpCol.Size = new System.Drawing.Size(656, 299);
            // 
            // tpCalcCol
            // 
            this.tpCalcCol.Size = new System.Drawing.Size(656, 269);
            // 
            // tpRowAuthInfos
            // 
            this.tpRowAuthInfos.Size = new System.Drawing.Size(656, 269);
            // 
            // RDGERQueryCtrl
            // 
            this.Name = "RDGERQueryCtrl";
            this.Resize += new System.EventHandler(this.RDGERQueryCtrl_Resize);
            this.tcDetailInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// constructor function
        /// 构造函数
        /// </summary>
        public RDGERQueryCtrl()
        {
            InitializeComponent();
            // Seven tabs are removed; tpCol and tpRowAuthInfos are not touched here.
            tcDetailInfo.TabPages.Remove(tpEntities);
            tcDetailInfo.TabPages.Remove(tpRelation);
            tcDetailInfo.TabPages.Remove(tpCalcCol);
            tcDetailInfo.TabPages.Remove(tpCondition);
            tcDetailInfo.TabPages.Remove(tpGroup);
            tcDetailInfo.TabPages.Remove(tpGroupCondition);
            // tpEntities and tpRelation are never added back by btAdvance_Click, so they stay
            // hidden on this page.
            tcDetailInfo.TabPages.Remove(tpSort);

            //常用-高级-禁止行重复记录
            this.btNormal = new Button();
            this.btNormal.Size = new System.Drawing.Size(75, 23);
            this.btNormal.Text = "常用";
            this.btNormal.UseVisualStyleBackColor = true;
            this.btNormal.Click += new EventHandler(this.btNormal_Click);
            this.btAdvance = new Button();
            this.btAdvance.Size = new System.Drawing.Size(75, 23);
            this.btAdvance.Text = "高级";
            this.btAdvance.UseVisualStyleBackColor = true;
            this.btAdvance.Click += new EventHandler(this.btAdvance_Click);
            this.ckDistinct = new CheckBox();
            this.ckDistinct.AutoSize = true;
            this.ckDistinct.Size = new System.Drawing.Size(158, 17);
            this.ckDistinct.Text = "禁止行数据重复";
            this.ckDistinct.UseVisualStyleBackColor = true;
            //加载pane2
            this.pane2 = new Panel();
            // Docked to the top of groupBox1 and made 23 pixels high, the same height as the
            // buttons.
            this.pane2.Dock = DockStyle.Top;
            this.pane2.Controls.Add(this.btNormal);
            this.pane2.Controls.Add(this.btAdvance);
            this.pane2.Controls.Add(this.ckDistinct);
            this.pane2.Height = 23;
            this.groupBox1.Controls.Add(this.pane2);

            // panel1 is hidden; the new strip inside groupBox1 holds this page's own controls.
            panel1.Visible = false;
        }

        /// <summary>
        /// Each Contains check makes repeated clicks harmless. Missing tabs are added at the end in
        /// this order: CalcCol, Condition, Group, GroupCondition, Sort.
        /// </summary>
        private void btAdvance_Click(object sender, EventArgs e)
        {
            if (!tcDetailInfo.TabPages.Contains(tpCalcCol))
                tcDetailInfo.TabPages.Add(tpCalcCol);
            if (!tcDetailInfo.TabPages.Contains(tpCondition))
                tcDetailInfo.TabPages.Add(tpCondition);
            if (!tcDetailInfo.TabPages.Contains(tpGroup))
                tcDetailInfo.TabPages.Add(tpGroup);
            if (!tcDetailInfo.TabPages.Contains(tpGroupCondition))
                tcDetailInfo.TabPages.Add(tpGroupCondition);
            if (!tcDetailInfo.TabPages.Contains(tpSort))
                tcDetailInfo.TabPages.Add(tpSort);
        }

        /// <summary>
        /// The removal is guarded the same way, so Normal can be clicked any number of times.
        /// </summary>
        private void btNormal_Click(object sender, EventArgs e)
        {
            if (tcDetailInfo.TabPages.Contains(tpCalcCol))
                tcDetailInfo.TabPages.Remove(tpCalcCol);
            if (tcDetailInfo.TabPages.Contains(tpCondition))
                tcDetailInfo.TabPages.Remove(tpCondition);
            if (tcDetailInfo.TabPages.Contains(tpGroup))
                tcDetailInfo.TabPages.Remove(tpGroup);
            if (tcDetailInfo.TabPages.Contains(tpGroupCondition))
                tcDetailInfo.TabPages.Remove(tpGroupCondition);
            if (tcDetailInfo.TabPages.Contains(tpSort))
                tcDetailInfo.TabPages.Remove(tpSort);
        }

        /// <summary>
        /// Same attachment rule as the custom query page: the wizard must sit three parent levels
        /// up at load time.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            rdgw.SelectionChanged += new EventHandler(rdgw_SelectionChanged);
            rdgw.BackClick += new CancelEventHandler(rdgw_BackClick);
            rdgw.FinishClick += new EventHandler(rdgw_FinishClick);
        }

        private RDGContext GetRDGContext()
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return null;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            return rdgw.Context;
        }

        private void ShowData()
        {
            RDGContext ctx = GetRDGContext();

            base.Query = (ERQuerySetting)ctx.GetQuerySetting();

            this.ShowQuerySetting();

            // Copied after ShowQuerySetting, so the checkbox reflects the setting just loaded.
            this.ckDistinct.Checked = this.Query.Distinct;

            if (!ctx.AllowEdit)
                base.SetAllControlValid(false);
        }

        void rdgw_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                return;

            if (!(rdgw.Context.GetQuerySetting() is ERQuerySetting))
                return;

            ShowData();

            rdgw.FinishButton.Enabled = rdgw.Context.AllowEdit;
        }

        /// <summary>
        /// Same page and setting-type filter as the other handlers. Edits and the Distinct flag are
        /// written back before leaving the page.
        /// </summary>
        void rdgw_BackClick(object sender, CancelEventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                return;

            if (!(rdgw.Context.GetQuerySetting() is ERQuerySetting))
                return;

            try
            {
                UpdateQueryInfo();
                this.Query.Distinct = ckDistinct.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // On a failed write-back, Back is cancelled and the user stays on this page.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unlike Back, a failure here only shows the message; the form stays open.
        /// </summary>
        void rdgw_FinishClick(object sender, EventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                return;

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
                return;

            if (!(rdgw.Context.GetQuerySetting() is ERQuerySetting))
                return;

            try
            {
                // UpdateQueryInfo and Distinct go into the setting before UpdateNewBO prunes the
                // other query types and the object is saved.
                UpdateQueryInfo();
                this.Query.Distinct = ckDistinct.Checked;
                RDGContext ctx = GetRDGContext();

                ctx.UpdateNewBO();

                BizDAEContext.Current.ConfigProxy.UpdateBusinessObject(this.Query.Function.BusinessObject);

                base.ParentForm.DialogResult = DialogResult.OK;
                base.ParentForm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Controls are placed from the right: btAdvance 10 pixels from the edge, btNormal 10
        /// pixels left of it, and ckDistinct 15 pixels left of btNormal. Example: for a
        /// 670-pixel-wide pane2 with the set sizes, btAdvance.Left is 585, btNormal.Left is 500 and
        /// ckDistinct.Left is 327. A position is only changed when the computed value is positive;
        /// otherwise the control keeps its previous Left.
        /// </summary>
        private void RDGERQueryCtrl_Resize(object sender, EventArgs e)
        {
            //按钮靠边，
            if (this.pane2.Width - this.btAdvance.Width - 10 > 0)
                this.btAdvance.Left = this.pane2.Width - this.btAdvance.Width - 10;
            // The vertical positions are reset on every resize; ckDistinct sits 4 pixels lower
            // than the buttons.
            this.btAdvance.Top = 0;
            if (this.btAdvance.Left - this.btAdvance.Width - 10 > 0)
                this.btNormal.Left = this.btAdvance.Left - this.btAdvance.Width - 10;
            this.btNormal.Top = this.btAdvance.Top;

            if (this.btNormal.Left - this.ckDistinct.Width - 15 > 0)
                this.ckDistinct.Left = this.btNormal.Left - this.ckDistinct.Width - 15;
            this.ckDistinct.Top = this.btAdvance.Top + 4;
        }
    }
}
