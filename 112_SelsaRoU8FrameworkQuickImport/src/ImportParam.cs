/*
 * Provides a dialog for editing quick-import settings. It loads ImportParameter.xml from the
 * install path and sets the radio buttons and log path from the import node's attributes, then
 * fills the delimiter list from the Jet text engine's Format registry value. On confirm,
 * btnSave_Click_1 checks the log folder, writes the choices back into the same document and saves
 * it. WriterTxtIni then rewrites the Format line of Txt\Schema.ini and the registry value, and the
 * dialog closes only when both steps succeed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace  SelsaRo.U8.Framework.QuickImport
{
	public class ImportParam : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radEmpty;
		private System.Windows.Forms.RadioButton radOverWrite;
		private System.Windows.Forms.RadioButton radAdd;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox combDelimitedFlag;
		private System.Windows.Forms.TextBox txtLogPath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radLog;
		private System.Windows.Forms.RadioButton radImm;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		/// <summary>
		/// Kept from the constructor until btnSave_Click_1, so saving writes back the whole loaded
		/// document with only the three import attributes changed.
		/// </summary>
		private XmlDocument ImportParameter;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Choices shown in the combo box; "Tab" is a label, not a literal character, and is mapped
		/// to TabDelimited when read or written.
		/// </summary>
		string[] delimited=new string[]{",","$","@","%","Tab"};
		public ImportParam()
		{
			InitializeComponent();
			ImportParameter = new XmlDocument();
			ImportParameter.Load(MDIMain.g_InstallPath+"\\ImportStrategy\\ImportParameter.xml");
			XmlNode importTemplateNode =	ImportParameter.SelectSingleNode("//import");
			// Attributes are read by position, not by name: index 0 is the operation mode, 1 the
			// log path and 2 the error-prompt mode; any mode value other than "4" or "2" falls
			// back to append.
			if(importTemplateNode.Attributes.Item(0).Value=="4")
			{
				this.radEmpty.Checked=true;
			}
			else if(importTemplateNode.Attributes.Item(0).Value=="2")
			{
				this.radOverWrite.Checked=true;
			}
			else
			{
				this.radAdd.Checked=true;
			}

			if(importTemplateNode.Attributes.Item(2).Value=="1")
			{
				this.radImm.Checked=true;
			}
			else
			{
				this.radLog.Checked=true;
			}

			this.txtLogPath.Text= importTemplateNode.Attributes.Item(1).Value;
			//遍历分隔符将可选项写到combobox中
			ReadTxtIni();
		}
		/// <summary>
		/// Sets the combo box from the current registry Format value. If the key or value cannot be
		/// read, it warns and returns before adding any items, so the list stays empty and
		/// WriterTxtIni refuses to save until a delimiter is typed.
		/// </summary>
		private void ReadTxtIni()
		{
			Microsoft.Win32.RegistryKey myRegisterKey;
			string delimitedFlag=""; 
			try
			{
				myRegisterKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Jet\4.0\Engines\Text");
				delimitedFlag = myRegisterKey.GetValue("Format").ToString();
				myRegisterKey.Close();
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show ("无法获取注册表项HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Jet\\4.0\\Engines\\Text\\Format的键值!","分隔符",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
				
			for( int i=0;i<delimited.Length ;i++)
			{
				combDelimitedFlag.Items.Add(delimited[i]);
			}

			switch(delimitedFlag)
			{
				case "TabDelimited":
					combDelimitedFlag.Text = "Tab";
					break;
				case "CSVDelimited":
					combDelimitedFlag.Text = ",";
					break;
				default:
					// Any other value is taken as Delimited(x): "Delimited(" is ten characters, so
					// for "Delimited($)" the character at index 10 is "$"; a character not in the
					// list is shown as a comma.
					switch(delimitedFlag.Substring(10,1))
					{
						case "$":
							combDelimitedFlag.Text = "$";
							break;
						case "%":
							combDelimitedFlag.Text = "%";
							break;
						case "@":
							combDelimitedFlag.Text = "@";
							break;
						default:
							combDelimitedFlag.Text = ",";
							break;
					}
					break;
			}
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImportParam));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radEmpty = new System.Windows.Forms.RadioButton();
			this.radOverWrite = new System.Windows.Forms.RadioButton();
			this.radAdd = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.combDelimitedFlag = new System.Windows.Forms.ComboBox();
			this.txtLogPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radLog = new System.Windows.Forms.RadioButton();
			this.radImm = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radEmpty);
			this.groupBox1.Controls.Add(this.radOverWrite);
			this.groupBox1.Controls.Add(this.radAdd);
			this.groupBox1.Location = new System.Drawing.Point(24, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 56);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "操作方式";
			// 
			// radEmpty
			// 
			this.radEmpty.Location = new System.Drawing.Point(256, 24);
			this.radEmpty.Name = "radEmpty";
			this.radEmpty.Size = new System.Drawing.Size(64, 24);
			this.radEmpty.TabIndex = 2;
			this.radEmpty.Text = "清空";
			// 
			// radOverWrite
			// 
			this.radOverWrite.Location = new System.Drawing.Point(136, 24);
			this.radOverWrite.Name = "radOverWrite";
			this.radOverWrite.Size = new System.Drawing.Size(64, 24);
			this.radOverWrite.TabIndex = 1;
			this.radOverWrite.Text = "覆盖";
			// 
			// radAdd
			// 
			this.radAdd.Checked = true;
			this.radAdd.Location = new System.Drawing.Point(24, 24);
			this.radAdd.Name = "radAdd";
			this.radAdd.Size = new System.Drawing.Size(56, 24);
			this.radAdd.TabIndex = 0;
			this.radAdd.TabStop = true;
			this.radAdd.Text = "追加";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.combDelimitedFlag);
			this.groupBox2.Controls.Add(this.txtLogPath);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(24, 88);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 80);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "导入参数";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Txt文件分隔符";
			// 
			// combDelimitedFlag
			// 
			this.combDelimitedFlag.Location = new System.Drawing.Point(8, 40);
			this.combDelimitedFlag.Name = "combDelimitedFlag";
			this.combDelimitedFlag.Size = new System.Drawing.Size(121, 20);
			this.combDelimitedFlag.TabIndex = 2;
			// 
			// txtLogPath
			// 
			this.txtLogPath.Location = new System.Drawing.Point(168, 40);
			this.txtLogPath.MaxLength = 255;
			this.txtLogPath.Name = "txtLogPath";
			this.txtLogPath.Size = new System.Drawing.Size(160, 21);
			this.txtLogPath.TabIndex = 1;
			this.txtLogPath.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(168, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "导入日志存放路径";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radLog);
			this.groupBox3.Controls.Add(this.radImm);
			this.groupBox3.Location = new System.Drawing.Point(24, 184);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 48);
			this.groupBox3.TabIndex = 22;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "错误提示";
			// 
			// radLog
			// 
			this.radLog.Location = new System.Drawing.Point(152, 16);
			this.radLog.Name = "radLog";
			this.radLog.Size = new System.Drawing.Size(184, 24);
			this.radLog.TabIndex = 1;
			this.radLog.Text = "全部导入后日志提示导入错误";
			// 
			// radImm
			// 
			this.radImm.Checked = true;
			this.radImm.Location = new System.Drawing.Point(16, 16);
			this.radImm.Name = "radImm";
			this.radImm.Size = new System.Drawing.Size(128, 24);
			this.radImm.TabIndex = 0;
			this.radImm.TabStop = true;
			this.radImm.Text = "即时提示导入错误";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(296, 248);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(208, 248);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 20;
			this.btnSave.Text = "确认";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
			// 
			// ImportParam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(384, 277);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportParam";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导入选项设置";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSave_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// The path is normalized before it is checked: it is trimmed and forward slashes
				// become backslashes, so " C:/logs " becomes "C:\logs", and then "C:\logs\" once
				// the trailing separator is added.
				txtLogPath.Text = txtLogPath.Text.Trim();
				txtLogPath.Text = txtLogPath.Text.Replace("/","\\");

				if(txtLogPath.Text.Trim() =="")
				{
					System.Windows.Forms.MessageBox.Show ("请输入导入日志路径！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return ;
				}

				if ( !Directory.Exists(txtLogPath.Text.Trim()) )
				{
					System.Windows.Forms.MessageBox.Show ("请输入正确的导入日志路径！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return ;
				}

				if(!txtLogPath.Text.EndsWith("\\")) 
				{
					txtLogPath.Text = txtLogPath.Text + "\\";
				}

				XmlNode importTemplateNode =	ImportParameter.SelectSingleNode("//import");
				// The codes written mirror those read in the constructor: append 1, overwrite 2,
				// empty 4; immediate prompt 1, logged prompt 2.
				if(radAdd.Checked)
				{
					importTemplateNode.Attributes.Item(0).Value = "1";
				}
				else if (radOverWrite.Checked)
				{
					importTemplateNode.Attributes.Item(0).Value = "2";
				}
				else
				{
					importTemplateNode.Attributes.Item(0).Value = "4";
				}
				if(radImm.Checked)
				{
					importTemplateNode.Attributes.Item(2).Value = "1";
				}
				else
				{
					importTemplateNode.Attributes.Item(2).Value = "2";
				}
				importTemplateNode.Attributes.Item(1).Value = txtLogPath.Text;

				// The XML is saved before WriterTxtIni runs, so if that step fails the import
				// settings are already stored but the dialog stays open.
				XmlTextWriter writer =	new XmlTextWriter(MDIMain.g_InstallPath+"\\ImportStrategy\\ImportParameter.xml",null);			
				ImportParameter.Save(writer);
				writer.Flush();
				writer.Close();

				if ( WriterTxtIni() == false )
					return ;
				else
					System.Windows.Forms.MessageBox.Show ("保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				this.Close();
			}
			catch( System.Exception ex )
			{
				System.Windows.Forms.MessageBox.Show ("保存失败！" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Returns false, after showing its own message, when the delimiter is blank or the
		/// registry cannot be written; exceptions from reading or writing Schema.ini propagate to
		/// the catch in btnSave_Click_1.
		/// </summary>
		private bool WriterTxtIni()
		{
			if ( combDelimitedFlag.Text.Trim().Length == 0 )
			{
				System.Windows.Forms.MessageBox.Show ("分隔符不能为空!","保存",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}

			string sIni = MDIMain.g_InstallPath+"\\Txt\\Schema.ini";
			StreamReader sr = new StreamReader(sIni);
			// The first line of Schema.ini is kept, its second line is dropped and replaced by the
			// new Format line, and the rest is copied back unchanged.
			string sIndex = sr.ReadLine();
			sr.ReadLine();
			string sColIndex = sr.ReadToEnd();
			sr.Close();

			StreamWriter sw = new StreamWriter(sIni,false);
			sw.WriteLine(sIndex);
			
			if ( string.Compare(combDelimitedFlag.Text,"Tab",true) == 0 )
			{
				sw.WriteLine("Format=TabDelimited");
			}
			else
			{
				// A comma is written here as Format=Delimited(,), while the registry below gets
				// CSVDelimited.
				sw.WriteLine("Format=Delimited("+combDelimitedFlag.Text+")");
			}

			sw.WriteLine(sColIndex);
			sw.Close();

			string csFormat = "";
			switch (combDelimitedFlag.Text)
			{
				case ",":
					csFormat="CSVDelimited";
					break;
				case "Tab":
					csFormat="TabDelimited";
					break;
				case "@":
					csFormat="Delimited(@)";
					break;
				case "$":
					csFormat="Delimited($)";
					break;
				case "%":
					csFormat="Delimited(%)";
					break;
				// A typed character outside the list falls back to CSVDelimited in the registry,
				// although Schema.ini still gets Delimited with that character.
				default:
					csFormat="CSVDelimited";
					break;
			}
			Microsoft.Win32.RegistryKey myRegisterKey;
			try
			{
				myRegisterKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Jet\4.0\Engines\Text",true);
				myRegisterKey.SetValue("Format",csFormat);
				myRegisterKey.Close();
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show ("无法写注册表项HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Jet\\4.0\\Engines\\Text\\Format","分隔符",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;	
			}
			return true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}
	}
}
