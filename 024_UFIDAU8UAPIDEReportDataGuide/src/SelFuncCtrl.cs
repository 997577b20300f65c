/*
 * Lets the user pick one function of the business object held in the shared RDGContext, on a page
 * hosted by RDGWizardControl. The control reaches the wizard by walking three Parent levels and,
 * once loaded, hooks the wizard's SelectionChanged, NextClick and BackClick events. Each handler
 * acts only when the wizard's current page is this control's parent. Entering the page fills the
 * list from context.UpdateBO, and leaving it by Next or Back stores the chosen name and sets
 * QueryType, adding or removing the entity page to match.
 */
using System;
using Crownwood.DotNetMagic.Controls;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    public class SelFuncCtrl : UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbFunctions;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbFunctions = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "功能列表";
            // 
            // lbFunctions
            // 
            this.lbFunctions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbFunctions.ItemHeight = 12;
            this.lbFunctions.Location = new System.Drawing.Point(6, 30);
            this.lbFunctions.Name = "lbFunctions";
            this.lbFunctions.Size = new System.Drawing.Size(530, 220);
            this.lbFunctions.TabIndex = 2;
            // 
            // SelFuncCtrl
            // 
            this.Controls.Add(this.lbFunctions);
            this.Controls.Add(this.label1);
            this.Name = "SelFuncCtrl";
            this.Size = new System.Drawing.Size(544, 264);
            this.ResumeLayout(false);
        }

        public SelFuncCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hooks are attached here rather than in the constructor, because the parent chain up to
        /// the wizard exists only once the control sits on its page; if any level is missing,
        /// nothing is hooked.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if(this.Parent ==null || this.Parent.Parent == null  || this.Parent.Parent.Parent ==null )
            {
                return ;
            }
            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            rdgw.SelectionChanged += new System.EventHandler(rdgw_SelectionChanged);
            rdgw.NextClick +=new System.ComponentModel.CancelEventHandler(rdgw_NextClick);
            rdgw.BackClick += new System.ComponentModel.CancelEventHandler(rdgw_BackClick);
        }

        /// <summary>
        /// Returns null while the control is not yet three levels deep.
        /// </summary>
        private RDGContext GetRDGContext()
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
            {
                return null;
            }
            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            return rdgw.Context;
        }

        /// <summary>
        /// Runs on each entry to the page, so the list is cleared and rebuilt from the context
        /// every time.
        /// </summary>
        private void ShowData()
        {
            this.lbFunctions.Items.Clear();

            RDGContext context = this.GetRDGContext();
            // Without a business object the list stays empty and the Next button is left as it
            // was.
            if (context.UpdateBO == null)
            {
                return;
            }

            // When updating, the stored update function name replaces the new one as the item to
            // preselect.
            string func = context.NewFuncName;
            if (context.BeUpdate)
            {
                func = context.UpdateFuncName;
            }

            foreach (UFIDA.U8.UAP.Services.BizDAE.Elements.Function fun in context.UpdateBO.Functions)
            {
                this.lbFunctions.Items.Add(fun.Name);

                if (fun.Name == func)
                {
                    this.lbFunctions.SelectedItem = fun.Name;
                }
            }

            // No functions to choose, so Next is disabled and the page cannot be left forward.
            if (this.lbFunctions.Items.Count == 0)
            {
                if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
                {
                    return;
                }
                RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
                rdgw.NextButton.Enabled = false;
                return;
            }

            // Example: with functions A and B and no stored name, or a stored name C that matches
            // neither, A at index 0 is selected.
            if (func == null || func.Trim() == "" || this.lbFunctions.SelectedIndex == -1)
            {
                this.lbFunctions.SelectedIndex = 0;
            }
            // With _forbidNewBO set, the list is disabled and the preselected function cannot be
            // changed.
            this.lbFunctions.Enabled = (context._forbidNewBO == false);
            this.lbFunctions.Select();
        }

        /// <summary>
        /// Does nothing when no item is selected. An ER setting inserts the entity page right after
        /// the current page if it is missing; SQL and every other setting remove it.
        /// </summary>
        private void SetUpdateBO()
        {
            if (this.lbFunctions.SelectedIndex < 0)
            {
                return;
            }
            RDGContext context = this.GetRDGContext();
            // The name is stored before GetQuerySetting is called below.
            context.UpdateFuncName = this.lbFunctions.Items[this.lbFunctions.SelectedIndex].ToString();

            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            UFIDA.U8.UAP.Services.BizDAE.Elements.QuerySetting setting = context.GetQuerySetting();
            if (setting is UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting)
            {
                context.QueryType = QueryTypeEnum.ERQuery;
                if (!rdgw.WizardPages.Contains(rdgw.wpSelEntity))
                {
                    rdgw.WizardPages.Insert(rdgw.SelectedIndex + 1, rdgw.wpSelEntity);
                }
            }
            else if (setting is UFIDA.U8.UAP.Services.BizDAE.Elements.SQLQuerySetting)
            {
                context.QueryType = QueryTypeEnum.SQLQuery;
                if (rdgw.WizardPages.Contains(rdgw.wpSelEntity))
                {
                    rdgw.WizardPages.Remove(rdgw.wpSelEntity);
                }
            }
            else
            {
                context.QueryType = QueryTypeEnum.CustomQuery;
                if (rdgw.WizardPages.Contains(rdgw.wpSelEntity))
                {
                    rdgw.WizardPages.Remove(rdgw.wpSelEntity);
                }
            }
        }

        /// <summary>
        /// The wizard raises this on every page change; the list is refreshed only when the new
        /// current page is the one hosting this control.
        /// </summary>
        private void rdgw_SelectionChanged(object sender, System.EventArgs e)
        {
            if(this.Parent ==null || this.Parent.Parent == null  || this.Parent.Parent.Parent ==null )
            {
                return ;
            }
            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
            {
                return;
            }
            this.ShowData();
        }

        private void rdgw_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
            {
                return;
            }
            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
            {
                return;
            }
            // With no selection the move is cancelled; SetUpdateBO below then returns at once
            // because the index is still negative.
            if (lbFunctions.SelectedIndex < 0 )
            {
                MessageBox.Show("请选择报表使用的业务对象功能!");
                e.Cancel = true;
            }
            this.SetUpdateBO();
        }

        /// <summary>
        /// Going back also saves the selection and query type, so the context and the entity page
        /// reflect the choice even when the user returns instead of advancing.
        /// </summary>
        private void rdgw_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(this.Parent ==null || this.Parent.Parent == null  || this.Parent.Parent.Parent ==null )
            {
                return ;
            }
            RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
            {
                return;
            }
            this.SetUpdateBO();
        }
    }
}
