/*
 * Dialog that edits an EventScript for a calculated attribute. When script.Option is "Modify" it
 * shows radio buttons for a state; otherwise it shows a free formula box. On load it splits the
 * entity's attributes into usable and unusable ones by project order and fills the target combo
 * and the source list with the usable ones. It then shows the script with attribute IDs replaced
 * by names. Names are dragged in, or operator buttons insert text, into whichever box last took
 * focus. OK turns names back into IDs, refuses references to unusable attributes and any stray
 * brackets, then writes the target, condition and content into the script.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.Voucher.DataAccess;

namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 公式计算表达式定义窗口
	/// </summary>
	public class CalcForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		EntityAttributeBase attBase = null;//计算属性
		EventScript script = null;//计算脚本
		/// <summary>
		/// Attributes whose project order is not above that of the edited attribute's project; they
		/// fill both lists and drive the swapping between names and IDs.
		/// </summary>
		private ArrayList m_aItems;//当前项目可用的属性
		/// <summary>
		/// Attributes from later projects, kept only so that OK can refuse formulas that reference
		/// them.
		/// </summary>
		private ArrayList disabledItems;//当前项目不可用的属性
		
		#region 计算设置窗口中使用的控件...
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtConditons;
		private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ListBox lstFields;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtFormula;
		private System.Windows.Forms.ComboBox combotarget;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblType;
		#endregion
		private Panel pnlState;
		private RadioButton rBtnEdit;
		private RadioButton rBtnReadOnly;
		private RadioButton rBtnHide;
		private Label label2;
		/// <summary>
		/// Set to true when the condition box is entered and to false when the formula box is
		/// entered; buttons_Click uses it to pick where operator text goes.
		/// </summary>
		private bool isFocus = false;//监听当前获取焦点的对象


		#region 自动生成代码
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="attBase">计算结果属性对象</param>
		/// <param name="script">计算脚本对象</param>
		public CalcForm(EntityAttributeBase attBase,EventScript script)
		{
			InitializeComponent();
			this.attBase = attBase;
			this.script = script;
			// With no content the form is still laid out and locked as usual. SetScriptContent
			// then shows an empty content.
			// 调整界面显示
			if (this.script.Option == "Modify")
			{
				lblType.Text = "的状态更新为:";
				txtFormula.Visible = false;
				pnlState.Visible = true;
			}
			else
			{
				lblType.Text = "的值等于:";
				pnlState.Visible = false;
				txtFormula.Visible = true;
			}
			// For a script that is not local, every control placed directly on the form except
			// Cancel is disabled; disabling groupBox2 also disables everything inside it.
			if (!script.IsLocalObject)
			{
				foreach(System.Windows.Forms.Control ctrl in Controls)
					if(ctrl.Equals(cmdCancel))
					{
						continue;
					}
					else
						ctrl.Enabled = false;
			}
		}
        /// <summary>
        /// 释放使用的资源
        /// </summary>
        /// <param name="disposing">指示是否由于垃圾收集正在调用 Dispose()。</param>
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
        /// <summary>
        /// 初始化
        /// </summary>
		private void InitializeComponent()
		{
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlState = new System.Windows.Forms.Panel();
            this.rBtnHide = new System.Windows.Forms.RadioButton();
            this.rBtnReadOnly = new System.Windows.Forms.RadioButton();
            this.rBtnEdit = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.combotarget = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtConditons = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstFields = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(473, 400);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(64, 22);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(546, 400);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(64, 22);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(10, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 392);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlState);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtFormula);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.combotarget);
            this.groupBox1.Location = new System.Drawing.Point(8, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 232);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "公式内容";
            // 
            // pnlState
            // 
            this.pnlState.Controls.Add(this.rBtnHide);
            this.pnlState.Controls.Add(this.rBtnReadOnly);
            this.pnlState.Controls.Add(this.rBtnEdit);
            this.pnlState.Location = new System.Drawing.Point(12, 48);
            this.pnlState.Name = "pnlState";
            this.pnlState.Size = new System.Drawing.Size(324, 174);
            this.pnlState.TabIndex = 15;
            // 
            // rBtnHide
            // 
            this.rBtnHide.Location = new System.Drawing.Point(30, 78);
            this.rBtnHide.Name = "rBtnHide";
            this.rBtnHide.Size = new System.Drawing.Size(150, 18);
            this.rBtnHide.TabIndex = 2;
            this.rBtnHide.Text = "不可见(&H)";
            this.rBtnHide.Visible = false;
            // 
            // rBtnReadOnly
            // 
            this.rBtnReadOnly.Location = new System.Drawing.Point(30, 48);
            this.rBtnReadOnly.Name = "rBtnReadOnly";
            this.rBtnReadOnly.Size = new System.Drawing.Size(150, 18);
            this.rBtnReadOnly.TabIndex = 1;
            this.rBtnReadOnly.Text = "只读(&R)";
            // 
            // rBtnEdit
            // 
            this.rBtnEdit.Checked = true;
            this.rBtnEdit.Location = new System.Drawing.Point(30, 18);
            this.rBtnEdit.Name = "rBtnEdit";
            this.rBtnEdit.Size = new System.Drawing.Size(150, 18);
            this.rBtnEdit.TabIndex = 0;
            this.rBtnEdit.TabStop = true;
            this.rBtnEdit.Text = "可编辑(&E)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "栏目";
            // 
            // txtFormula
            // 
            this.txtFormula.AllowDrop = true;
            this.txtFormula.Location = new System.Drawing.Point(11, 48);
            this.txtFormula.Multiline = true;
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Size = new System.Drawing.Size(354, 174);
            this.txtFormula.TabIndex = 13;
            this.txtFormula.Enter += new System.EventHandler(this.txtFormula_Enter);
            this.txtFormula.DragOver += new System.Windows.Forms.DragEventHandler(this.txtFormula_DragOver);
            this.txtFormula.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtFormula_DragDrop);
            this.txtFormula.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtFormula_DragEnter);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(255, 24);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(105, 16);
            this.lblType.TabIndex = 12;
            this.lblType.Text = "的值等于:";
            // 
            // combotarget
            // 
            this.combotarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combotarget.ItemHeight = 12;
            this.combotarget.Location = new System.Drawing.Point(42, 20);
            this.combotarget.Name = "combotarget";
            this.combotarget.Size = new System.Drawing.Size(210, 20);
            this.combotarget.TabIndex = 11;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtConditons);
            this.groupBox5.Controls.Add(this.checkBox1);
            this.groupBox5.Location = new System.Drawing.Point(8, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(376, 131);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "公式执行条件";
            // 
            // txtConditons
            // 
            this.txtConditons.AllowDrop = true;
            this.txtConditons.Enabled = false;
            this.txtConditons.Location = new System.Drawing.Point(10, 41);
            this.txtConditons.Multiline = true;
            this.txtConditons.Name = "txtConditons";
            this.txtConditons.Size = new System.Drawing.Size(355, 79);
            this.txtConditons.TabIndex = 9;
            this.txtConditons.Enter += new System.EventHandler(this.txtConditons_Enter);
            this.txtConditons.DragOver += new System.Windows.Forms.DragEventHandler(this.txtConditons_DragOver);
            this.txtConditons.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtConditons_DragDrop);
            this.txtConditons.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtConditons_DragEnter);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(11, 17);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(235, 23);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "只有在满足以下条件时执行公式(&C):";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lstFields);
            this.groupBox4.Location = new System.Drawing.Point(392, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 232);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "来源字段";
            // 
            // lstFields
            // 
            this.lstFields.AllowDrop = true;
            this.lstFields.ItemHeight = 12;
            this.lstFields.Location = new System.Drawing.Point(8, 16);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(184, 208);
            this.lstFields.TabIndex = 11;
            this.lstFields.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lstFields_QueryContinueDrag);
            this.lstFields.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstFields_DragEnter);
            this.lstFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstFields_MouseDown);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Location = new System.Drawing.Point(392, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 131);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "公式操作符";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(112, 92);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(64, 23);
            this.button6.TabIndex = 5;
            this.button6.Text = ")";
            this.button6.Click += new System.EventHandler(this.buttons_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(24, 92);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(64, 23);
            this.button5.TabIndex = 4;
            this.button5.Text = "(";
            this.button5.Click += new System.EventHandler(this.buttons_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(112, 60);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(64, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "/";
            this.button4.Click += new System.EventHandler(this.buttons_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(24, 60);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(64, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "*";
            this.button3.Click += new System.EventHandler(this.buttons_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(112, 28);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(64, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "-";
            this.button2.Click += new System.EventHandler(this.buttons_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(24, 28);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "+";
            this.button1.Click += new System.EventHandler(this.buttons_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.Color.DarkRed;
            this.label2.Location = new System.Drawing.Point(8, 400);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(386, 28);
            this.label2.TabIndex = 17;
            this.label2.Text = "公式中不能使用全角字符作为操作符。作为常量使用时，请确保全角字符只出现在被引号包含的字符串内。";
            // 
            // CalcForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(619, 433);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定义公式";
            this.Load += new System.EventHandler(this.frmCalc_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlState.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#region 界面辅助方法

        /// <summary>
        /// 显示公式内容
        /// </summary>
		private void SetScriptContent()
		{
			// Condition must not be null, because Replace and Trim are called on it below. A null
			// content is shown as empty.
			string condition = script.Condition;
			string content = script.Content ?? "";

			// 将关联属性ID替换成其名称,以方便查看
			foreach(EntityAttributeBase att in m_aItems)
			{
				// Shows names instead of IDs; cmdOK_Click does the reverse mapping, so the two
				// replacements must stay inverse.
				condition = condition.Replace(att.FullID,att.FullName);
				content = content.Replace(att.FullID,att.FullName);

				// The combo selects the attribute whose FullID equals the stored target.
				if(script.TargetAttribute== att.FullID)
					combotarget.SelectedItem = att;
			}

			// 显示公式执行条件
			if(condition.Trim() == "")
			{
				txtConditons.Enabled = false;
				checkBox1.Checked = false;
			}
			else
			{
				checkBox1.Checked = true;
				txtConditons.Enabled = true;
				txtConditons.Text = condition ;
			}
			// 显示公式内容
			if(script.Option == "CalcExpressions")
				txtFormula.Text = content;
			else
			{
				// In state mode only "ReadOnly" selects the read-only button; any other content,
				// including "Hide", falls back to Edit, and rBtnHide is never shown.
				if(script.Content == "ReadOnly")
					rBtnReadOnly.Checked = true ;
				else
					rBtnEdit.Checked = true ;
			}
		}

        /// <summary>
        /// 获取状态
        /// </summary>
        /// <returns></returns>
		private string GetStateText()
		{
			// Maps the checked radio button to the stored text; if none is checked the result is
			// "Edit".
			if(rBtnEdit.Checked)
				return "Edit";
			else if(rBtnReadOnly.Checked)
				return "ReadOnly";
			else if(rBtnHide.Checked)
				return "Hide";
			else
				return "Edit";
		}

		#endregion

		#region 按钮事件委托
        /// <summary>
        /// 符号按钮-加/减/乘/除/)/(事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private  void buttons_Click(object sender, EventArgs e)
		{
			TextBox currentTxt;
			// The condition box wins if it was entered last; otherwise the formula box is used if
			// it is visible. In state mode, if the condition box was never entered, the click does
			// nothing.
			if(isFocus)
				currentTxt = txtConditons;
			else if(txtFormula.Visible)
				currentTxt = txtFormula;
			else
				return ;
            
			Button currentBtn = sender as Button;

			currentTxt.Focus();
			// Focusing first makes SelectedText replace the current selection at the caret: with
			// "a" selected, clicking "+" leaves "+".
			currentTxt.SelectedText = currentBtn.Text;
		}

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void frmCalc_Load(object sender, System.EventArgs e)
		{
			try
			{
				// 装载计算属性列表中所有的属性
				m_aItems = new ArrayList();
				disabledItems = new ArrayList();
				// The entity that owns the edited attribute supplies the candidate attributes.
				Entity curEntity = attBase.Voucher.Entitys[attBase.EntityID] as Entity;
				EntityAttributeBase att = null;
				for(int i=0;i<curEntity.Attributes.Count ;i++)
				{
					att = curEntity.Attributes.GetByIndex(i) as EntityAttributeBase ;
					// With the edited attribute's project at order 2, an attribute at order 3
					// becomes unusable, while orders 1 and 2 stay usable; equal orders count as
					// usable.
					if((int)MetaData.ProjectOrders[att.ProjectID] > (int)MetaData.ProjectOrders[attBase.ProjectID])
					{
						disabledItems.Add(att);
					}
					else
						m_aItems.Add(att);
				}

				for(int i=0;i<m_aItems.Count ;i++)
				{
					combotarget.Items.Add(m_aItems[i]);
				}
				combotarget.ValueMember = "FullFieldName";
				combotarget.DisplayMember = "FullName";

				for(int i=0;i<m_aItems.Count ;i++)
				{
					lstFields.Items.Add(m_aItems[i]);
				}
				lstFields.ValueMember = "FullFieldName";
				lstFields.DisplayMember = "FullName";

				// This must run after both lists are filled, because it walks m_aItems and selects
				// an item in combotarget.
				if(script != null)
					SetScriptContent();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
        /// <summary>
        /// 继续拖动可放置目标的查询事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void lstFields_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			// 工作区左上角的位置
			Point ptClient = SystemInformation.WorkingArea.Location;

			// 如果鼠标位置不在父窗口中
			ListBox lbSender = sender as ListBox;
			if(lbSender !=null)
			{
				Form fParent = lbSender.FindForm();
				// Cancels the drag once the pointer, offset by the working-area origin, leaves the
				// form's desktop bounds.
				if ((Control.MousePosition.X - ptClient.X < fParent.DesktopBounds.Left)
					|| Control.MousePosition.X - ptClient.X > fParent.DesktopBounds.Right 
					|| Control.MousePosition.Y - ptClient.Y < fParent.DesktopBounds.Top 
					|| Control.MousePosition.Y - ptClient.Y > fParent.DesktopBounds.Bottom)

				e.Action = DragAction.Cancel;
			}
		}
        /// <summary>
        ///被拖拽字段框的DragEnter事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void lstFields_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

        /// <summary>
        /// 被拖拽字段框MouseDown事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void lstFields_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int index = lstFields.IndexFromPoint(e.X, e.Y);
			if(index >=0 && index < lstFields.Items.Count)
			{
				EntityAttributeBase deBase = lstFields.Items[index]  as EntityAttributeBase;
				// Only the FullName text is dragged; the drop handlers append it, and OK maps it
				// back to an ID.
				lstFields.DoDragDrop(deBase.FullName, DragDropEffects.Copy);// 拖拽item

			}
		}

		#endregion

		#region 公式执行条件文本框的事件
        /// <summary>
        /// 放置源DragDrop事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtConditons_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// 检查拖入的数据是否为文本
			if(e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				TextBox t = txtConditons;
				// Dropped text is appended at the end rather than at the caret, and the caret then
				// moves to the end.
				t.Text += e.Data.GetData(DataFormats.Text);
				txtConditons.SelectionStart = txtConditons.Text.Length;
			}	
		}
        /// <summary>
        /// 放置源DragEnter事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtConditons_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}
        /// <summary>
        /// 放置源DragOver事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtConditons_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Data without a string shows the no-drop cursor.
			if (!e.Data.GetDataPresent(typeof(string))) 
			{
				e.Effect = DragDropEffects.None;
			}
		}
        /// <summary>
        /// TextChange事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtConditons_TextChanged(object sender, System.EventArgs e)
		{

		}

		#endregion

		#region 公式表达式文本框的事件
        /// <summary>
        /// 放置源DragEnter事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtFormula_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}
        /// <summary>
        /// 放置源DragOver事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtFormula_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{

		}
        /// <summary>
        /// 放置源DragDrop事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtFormula_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// 检查拖入的数据是否为文本
			if(e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				TextBox t = txtFormula;
				t.Text += e.Data.GetData(DataFormats.Text);
				txtFormula.SelectionStart = txtFormula.Text.Length;
			}	
		}
        /// <summary>
        /// TextChange事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void txtFormula_TextChanged(object sender, System.EventArgs e)
		{

		}

		#endregion

		#region 各种对话框操作按钮事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			#region 验证界面数据有效性
			if(txtFormula.Visible)
			{
				// If both the target and the formula are empty, the dialog is treated as
				// cancelled; if only one is empty, a message is shown and the dialog stays open.
				if(combotarget.Text == "" && txtFormula.Text.Trim() == "")
				{
					DialogResult = DialogResult.Cancel;
					return;
				}
				else if(combotarget.Text == "" || txtFormula.Text.Trim() =="")
				{
					MessageBox.Show("处理过程定义不完整，请检查。","UFIDA ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return ;
				}
			}
			else  // (txtFormula.Visible == false)
			{ 
				// In state mode the only thing refused is a ticked condition with empty text.
				if(checkBox1.Checked && txtConditons.Text.Trim() == "")
				{
					MessageBox.Show("处理过程定义不完整，请检查。","UFIDA ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
			}
			#endregion

			try
			{
				string condition = txtConditons.Text;
				string targetAtt = (combotarget.SelectedItem as EntityAttributeBase).FullID;
				// The target is written before the checks below, so a formula that is later
				// refused still leaves this target in the script.
				script.TargetAttribute = targetAtt;
                
				string content;
				if(txtFormula.Visible)
					content = txtFormula.Text;
				else
					content = GetStateText();

				// The copies have every known name removed, so any bracket left over came from
				// outside a name: with A a known name, "A+[x" leaves "+[x" and raises the bracket
				// error.
				string test = condition;//保存条件文本副本,用于检查限定符
				string test_2 = content;
				// 查找所需的所有值并替换
				foreach(EntityAttributeBase att in m_aItems)
				{
					test = test.Replace(att.FullName ,"");//字段名中可能含有常用字符串,如数量…，稍候替换含有字段的文本
					test_2 = test_2.Replace(att.FullName ,"");

                    condition = condition.Replace(att.FullName,att.FullID); // 将“显示”的属性全名称，替换成具体的属性全称
					content = content.Replace(att.FullName,att.FullID);
				}

				// 检查项目及其公式定义
				foreach(EntityAttributeBase att in disabledItems)
					if(condition.IndexOf(att.FieldName) > -1 || condition.IndexOf(att.FullID) > -1 || condition.IndexOf(att.FullFieldName) > -1
						|| content.IndexOf(att.FullName) > -1 || content.IndexOf(att.FullID) > -1 || content.IndexOf(att.FullFieldName) > -1)
						throw new Exception("公式使用了当前项目中不可用的字段\""+att.FullName+"\"");

				// Unusable attributes have already been checked by this point; a bracket check
				// failure throws, and the message appears in the catch below.
				if(test.IndexOf("[") > -1 || test.IndexOf("]")>-1)
					throw new Exception("无法解析公式条件，限定符\"[]\"不匹配。");
				if(test_2.IndexOf("[") > -1 || test_2.IndexOf("]")>-1)
					throw new Exception("无法解析公式内容，限定符\"[]\"不匹配。");

				// The condition is saved only while the box is ticked; otherwise it is cleared,
				// even if text remains in the box.
				if(checkBox1.Checked)
					script.Condition = condition;
				else
					script.Condition =  "";
				script.Content = content;
				Dispose();
				DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				// Every check failure above ends here as a message box, and the dialog stays open
				// so the user can correct the text.
				MessageBox.Show("事件定义错误，" + ex.Message,"UFIDA ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

		}
        /// <summary>
        /// 详细条件checkbox数据是否有效check事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the condition box editable only while the box is ticked; SetScriptContent sets
			// both to match on load.
			txtConditons.Enabled = checkBox1.Checked;
		}

        /// <summary>
        /// 取消事件按钮
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
        private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
		/// <summary>
		/// 监听详细条件文本框的焦点是否改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtConditons_Enter(object sender, EventArgs e)
		{
			isFocus = true;
		}
		/// <summary>
		/// 监听公式内容文本框的焦点是否改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtFormula_Enter(object sender, EventArgs e)
		{
			isFocus = false;
		}
	}
}
