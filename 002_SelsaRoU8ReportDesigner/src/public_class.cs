/*
 * Enumerations used across the designer, static column helpers and a delegate signature for
 * data-source persistence events. Utilities wraps IDataDictionary lookups. BindSourceColumn
 * refills a column table with one source's column metadata, skipping hidden columns. It calls
 * FillSelectKey to flag each column against the rows already in the selected-column grid. The
 * remaining predicates classify a column name for a table as a row Guid, an order code or an order
 * row number.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Ex.CustomControls;
using System.Windows.Forms;
using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Report.Designer
{
	public enum DefineState
	{
		UnDefine = 0,
		Define = 1
	}

	/// <summary>
	/// 单据模版编辑类型
	/// </summary>
	public enum TemplateEditType
	{
		New = 0,		//新建模版
		Modify,			//修改模版
		SaveAs			//另存为模版
	}

	
	/// <summary>
	/// 数据源属性
	/// </summary>
	public enum DatasourceProperties
	{
		DataSource = 0,
		Template,
		PrnTemplate,
		Filter,
		Column,
		DataAuth
	}


	public enum DataAuthObject
	{
		Customer = 0,
		Inventory,
		Person,
		Department,
		Operator,
		WareHouse,
		Vendor
	}

	internal class Utilities
	{
		public Utilities()
		{
		}

		public static DataView GetColumnsShowInTemplate(string source)
		{
			return IDataDictionary.getColumnsShowInTemplate(source);
		}

        public static void BindSourceColumn(string name,
            BodyGrid gridSourceColumn, BodyGrid gridSelectColumn,
			DataTable column, bool bShowSelected)
		{
            // The grid's Tag caches the bound source name, so rebinding the same source returns
            // early. The table is then not rebuilt, even if the select grid has changed since.
            if (gridSourceColumn.Tag != null && gridSourceColumn.Tag.ToString().Trim() == name) return;
            gridSourceColumn.Tag = name;
            column.Rows.Clear();
            DataView dv = IDataDictionary.getColumnsView(name);
			ArrayList al = IDataDictionary.SourceColumnUnvisibleColumn;
            for (int i = 0; i < dv.Count; i++)
            {
                // Names are lowercased before lookup, so entries in SourceColumnUnvisibleColumn
                // only match if stored in lowercase.
                if (al.Contains(dv[i]["Name"].ToString().ToLower()))
                    continue;
                DataRow dr = column.NewRow();
                dr["Source"] = name;
                dr["ColName"] = dv[i]["Name"];
                dr["Caption"] = dv[i]["Caption"];
                dr["DataType"] = dv[i]["Type"];
                dr["DataTypeCaption"] = dv[i]["TypeCaption"];
                dr["ColWidth"] = dv[i]["ColWidth"];
                dr["Precision1"] = dv[i]["Precision1"];
                FillSelectKey(dr, gridSelectColumn);
                column.Rows.Add(dr);
            }
		}

        private static bool FillSelectKey(DataRow dr,
            BodyGrid gridSelectColumn)
		{
            bool res=false;
            dr["bSelect"] = false;
            dr["bVoucherRefItem"] = false;
			dr["bRefShow"] = false;
            // The select grid's DataSource must be a DataView for the loop below to run.
            DataView dv = gridSelectColumn.DataSource as DataView;
            for (int i = 0; i < dv.Count; i++)
			{
				DataRow drow = dv[i].Row;
				// bRefShow becomes true if any row checked lists this column in its
				// comma-separated VoucherRefShowColumns.
				if(drow["VoucherRefShowColumns"]!=System.DBNull.Value && Contains(drow["VoucherRefShowColumns"].ToString(),dr["ColName"].ToString()))
				{
					dr["bRefShow"] = true;
				}
				// A match on trimmed source and column ends the loop, so rows after it are not
				// checked for bRefShow.
				if(drow["ComeFromSource"].ToString().Trim() == dr["Source"].ToString().Trim()
                    && drow["ComeFromColumn"].ToString().Trim() == dr["ColName"].ToString().Trim())
				{
                    res = true;
                    dr["bVoucherRefItem"] = false;
					break;
				}
			}
			dr["bSelect"] = res;
            return res;
		}

		/// <summary>
		/// 判断逗号分隔的列表中是否包含指定项
		/// </summary>
		static private bool Contains(string sall, string sone)
		{
			// Comparison is exact and case-sensitive with no trimming: in "a, b" the second item
			// is " b", so Contains("a, b", "b") returns false.
			foreach(string s in sall.Split(','))
			{
				if(s == sone)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Body tables use "guids" and other tables "guid", compared case-insensitively; column
		/// "GUID" on a table not in DefaultVoucherBodyTables returns true.
		/// </summary>
		public static bool bGuid(object col, object table)
		{
			ArrayList al = IDataDictionary.DefaultVoucherBodyTables;
			if( ( al.Contains(table) && col.ToString().ToLower()=="guids" ) ||
				( !al.Contains(table) && col.ToString().ToLower() =="guid") )
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// Order-code rules: "ccode" counts only in v_ex_order, "cgeneralordercode" only in header
        /// tables, and "cordercode" in any table. Column names are compared case-sensitively.
        /// </summary>
        public static bool bOrderCode(ArrayList alheader,
           ArrayList albody, string table, string colname)
		{
			if(table == "v_ex_order" && colname == "ccode")
			{
				return true;
			}
			if(alheader.Contains(table) && colname == "cgeneralordercode")
			{
				return true;
			}
			if(colname == "cordercode")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// "irowno" counts only in body tables, while "iorderrowno" counts in any table.
		/// </summary>
		public static bool bOrderRowNo(ArrayList albody, string table, string colname)
		{
			if(albody.Contains(table) && colname=="irowno")
			{
				return true;
			}
			if(colname == "iorderrowno")
			{
				return true;
			}
			return false;
		}
	}

	public delegate void DataSourcePersistedEventHandler(
        System.Data.SqlClient.SqlConnection conn,
        System.Data.SqlClient.SqlTransaction tran,
        bool bNew);
}
