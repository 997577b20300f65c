using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SelsaRo.U8.Report.CommonServer
{
	public delegate void BeforeTemplateTreeNodeSelectHandler(string ViewGuid, DataRow ViewRow);
	public delegate void AfterTemplateTreeNodeSelectHandler(string ViewGuid, DataRow ViewRow);
	public delegate void TemplateTreeNodeMouseUpHandler(object sender, MouseEventArgs e, string ViewGuid, DataRow ViewRow, string DataSource);
	public delegate void CheckPropertyFormHandler(string propertyName);

	/// <summary>
	/// The template (view) open in the designer: its row of the template tree and whether that
	/// row is new (Added) and not yet saved.
	/// </summary>
	public class TemplateProperty
	{
		private readonly DataRow row;

		public TemplateProperty(DataRow row)
		{
			this.row = row;
		}

		public DataRow Row
		{
			get { return row; }
		}

		public Guid ViewGuid
		{
			get { return (Guid)row["Guid"]; }
		}

		public DataRowState NodeState
		{
			get { return row.RowState; }
		}
	}

	/// <summary>
	/// Where the product is installed: the default value of the install key under
	/// HKEY_LOCAL_MACHINE.
	/// </summary>
	public sealed class InstallInformation
	{
		private const string InstallKey = @"Software\selsaro\wf\v8.700\install\CurrentInstPath";

		private InstallInformation()
		{
		}

		public static string GetInstallPath()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(InstallKey);
			object path = key == null ? null : key.GetValue("");
			if (path == null)
				throw new ApplicationException("U8 do not install.");
			return path.ToString();
		}
	}
}
