/*
 * Defines the BgFormFile table, with two parallel arrays pairing each column ID with its display
 * name by index; the constructor only sets the table name.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// BgFormFileData表
	/// </summary>
  [Serializable]
  [DesignerCategory("Code")]
public class BgFormFileData : DataTable
	{
		//BgFormFile表ID
		public string[] c_strDataID=new string[]{"cFormCode","cFormFile"
								};
		
		//BgFormFile表Name
		public string[] c_strDataName=new string[]{"预算表构造编号","预算表模板文件"
								  };
		
		public BgFormFileData():base()
		{
			this.TableName="BgFormFile";
			//构造
		}
	}
}
