/*
 * Installer component picked up by installation tools. After the base install or uninstall runs,
 * it moves the working directory to the installed assembly's folder and starts the registration or
 * unregistration batch file found there.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SelsaRo.U8.Business.Interface
{
	[RunInstaller(true)]
	public class Installer : System.Configuration.Install.Installer 
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Installer()
		{
			// 该调用是设计器所必需的。
			InitializeComponent();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Installer
			// 
			this.components=new System.ComponentModel.Container();
		}
		#endregion

		#region Implementation of System.Configuration.Install.Installer
		/// <summary>
		///  On install, run the registration script beside the assembly.
		/// </summary>
		/// <param name="stateSaver"></param>
		public override void Install (IDictionary stateSaver) 
		{
			base.Install(stateSaver);

			// assemblyPath is supplied by the installer context, and the batch file is expected in
			// the same folder as the assembly.
			string path=this.Context.Parameters["assemblyPath"];
			//获取dll上一级目录的路径
			System.IO.FileInfo info=new System.IO.FileInfo(path);
			// Setting the working directory first lets the script resolve relative paths from the
			// assembly's folder.
			Directory.SetCurrentDirectory(info.Directory.FullName);
			// Process.Start does not wait for the script, so Install returns before registration
			// finishes and does not see the script's result.
			System.Diagnostics.Process.Start(info.Directory.FullName+@"\RegBusinessInterface.bat");
		}

		public override void Uninstall ( IDictionary savedState ) 
		{
			base.Uninstall(savedState);
			string path=this.Context.Parameters["assemblyPath"];
			//获取dll上一级目录的路径
			System.IO.FileInfo info=new System.IO.FileInfo(path);
			Directory.SetCurrentDirectory(info.Directory.FullName);
			// Uninstall mirrors Install but runs the unregistration script.
			System.Diagnostics.Process.Start(info.Directory.FullName+@"\UnRegBusinessInterface.bat");
		}
		#endregion
	}
}
