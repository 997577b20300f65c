/*
 * Drop-down control that lets a property editor choose a hotkey. The constructor keeps the
 * incoming key and shows it in the picker. OK combines the picker's modifiers and key into the
 * result, and Cancel restores the original. Both then close the drop-down through the editor
 * service. HotKey returns the original key unless OK was clicked.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    #region 为单据模版中快捷键增加编辑界面
    public class HotKeyEditor : UserControl
    {
        private HotKeyPicker hotKeyPicker1;
        private LinkLabel btnOk;
        private LinkLabel btnCancel;
        private LinkLabel btnReset;
        /// <summary>
        /// Original key, kept so Cancel can restore it.
        /// </summary>
        private Keys inputKey;
        /// <summary>
        /// Value returned by HotKey; stays equal to inputKey until OK is clicked.
        /// </summary>
        private Keys outKey;
        /// <summary>
        /// Supplied by the caller and used only to close the drop-down.
        /// </summary>
        private IWindowsFormsEditorService editSvc;

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hotKeyPicker1 = new HotKeyPicker();
            this.btnOk = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.LinkLabel();
            this.btnReset = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // hotKeyPicker1
            // 
            this.hotKeyPicker1.BackColor = System.Drawing.SystemColors.Window;
            this.hotKeyPicker1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hotKeyPicker1.Hotkey = System.Windows.Forms.Keys.None;
            this.hotKeyPicker1.HotkeyModifiers = System.Windows.Forms.Keys.None;
            this.hotKeyPicker1.Location = new System.Drawing.Point(10, 10);
            this.hotKeyPicker1.Name = "hotKeyPicker1";
            this.hotKeyPicker1.ReadOnly = true;
            this.hotKeyPicker1.Size = new System.Drawing.Size(174, 21);
            this.hotKeyPicker1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.Location = new System.Drawing.Point(120, 41);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(29, 12);
            this.btnOk.TabIndex = 1;
            this.btnOk.TabStop = true;
            this.btnOk.Text = "确定";
            this.btnOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnOk_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(155, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(29, 12);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = true;
            this.btnCancel.Text = "取消";
            this.btnCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnCancel_LinkClicked);
            // 
            // btnReset
            // 
            this.btnReset.AutoSize = true;
            this.btnReset.Location = new System.Drawing.Point(13, 41);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(29, 12);
            this.btnReset.TabIndex = 3;
            this.btnReset.TabStop = true;
            this.btnReset.Text = "重置";
            this.btnReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnReset_LinkClicked);
            // 
            // HotKeyEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.hotKeyPicker1);
            this.Name = "HotKeyEditor";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(194, 63);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Public Methods And Properties

        public HotKeyEditor(Keys key,IWindowsFormsEditorService svc)
        {
            InitializeComponent();
            //保存原始值
            this.inputKey = key;
            //设置界面上快捷键当前值
            this.outKey = key;
            this.hotKeyPicker1.SetKey(key);
            //保存用于退出编辑状态的服务接口
            this.editSvc = svc;
        }
        #endregion

        #region Event Process
        private void btnReset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears only the picker; outKey is unchanged, so Reset then Cancel keeps the original
            // key, while Reset then OK yields Keys.None.
            this.hotKeyPicker1.SetKey(Keys.None);
        }

        private void btnOk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Keys is a flags enum: modifier bits are ORed with the key code, so Control plus S
            // gives Keys.Control | Keys.S as one value.
            outKey = hotKeyPicker1.HotkeyModifiers | hotKeyPicker1.Hotkey;
            this.editSvc.CloseDropDown();
        }

        private void btnCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Discards anything chosen in the picker by restoring the key passed to the
            // constructor.
            this.outKey = this.inputKey;
            this.editSvc.CloseDropDown();

        }

        public Keys HotKey
        {
            get { return this.outKey; }
        }
        #endregion
    }
    #endregion
}
