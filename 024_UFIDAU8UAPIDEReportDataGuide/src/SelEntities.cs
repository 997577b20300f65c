/*
 * Turns the shared entity-relation query control into a wizard step for choosing entities and
 * their relations and marking one core entity. The constructor hides panel1 and removes seven of
 * tcDetailInfo's tab pages. OnLoad hooks the wizard three parents up, and each handler acts only
 * while this control's parent is the selected wizard page and the context holds an ERQuerySetting.
 * Selecting the page loads the setting and adds a bMainEntity checkbox. Back saves the query,
 * while Next first checks the core-entity choice and writes its EntityID to the business object;
 * any exception cancels the move.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    public class SelEntities : ERQueryCtrl
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Release all the resource used by the control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public SelEntities()
        {
            InitializeComponent();
            this.panel1.Visible = false;
            this.panel1.Height = 0;
            this.tcDetailInfo.TabPages.Remove(this.tpCol);
            this.tcDetailInfo.TabPages.Remove(this.tpCalcCol);
            this.tcDetailInfo.TabPages.Remove(this.tpCondition);
            this.tcDetailInfo.TabPages.Remove(this.tpGroup);
            this.tcDetailInfo.TabPages.Remove(this.tpGroupCondition);
            this.tcDetailInfo.TabPages.Remove(this.tpRowAuthInfos);
            this.tcDetailInfo.TabPages.Remove(this.tpSort);
        }

        /// <summary>
        /// Handlers are attached only when the control is already nested three levels under the
        /// wizard; otherwise this page never reacts to wizard navigation.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
            rdg.SelectionChanged += new EventHandler(rdg_SelectionChanged);
            rdg.BackClick += new CancelEventHandler(rdg_BackClick);
            rdg.NextClick += new CancelEventHandler(rdg_NextClick); 
        }

        /// <summary>
        /// Walks up three parents to the wizard and returns its shared context, or null when the
        /// control is not yet parented that deep.
        /// </summary>
        private RDGContext GetRDGContext()
        {
            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return null;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;

            return rdg.Context;
        }

        private void ShowData()
        {
            RDGContext context = this.GetRDGContext();
            // Loads the context's query into the base control, then locks every control if the
            // context does not allow editing.
            this.Query = context.GetQuerySetting() as ERQuerySetting;
            this.ShowQuerySetting();
            if (!context.AllowEdit)
            {
                this.SetAllControlValid(false);
            }

            // ShowData runs each time the page is selected, so the bMainEntity column is added to
            // the table behind dgEntity's DataView only once; its default of false leaves new rows
            // unticked.
            DataTable dgErEntityTable = ((DataView)this.dgEntity.DataSource).Table;
            if (!dgErEntityTable.Columns.Contains("bMainEntity"))
            {
                dgErEntityTable.Columns.Add("bMainEntity", typeof(bool));
                dgErEntityTable.Columns["bMainEntity"].DefaultValue = false;
            }
            // Pre-ticks the row of the business object's current EntityID. Quotes are doubled for
            // the Select filter, so an ID A'1 becomes EntityID='A''1'. Only the first match is
            // ticked.
            if (context.GetBusinessObject().EntityID != null
                && context.GetBusinessObject().EntityID.Trim() != "")
            {
                string strSql = string.Format("EntityID='{0}'", context.GetBusinessObject().EntityID.Replace("'", "''"));

                DataRow[] mainRows = dgErEntityTable.Select(strSql);
                if (mainRows.Length > 0)
                {
                    mainRows[0]["bMainEntity"] = true;
                }
            }
            // The checkbox column binds by DataPropertyName to the table column added above, and
            // index 0 makes it the leftmost column; the Contains check stops a second copy on
            // later visits.
            if (!this.dgEntity.Columns.Contains("bMainEntity"))
            {
                DataGridViewCheckBoxColumn cbCol = new DataGridViewCheckBoxColumn();
                cbCol.HeaderText = "核心实体";
                cbCol.Name = "bMainEntity";
                cbCol.DataPropertyName = "bMainEntity";
                cbCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgEntity.Columns.Insert(0, cbCol);
            }
        }

        /// <summary>
        /// Refreshes the page only when the wizard's selected page is this control's parent and the
        /// query is entity-relation based.
        /// </summary>
        private void rdg_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdg.WizardPages[rdg.SelectedIndex] != this.Parent)
                return;

            if (!(rdg.Context.GetQuerySetting() is ERQuerySetting))
                return;

            this.ShowData();
        }

        /// <summary>
        /// Saves edits through UpdateQueryInfo when moving back; any exception is shown in a
        /// message box and e.Cancel keeps the wizard on this page.
        /// </summary>
        private void rdg_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdg.WizardPages[rdg.SelectedIndex] != this.Parent)//不进行处理
                return;

            if (!(rdg.Context.GetQuerySetting() is ERQuerySetting))
                return;

            try
            {
                this.UpdateQueryInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the same guards as Back but runs the full UpdateData checks; their exception
        /// messages become the prompts, and the forward move is cancelled.
        /// </summary>
        private void rdg_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
            if (rdg.WizardPages[rdg.SelectedIndex] != this.Parent)//不进行处理
                return;

            if (!(rdg.Context.GetQuerySetting() is ERQuerySetting))
                return;

            try
            {
                this.UpdateData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks in order and throws on the first rule broken: no entities, several entities with
        /// no relation, more than one core entity, or several entities with none ticked.
        /// </summary>
        private void UpdateData()
        {
            if (this.dgEntity.Rows.Count == 0)
                throw new Exception("至少需要选择一个实体！");

            if (this.dgRelation.Rows.Count == 0 && this.dgEntity.Rows.Count > 1)
                throw new Exception("请定义实体之间的关系！");

            RDGContext context = this.GetRDGContext();

            DataTable dataTable = ((DataView)dgEntity.DataSource).Table;
            DataRow[] mainRows = dataTable.Select("bMainEntity=true");
            if (mainRows.Length > 1)
                throw new Exception("只能选择一个核心实体");

            // With none ticked there is exactly one entity here, and the first row whose
            // DataSourceAlias is not NullEntity supplies the EntityID. Example: a single unticked
            // entity E1 becomes the core; three entities with none ticked threw above.
            if (mainRows.Length == 0)
            {
                if (this.dgEntity.Rows.Count > 1)
                {
                    throw new Exception("请选择一个核心实体");
                }

                DataRow[] nullTableRows = ((DataView)this.dgEntity.DataSource).Table.Select(string.Format("DataSourceAlias not in ('{0}')",
                    "NullEntity"));
                context.GetBusinessObject().EntityID = nullTableRows[0]["EntityID"].ToString();
            }
            else
            {
                context.GetBusinessObject().EntityID = mainRows[0]["EntityID"].ToString();
            }

            // Query info is saved only after EntityID is set and every check has passed.
            this.UpdateQueryInfo();
        }
    }
}
