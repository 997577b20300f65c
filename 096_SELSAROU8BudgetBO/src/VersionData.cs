/*
 * Builds a DataSet holding one table named "Version" with five columns: code, name and remark as
 * strings, and state and source as 16-bit integers.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 预算版本类
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategoryAttribute("Code")]
	public class VersionData : DataSet
	{
		
		/// <summary>
		/// 预算版本代码字段
		/// </summary>
		public const string VersionCode_Field="cVersionCode";

		/// <summary>
		/// 预算版本名称字段
		/// </summary>
		public const string VersionName_Field="cVersionName";
		/// <summary>
		/// 构造函数
		/// </summary>
		public VersionData()
		{
			BuildTable();
		}
		private void BuildTable()
		{
			DataTable dt=new DataTable();
			dt.TableName="Version";
			
			// Type.GetType with these names returns the same types as typeof(string) and
			// typeof(short).
			dt.Columns.Add(new DataColumn(VersionCode_Field,System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn(VersionName_Field,System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("iVersionState",System.Type.GetType("System.Int16")));	
		    dt.Columns.Add(new DataColumn("iSource",System.Type.GetType("System.Int16")));		
			dt.Columns.Add(new DataColumn("cVersionRemark",System.Type.GetType("System.String")));	
			this.Tables.Add(dt);
		}
	}
}
