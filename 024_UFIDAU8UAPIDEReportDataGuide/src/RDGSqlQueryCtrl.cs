/*
 * Hosts the inherited SQL query editor as one page of the report-data wizard, with panel1
 * collapsed and the filters tab always shown. On load it finds the wizard control three Parent
 * levels up and subscribes to its selection, Back and Finish events. Each handler acts only when
 * the wizard's current page is this control's parent and the context holds an SQLQuerySetting.
 * Showing the page loads that setting into the editor. Back writes the editor back with false.
 * Finish writes with true, updates the context and the business object, then closes the host form
 * with OK.
 */
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// RDGSqlQueryCtrl 的摘要说明。
	/// </summary>
	public class RDGSqlQueryCtrl : SQLQueryCtrl
	{
		private System.ComponentModel.IContainer components = null;

		public RDGSqlQueryCtrl()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Hiding panel1 alone would still leave its space in the layout, so its height is also
			// set to zero.
			this.panel1.Visible= false;
			this.panel1.Height = 0;
			// The Contains check keeps the filters tab from being added a second time.
			if (!this.tabControl1.TabPages.Contains(tpFilters))
				this.tabControl1.TabPages.Add(tpFilters);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// RDGSqlQueryCtrl
			// 
			this.Name = "RDGSqlQueryCtrl";
			this.Size = new System.Drawing.Size(504, 360);
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
			// Until the control is nested three levels deep, OnLoad returns without subscribing,
			// and this page then never reacts to the wizard.
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			rdgw.SelectionChanged +=new System.EventHandler(rdgw_SelectionChanged);
			rdgw.BackClick +=new System.ComponentModel.CancelEventHandler(rdgw_BackClick);
			rdgw.FinishClick +=new System.EventHandler(rdgw_FinishClick);
		}


		/// <summary>
		/// Returns null when the control is not nested three levels deep. Callers in this file
		/// reach it only after the same check has passed.
		/// </summary>
		private RDGContext GetRDGContext()
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return null;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			return rdgw.Context;
		}

		private void ShowData ()
		{
			RDGContext context = GetRDGContext();
			SQLQuerySetting querySql  =context.GetQuerySetting() as SQLQuerySetting ;
			this.Query = querySql;
			ShowQueryInfo();
			if (!context.AllowEdit)
				SetAllControlValid(false);
		}


		private void SetUpdateBO(bool beChecked)
		{
			UpdateQueryInfo(beChecked);
		}
		/// <summary>
		/// 处理事件
		/// </summary>

		private void rdgw_SelectionChanged(object sender, System.EventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			// The wizard raises its events for every page, so only the page that is currently
			// selected reacts.
			if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent )
			{
				return;
			}
			// The context may hold another kind of query setting, such as the ERQuerySetting used
			// by the entity page, and this editor then leaves it alone.
			if (!(rdgw.Context.GetQuerySetting() is SQLQuerySetting))
				return;
			ShowData();
			// Finish is enabled only when the context allows editing.
			rdgw.FinishButton.Enabled = rdgw.Context.AllowEdit;
		}

		private void rdgw_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent )
			{
				return;
			}
			if (!(rdgw.Context.GetQuerySetting() is SQLQuerySetting))
				return;
			try
			{
				SetUpdateBO(false);
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				// Cancel is left unset, so after an error the Back move is not vetoed.
				return;
			}
		}

		private void rdgw_FinishClick(object sender, System.EventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent )
			{
				return;
			}
			if (!(rdgw.Context.GetQuerySetting() is SQLQuerySetting))
				return;
			try
			{
				// The steps run in order: the editor's values go into the query, then into the
				// context, then into the stored business object. The form closes with OK only if
				// none of them throws.
				SetUpdateBO(true);

				RDGContext context = GetRDGContext();
				context.UpdateNewBO();
				BizDAE.BizDAEContext.Current.ConfigProxy.UpdateBusinessObject(this.Query.Function.BusinessObject);
				rdgw.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
				rdgw.ParentForm.Close();
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return;
			}

		}
	}
}
