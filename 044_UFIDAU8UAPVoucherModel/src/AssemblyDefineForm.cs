/*
 * A modal dialog that lets the user pick a .dll, loads it by reflection and lists its types so
 * that one can be chosen as the object type. On Load, ShowAssembly fills the dialog from the
 * InterfaceInfo given to the constructor. Choosing a file rebuilds the type list. Confirming
 * writes the path, file name, type name, assembly full name and assembly-qualified name back into
 * that same InterfaceInfo. ShowDefine is a second entry point: it shows the dialog and returns the
 * choice as a key=value string, or null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 定义程序集定义窗口。
	/// </summary>
	public class AssemblyDefineForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ListBox lstClass;
		private System.Windows.Forms.Button btnOpenFile;
		private System.Windows.Forms.TextBox TxtFile;
		private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListBox lstMethod;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		//程序集
		private Assembly assembly = null;

        /// <summary>
        /// Shared with the caller: set by the constructor, read on Load to pre-select a type, and
        /// overwritten when OK succeeds.
        /// </summary>
        private InterfaceInfo info = null;
        /// <summary>
        /// Full name of the most recently loaded assembly. It stays empty until a load succeeds,
        /// and both ShowDefine and the OK handler report it.
        /// </summary>
        private string assemblyName = "";
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="interfaceInfo">引用的自定义对象实体接口</param>
		public AssemblyDefineForm(InterfaceInfo interfaceInfo)
		{
			InitializeComponent();
            info = interfaceInfo;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.TxtFile = new System.Windows.Forms.TextBox();
			this.lstMethod = new System.Windows.Forms.ListBox();
			this.lstClass = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnOpenFile);
			this.groupBox1.Controls.Add(this.TxtFile);
			this.groupBox1.Location = new System.Drawing.Point(8, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(498, 55);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "程序集文件";
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.Location = new System.Drawing.Point(426, 21);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(60, 22);
			this.btnOpenFile.TabIndex = 7;
			this.btnOpenFile.Text = "选择(&C)";
			this.btnOpenFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// 
			// TxtFile
			// 
			this.TxtFile.Location = new System.Drawing.Point(12, 21);
			this.TxtFile.Name = "TxtFile";
			this.TxtFile.ReadOnly = true;
			this.TxtFile.Size = new System.Drawing.Size(408, 21);
			this.TxtFile.TabIndex = 2;
			this.TxtFile.Text = "";
			// 
			// lstMethod
			// 
			this.lstMethod.HorizontalScrollbar = true;
			this.lstMethod.ItemHeight = 12;
			this.lstMethod.Location = new System.Drawing.Point(12, 18);
			this.lstMethod.Name = "lstMethod";
			this.lstMethod.Size = new System.Drawing.Size(222, 124);
			this.lstMethod.TabIndex = 11;
			// 
			// lstClass
			// 
			this.lstClass.HorizontalScrollbar = true;
			this.lstClass.ItemHeight = 12;
			this.lstClass.Location = new System.Drawing.Point(12, 18);
			this.lstClass.Name = "lstClass";
			this.lstClass.Size = new System.Drawing.Size(472, 124);
			this.lstClass.TabIndex = 9;
			this.lstClass.DoubleClick += new System.EventHandler(this.lstClass_DoubleClick);
			this.lstClass.SelectedIndexChanged += new System.EventHandler(this.lstClass_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblInfo);
			this.groupBox2.Location = new System.Drawing.Point(8, 228);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(498, 66);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "选择信息";
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(10, 24);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(480, 30);
			this.lblInfo.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 306);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 22);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "取消";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(368, 306);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 22);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lstClass);
			this.groupBox3.Location = new System.Drawing.Point(8, 66);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(496, 156);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "对象类型";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lstMethod);
			this.groupBox4.Location = new System.Drawing.Point(258, 66);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(246, 154);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "成员函数";
			this.groupBox4.Visible = false;
			// 
			// AssemblyDefineForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(514, 339);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AssemblyDefineForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择程序集";
			this.Load += new System.EventHandler(this.AssemblyDefineForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 方法
        /// <summary>
        /// 显示程序集定义。
        /// </summary>
        /// <returns></returns>
        public string ShowDefine()
        {
            // Returns null unless the dialog closes with OK and both a file and a type are chosen.
            // For example, path C:\lib\a.dll with type Ns.Foo gives
            // "Assembly=C:\lib\a.dll;Class=Ns.Foo;AssemblyName=" followed by the loaded assembly's
            // full name.
            if (this.ShowDialog() == DialogResult.OK)
            {
                if (TxtFile.Text == "" || lstClass.SelectedItem == null)
                    return null;
                else
                {
                    return "Assembly=" + TxtFile.Text.Trim() + ";Class=" + lstClass.Text+ ";AssemblyName="+assemblyName;
                }
            }
            else
                return null;
        }
		/// <summary>
		/// 显示程序集
		/// </summary>
		/// <param name="assemblyPath">程序集路径</param>
		/// <param name="className">类名</param>
        public void ShowAssembly(string assemblyPath, string className)
		{
            // Null or empty arguments leave the list empty. Any load or reflection failure is
            // swallowed by the catch below, so the dialog simply opens with no preselection.
            if (assemblyPath == null || className == null)
                return;
			try
			{
                if (assemblyPath != "" & className != "")
			    {
                    TxtFile.Text = assemblyPath;
				    assembly = Assembly.LoadFrom(TxtFile.Text);
                    assemblyName = assembly.FullName;
				    Type[] types = assembly.GetTypes();
				    for( int i=0;i<types.Length;i++)
				    {
					    lstClass.Items.Add(types.GetValue(i));
				    }
				    if(lstClass.Items.Count>0)
				    {
					    for(int i=0;i<lstClass.Items.Count;i++)
					    {
						    // Matches against Type.ToString(), the namespace-qualified name, which
						    // is the same text the OK handler stores as the class name. If nothing
						    // matches, the first type is selected instead.
						    if(lstClass.Items[i].ToString() == className)
						    {
							    lstClass.SelectedIndex = i;
							    break;
						    }
					    }
					    if(lstClass.SelectedItem == null)
						    lstClass.SelectedIndex =0;
				    }
				    lstClass.Focus();
			    }
			}
			catch
			{
				return;
			}
		}
		#endregion

		#region 事件

		private void btnOpenFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenFileDialog openfiledialog = new OpenFileDialog();
				openfiledialog.Filter = "*.dll(类库文件）|*.dll";
                // The file dialog starts in the folder that holds the running assembly.
                string filepath = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName;
                openfiledialog.InitialDirectory = filepath;
				openfiledialog.RestoreDirectory = true;
				if(openfiledialog.ShowDialog() == DialogResult.OK)
				{
					TxtFile.Text = openfiledialog.FileName;
					lstClass.Items.Clear();
					// Refreshes the info label so it shows only the new file name, because the
					// list was just emptied and nothing is selected.
					lstClass_SelectedIndexChanged(null,EventArgs.Empty);
					assembly = Assembly.LoadFrom(TxtFile.Text);
                    assemblyName = assembly.FullName;
                    // Types are gathered module by module so that a module whose types only partly
                    // load still contributes the ones that did. ReflectionTypeLoadException.Types
                    // holds null for each type that failed, and those nulls are skipped.
                    Module[] ms = assembly.GetModules();
                    Type[] types = null;
                    foreach (Module m in ms)
                    {
                        try
                        {
                            types = m.GetTypes();
                        }
                        catch (ReflectionTypeLoadException e2)//在服务类时会返回异常
                        {
                            for (int i = 0; i < e2.Types.Length; i++)
                            {
                                if (e2.Types[i] != null) lstClass.Items.Add(e2.Types[i]);
                            }
                            continue;
                        }
                        if (types != null)
                        {
                            for (int i = 0; i < types.Length; i++)
                            {
                                if (types[i] != null) lstClass.Items.Add(types[i]);
                            }
                        }
                    }
					if(lstClass.Items.Count>0)
						lstClass.SelectedIndex = 0;
					lstClass.Focus();
				}
			}
			catch(BadImageFormatException exp)
			{
				MessageBox.Show("\""+exp.FileName+"\"是不支持的文件格式，无法获取程序集信息。","示例ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				assembly = null;
			}
			catch(Exception exp)
			{
				MessageBox.Show("加载程序集失败，"+exp.Message,"示例ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The XOR rejects a half-filled choice: a file without a type, or a type without a file.
		/// When both are empty it falls through and closes with OK without touching info, and
		/// ShowDefine then returns null.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			//如果程序集信息只填写了一部分则报错。
			if((TxtFile.Text == "") ^ (lstClass.SelectedItem == null))
			{
				MessageBox.Show("当前选择信息不完整，必须指定程序集和功能对象类型。","示例ERP-U8 UAP",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				if(TxtFile.Text != "" || lstClass.SelectedItem != null)
				{
                    info.AssemblyPath = TxtFile.Text;
                    info.AssemblyName = new FileInfo(TxtFile.Text.Trim()).Name;
                    info.ClassName = lstClass.Text;
                    info.AssemblyFullName = assemblyName;
                    // The list items are Type objects, so this cast yields the qualified name that
                    // includes the assembly identity.
                    info.QualifiedName = ((Type)lstClass.SelectedItem).AssemblyQualifiedName;
				}
                // Setting DialogResult here is what closes the modal dialog. The OK button has no
                // DialogResult of its own, so a failed check keeps the dialog open.
                this.DialogResult = DialogResult.OK;
			}
		}

		private void lstClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//设置程序集信息
			if(lstClass.SelectedItem != null)
                lblInfo.Text = "程序集:" + new FileInfo(TxtFile.Text.Trim()).Name + "\n对象类型:" + lstClass.Text;
			else
                lblInfo.Text = "程序集:" + new FileInfo(TxtFile.Text.Trim()).Name;
		}

		/// <summary>
		/// Double-clicking acts like OK, but only when an item is selected.
		/// </summary>
		private void lstClass_DoubleClick(object sender, System.EventArgs e)
		{
			if(lstClass.SelectedItem == null)
				return;
			btnOk_Click(sender,e);
		}
		
		private void AssemblyDefineForm_Load(object sender, System.EventArgs e)
		{
            ShowAssembly(info.AssemblyPath, info.ClassName);
		}
		#endregion


	}
}
