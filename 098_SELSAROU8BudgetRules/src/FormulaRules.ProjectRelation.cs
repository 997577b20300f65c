/*
 * Checks an item's budget formulas and the item-to-item references they create, and reorders the
 * stored reference table. GetProjectRelationDataByFormulaData merges one item's formulas into the
 * stored references. CheckProjectRelation then looks for self references and for cycles through
 * CheckProjectID and IsExistsItemTarget. ProjectRelationTaxis rebuilds the table so each source
 * group comes after the groups it refers to. The check methods return false and leave the reason
 * in ShareString. Formula text is made checkable by GetReplaceKeyExpression and then passed to the
 * U8 fetch-calculate service.
 */
using System;
using System.Collections;
using System.Data;

using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;

using SELSARO.U8.Budget.Access;

using U8SrvInterface;

using ADODB;

using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
	public partial class FormulaRules:RulesBase
	{
		/// <summary>
		/// 校验项目之间的关系是否存在死循环
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool CheckProjectRelation(ProjectRelationData data)
		{
			//首先查询是否项目与指标有相同
			string sWhere = "cRelationItem=cSourceItem and cRelationTarget=cSourceTarget";
			// The filter compares two columns of the same row, so it matches a row whose item and
			// target both point back at itself, such as A01/1001 referring to A01/1001.
			DataRow[] rows = data.Tables[0].Select(sWhere);
			if(rows.Length > 0)
			{
				//当前项目不能与被参照项目相关
				ShareString = "";
				foreach(DataRow row in rows)
					ShareString += ("项目：" + row["cRelationItem"].ToString() + " 指标：" + row["cRelationTarget"].ToString() + " 定义死循环\n");
				return false;
			}

			// Each node becomes one "item@target" string, so item A01 with target 1001 is
			// "A01@1001". The later lookups compare one column instead of two.
			DataSet ds = new DataSet();
			ds.Tables.Add(new DataTable());
			ds.Tables[0].Columns.Add("cSourceItem",Type.GetType("System.String"));
			ds.Tables[0].Columns.Add("cRelationItem",Type.GetType("System.String"));
			ds.Tables[0].Columns.Add("iOrder",Type.GetType("System.Int16"));
			foreach(DataRow SourceDataRow in data.Tables[0].Rows)
			{
				DataRow newRow = ds.Tables[0].NewRow();
				newRow[0] = SourceDataRow["cSourceItem"].ToString() + "@" + SourceDataRow["cSourceTarget"].ToString();
				newRow[1] = SourceDataRow["cRelationItem"].ToString() + "@" + SourceDataRow["cRelationTarget"].ToString();
				newRow[2] = SourceDataRow["iOrder"];
				ds.Tables[0].Rows.Add(newRow);
			}
			//遍历所有的关联
			foreach(DataRow SourceRow in ds.Tables[0].Rows)
			{
				//产生参数
				Hashtable ht = new Hashtable();
				// The path table starts with the referenced node only. CheckProjectID then adds
				// each source above it as it walks.
				ht.Add(SourceRow["cRelationItem"].ToString(), SourceRow["cRelationItem"].ToString());
				// Every row is tried as a start point, and the first cycle found ends the whole
				// check.
				if(!CheckProjectID(SourceRow["cRelationItem"].ToString(), ht, ds))
					return false;
			}
			//OK
			return true;
		}

		/// <summary>
		/// Returns true when any node on the path has the item of sItemTarget or one above it, and
		/// the same first four target characters. "A01@1001" and "A01@1001X" count as equal. Every value
		/// needs at least four characters after "@", or Substring throws.
		/// </summary>
		private bool IsExistsItemTarget(Hashtable items, string sItemTarget)
		{
			int iSpace = sItemTarget.IndexOf("@");
			// For "A0102@1001X", iSpace is 5 and sTargetCode is "1001".
			string sTargetCode = sItemTarget.Substring(iSpace + 1, 4);
			foreach(DictionaryEntry ht in items)
			{
				string temp = ht.Value.ToString();
				int temp1 = temp.IndexOf("@");
				string temp2 = temp.Substring(temp1 + 1, 4);
				// The item prefix is cut at the "@" position of the path node, so the match holds
				// for the node's own item and the items under it (computing an item computes its
				// sub-items too), not for the items above it.
				if(((temp.Length > temp1) && (sItemTarget.Length > temp1)) && ((sItemTarget.Substring(0, temp1) == temp.Substring(0, temp1)) && (sTargetCode == temp2)))
					return true;
			}
			return false;
		}

		private bool CheckProjectID(string ItemCode, Hashtable ParentItems, DataSet data)
		{
			// This finds the rows whose relation is ItemCode, that is, the sources that refer to
			// it, so the walk goes from a referenced node up to the nodes that reference it.
			DataRow[] rows = data.Tables[0].Select("cRelationItem ='" + ItemCode +  "' ");
			foreach(DataRow row in rows)
			{
				string itemTarget = row["cSourceItem"].ToString();
				// A referrer matching any node already on the path closes a loop back to where the
				// walk began.
				if(IsExistsItemTarget(ParentItems, itemTarget))
				{
					string temp = itemTarget;
					int iSpace = temp.IndexOf("@") + 1;
					// iSpace is the index after "@", so "A01@1001" splits into item "A01" and
					// target "1001".
					ShareString = "项目：" + temp.Substring(0, iSpace - 1) + " 指标：" + temp.Substring(iSpace) + " 定义死循环";
					return false;
				}

				itemTarget = row["cSourceItem"].ToString();
				// A referrer that nothing refers to ends this branch, because no cycle can
				// continue through it.
				DataRow[] temprows = data.Tables[0].Select("cRelationItem ='" + itemTarget +  "' ");
				if(temprows.Length > 0)
				{
					// The node is added before the recursive call and removed after it on both
					// exits. ParentItems therefore holds only the current path, and the caller's
					// table is the same again when this frame returns.
					ParentItems.Add(itemTarget, itemTarget);
					if(!CheckProjectID(row["cSourceItem"].ToString(), ParentItems, data))
					{
						ParentItems.Remove(itemTarget);
						return false;
					}
					ParentItems.Remove(itemTarget);
				}
			}
			return true;
		}

		/// <summary>
		/// 重排项目关联关系DataSet
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool ProjectRelationTaxis(ref ProjectRelationData data)
		{
			// Column names are copied from the source table by position, and column 3 is typed
			// Int16 to take the order number SortTable writes.
			DataTable table = new DataTable();
			table.Columns.Add(data.Tables[0].Columns[0].ToString(),Type.GetType("System.String"));
			table.Columns.Add(data.Tables[0].Columns[1].ToString(),Type.GetType("System.String"));
			table.Columns.Add(data.Tables[0].Columns[2].ToString(),Type.GetType("System.String"));
			table.Columns.Add(data.Tables[0].Columns[3].ToString(),Type.GetType("System.Int16"));
			table.Columns.Add(data.Tables[0].Columns[4].ToString(),Type.GetType("System.String"));
			table.Columns.Add(data.Tables[0].Columns[5].ToString(),Type.GetType("System.String"));

			// SortTable removes the rows it places from data.Tables[0]. Rows it cannot place stay
			// in the old table and are dropped with it on the next line.
			SortTable(data, ref table);

			// When the set holds only this one table, the rebuilt one becomes Tables[0] again.
			data.Tables.Remove(data.Tables[0]);
			data.Tables.Add(table);

			return true;
		}

		private void SortTable(ProjectRelationData data, ref DataTable table)
		{
			//找出所有
			foreach(DataRow row in data.Tables[0].Rows)
			{
				// Selects the whole group of rows that share this row's source item and target.
				string sWhere = "cSourceItem='" + row["cSourceItem"].ToString()+ "' and cSourceTarget='" + row["cSourceTarget"].ToString() + "'";
				DataRow[] rows = data.Tables[0].Select(sWhere);
				
				//此条件不被任何条件引用，索引此条件下的所有条件
				if(!isExists(rows, data.Tables[0]))
				{
					// Trace: with rows A→B and B→C, A's group is skipped because B is still a
					// source. B→C is written with iOrder 0, and on the next pass A→B is written
					// with iOrder 1.
					for(int i = 0; i < rows.Length; i++)
					{
						DataRow newrow = table.NewRow();
						// The row count before the add gives consecutive orders 0, 1, 2 in the
						// order rows are placed.
						newrow["iOrder"] = table.Rows.Count;
						// Only columns 1 and 2 and the three named columns are written into the
						// new row.
						newrow[1] = rows[i][1];
						newrow[2] = rows[i][2];
						newrow["cSourceTarget"] = rows[i]["cSourceTarget"];
						newrow["cRelationTarget"] = rows[i]["cRelationTarget"];
						table.Rows.Add(newrow);
					}
					for(int i = 0; i < rows.Length; i++)
					{
						// Removing the group means its relations no longer count as sources for
						// the groups that refer to it.
						data.Tables[0].Rows.Remove(rows[i]);
					}
					// The rows were removed during the foreach, so the scan restarts by recursion
					// and the return stops the old enumeration. Recursion ends when no remaining
					// group qualifies, either because the table is empty or because the rest refer
					// to each other.
					SortTable(data, ref table);
					return;
				}
			}
		}

		private bool isExists(DataRow[] rows, DataTable table)
		{
			foreach(DataRow r in rows)
			{
				// True as soon as any relation in the group is still the source of some row in the
				// table.
				string sWhere = "cSourceItem='" + r["cRelationItem"].ToString()+ "' and cSourceTarget='" + r["cRelationTarget"].ToString() + "'";
				DataRow[] tempRows = table.Select(sWhere);
				if(tempRows.Length > 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// 校验项目之间的口径是否满足正确关系
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool CheckItemCaliber(string SourceItemCode, ProjectRelationData data)
		{
			try
			{
				ProjectAccess access = new ProjectAccess(AccountSqlConnectionString);
				// Both lists are loaded on every call. Rows[0] of itemData is read later, so
				// SourceItemCode must exist.
				ProjectData allList = access.Project1TailList(mLogin);
				ProjectData itemData = access.GetProject1ByID(SourceItemCode, mLogin);
				//获得所有关联的条件

				DataRow[] rows = data.Tables[0].Select("cSourceItem='" + SourceItemCode + "'");
				// An item with no references leaves sWhere empty and skips straight to true.
				string sWhere = "";
				foreach(DataRow row in rows)
					sWhere = sWhere + "cItemCode='" + row["cRelationItem"].ToString() + "' or ";
				//从所有的维度信息中可以分析出需要检查的子项目
				if(sWhere.Length > 0)
				{
					// Drops the trailing " or " (4 characters) left by the loop.
					sWhere = sWhere.Substring(0, sWhere.Length-4);
					rows = allList.Select(sWhere);
					// None of the referenced items were found in the project list.
					if(rows.Length == 0)
					{
						ShareString = GetResString("3008");
						return false;
					}

					// The referenced items are copied into a fresh project table, so the caliber
					// filters below see only them.
					ProjectData tempData = new ProjectData();
					DataTable dt = tempData.getProjectData("");
					for(int i = 0; i < rows.Length; i++)
						dt.LoadDataRow(rows[i].ItemArray, true);

					// Each non-empty caliber key of the source item must appear in one of the
					// three key columns of every referenced item. For example, source keys X and Y
					// pass for a child with keys Y and X, but a missing Y fails check 3.
					if(itemData.Rows[0]["cCaliberKey1"].ToString().Length > 0)
					{
						rows = dt.Select("cCaliberKey1='" + itemData.Rows[0]["cCaliberKey1"].ToString() + "' or " +
							"cCaliberKey2='" + itemData.Rows[0]["cCaliberKey1"].ToString() + "' or " +
							"cCaliberKey3='" + itemData.Rows[0]["cCaliberkey1"].ToString() + "'");
						// Fewer matches than rows means at least one referenced item lacks the
						// key, and the key number is appended to message 3009.
						if(rows.Length != dt.Rows.Count)
						{
							ShareString = GetResString("3009") + "1";
							return false;
						}
					}
					if(itemData.Rows[0]["cCaliberKey2"].ToString().Length > 0)
					{
						rows = dt.Select("cCaliberKey1='" + itemData.Rows[0]["cCaliberKey2"].ToString() + "' or " +
							"cCaliberKey2='" + itemData.Rows[0]["cCaliberKey2"].ToString() + "' or " +
							"cCaliberKey3='" + itemData.Rows[0]["cCaliberkey2"].ToString() + "'");
						if(rows.Length != dt.Rows.Count)
						{
							ShareString = GetResString("3009") + "2";
							return false;
						}
					}
					if(itemData.Rows[0]["cCaliberKey3"].ToString().Length > 0)
					{
						rows = dt.Select("cCaliberKey1='" + itemData.Rows[0]["cCaliberKey3"].ToString() + "' or " +
							"cCaliberKey2='" + itemData.Rows[0]["cCaliberKey3"].ToString() + "' or " +
							"cCaliberKey3='" + itemData.Rows[0]["cCaliberkey3"].ToString() + "'");
						if(rows.Length != dt.Rows.Count)
						{
							ShareString = GetResString("3009") + "3";
							return false;
						}
					}
				}
				return true;
			}
			catch(Exception eee)
			{
				throw eee;
			}
		}

		/// <summary>
		/// 校验取数公式
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool CheckFormula(FormulaData data)
		{
			string sExpression="";
			int iRetType=0;
			foreach(DataRow row in data.Tables[0].Rows)
			{
				//校验公式是否有效
				iRetType=0;
				// Placeholders are swapped for sample values first, so the checker sees a complete
				// expression.
				sExpression = GetReplaceKeyExpression(row["cExpression"].ToString());//替换关键字
				if(sExpression.Length == 0)
				{
					// bTypeFlag true selects the budget-value message, and false selects the
					// execution-value message.
					if(Convert.ToBoolean(row["bTypeFlag"]))
					{
						ShareString = "指标：" + row["cTargetCode"] + "的预算数公式没有定义";
					}
					else
					{
						ShareString = "指标：" + row["cTargetCode"] + "的执行数公式没有定义";
					}
					return false;
				}
				try
				{
					//执行数函数校验
					if(Convert.ToBoolean(row["bTypeFlag"])==false)
					{
						// An execution formula (bTypeFlag false) may not call any of these
						// functions. The match is case-insensitive because the text is
						// upper-cased.
						if((sExpression.ToUpper().IndexOf("YSHL(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSJSV(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQCJE(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQCSL(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQCWB(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSFSJE(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSFSSL(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSFSWB(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSFSJG(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSLJFSJE(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSLJFSSL(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSLJFSWB(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQMJE(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQMSL(",0)!=-1)
							|| (sExpression.ToUpper().IndexOf("YSQMWB(",0)!=-1))
						{
							ShareString = GetResString("3010");
							return false;
						}
					}
					// sExpression is passed by ref, so the catch message may show the checker's
					// version while the switch messages show the stored text.
					if(!GetU8FetchCalculate().CheckExpression(ref sExpression,ref iRetType))
					{
						switch (iRetType)
						{
							case 1:
								ShareString = "公式：" + row["cExpression"].ToString() + ",语法错误，请检查标识为'<>'的必填参数及参数个数是否与函数格式一致";
								return false;
							case 2:
								ShareString = "公式：" + row["cExpression"].ToString() + ",计算错误";
								return false;
							case 3:
								ShareString = "公式：" + row["cExpression"].ToString() + ",未知错误";
								return false;
							// A failure with any other code is not reported, and the row passes.
							default:
								break;

						}
					}
				}
				catch(Exception eee)
				{
					// Any exception from the checker fails the formula, and the loop stops at the
					// first failing row.
					ShareString = "业务函数：" + sExpression + "，不存在：" + eee.Message;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 通过公式获得项目之间的参照关系
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private ProjectRelationData GetProjectRelationDataByFormulaData(FormulaData data)
		{
			try
			{
				ProjectRelationData temp = new ProjectRelationData();
				FormulaAccess access = new FormulaAccess(AccountSqlConnectionString);
				// Starts from every stored reference.
				temp = access.GetProjectRelationData();
				//清空此项目的参考关系
				DataRow[] rows = temp.Tables[0].Select("cSourceItem='" + data.Tables[0].Rows[0]["cItemCode"].ToString() + 
					"'");
				// Only the item in the first formula row is cleared, and an empty formula table
				// throws here.
				foreach(DataRow row in rows)
				{
					temp.Tables[0].Rows.Remove(row);
				}

				foreach(DataRow row in data.Tables[0].Rows)
				{
					string sourceitemcode = row["cItemCode"].ToString();
					string targetcode = row["cTargetCode"].ToString();
					//校验项目之间的口径是否正确

					DataTable t = GetProjectListByExpression(row["cExpression"].ToString());
					// Each referenced item and target in the expression becomes one new reference
					// row.
					foreach(DataRow childrow in t.Rows)
					{
						// A formula that refers to its own item must use a target with the same
						// third character. For example, 1A01 and 2A05 both have "A" and pass.
						// Targets shorter than three characters make Substring throw.
						if((sourceitemcode == childrow["cItemCode"].ToString())
							&&(targetcode.Substring(2,1) != childrow["cTargetCode"].ToString().Substring(2,1)))
						{
							AppException ae = new AppException(GetResString("3006"));
							throw ae;
						}
						
						DataRow r = temp.Tables[0].NewRow();
						r["cSourceItem"] = sourceitemcode;
						r["cRelationItem"] = childrow["cItemCode"].ToString();
						r["cSourceTarget"] = targetcode;
						r["cRelationTarget"] = childrow["cTargetCode"].ToString();
						temp.Tables[0].Rows.Add(r);
					}
				}
				// Duplicate references from repeated terms are merged before the data is returned.
				CompressProjectRelationData(ref temp);
				return temp;
			}
			catch(Exception ee)
			{
				// The message is kept in ShareString before the exception is rethrown.
				ShareString = ee.Message;
				throw ee;
			}
		}

		/// <summary>
		/// 压缩DataSet 使统计项目之间的关系数据
		/// </summary>
		/// <param name="data"></param>
		private void CompressTableRelationData(ref DataSet data)
		{
			try
			{
				//去掉引用自身的项目和为NULL的项目
				DataRow[] rows = data.Tables[0].Select(SourceTableID_Field + " is null or " + 
					RelationTableID_Field + " is null or " + SourceTableID_Field + " = " + RelationTableID_Field);
				// The filter removes rows with a null end and rows whose two columns are equal.
				if(rows.Length > 0)
				{
					for(int i = 0; i < rows.Length; i++)
					{
						data.Tables[0].Rows.Remove(rows[i]);
					}
				}
				for(int i = 0; i < data.Tables[0].Rows.Count; i++)
				{
					DataRow row = data.Tables[0].Rows[i];
					DataRow[] rows1 = data.Tables[0].Select(SourceTableID_Field + "='" + row[SourceTableID_Field].ToString() + "' and " +
						RelationTableID_Field + "='" + row[RelationTableID_Field].ToString() + "'");
					// A pair that matches more than one row keeps only the last row Select
					// returns. Rows.Count is reread on every pass, so the bound shrinks as rows
					// go.
					if(rows1.Length > 1)
					{
						for(int j = 0; j < rows1.Length - 1; j++)
							data.Tables[0].Rows.Remove(rows1[j]);
					}
				}
			}
			catch(Exception ee)
			{
				throw ee;
			}
		}

		/// <summary>
		/// 压缩DataSet 使统计项目之间的关系数据
		/// </summary>
		/// <param name="data"></param>
		private void CompressItemsDataSet(ref DataSet data)
		{
			try
			{
				for(int i = 0; i < data.Tables[0].Rows.Count; i++)
				{
					DataRow row = data.Tables[0].Rows[i];
					string Filter = "cSourceItem='" + row["cSourceItem"].ToString() + "' and " +
						"cRelationItem='" + row["cRelationItem"].ToString() + "'";
					// The same merge, but keyed on items only, so rows that differ only by target
					// also collapse to one.
					DataRow[] rows1 = data.Tables[0].Select(Filter);
					if(rows1.Length > 1)
					{
						for(int j = 0; j < rows1.Length - 1; j++)
							data.Tables[0].Rows.Remove(rows1[j]);
					}
				}
			}
			catch(Exception ee)
			{
				throw ee;
			}
		}

		/// <summary>
		/// 压缩DataSet 使统计项目之间的关系数据
		/// </summary>
		/// <param name="data"></param>
		private void CompressProjectRelationData(ref ProjectRelationData data)
		{
			try
			{
				for(int i = 0; i < data.Tables[0].Rows.Count; i++)
				{
					DataRow row = data.Tables[0].Rows[i];
					// The key here is all four columns, so one item may still refer to another
					// item through several targets.
					string Filter = "cSourceItem='" + row["cSourceItem"].ToString() + "' and " +
						"cRelationItem='" + row["cRelationItem"].ToString() + "' and " +
						"cSourceTarget='" + row["cSourceTarget"] + "' and " +
						"cRelationTarget='" + row["cRelationTarget"] + "'";
					DataRow[] rows1 = data.Tables[0].Select(Filter);
					if(rows1.Length > 1)
					{
						for(int j = 0; j < rows1.Length - 1; j++)
							data.Tables[0].Rows.Remove(rows1[j]);
					}
				}
			}
			catch(Exception ee)
			{
				throw ee;
			}
		}


		/// <summary>
		/// GetU8ServiceLibrarys
		/// </summary>
		/// <returns></returns>
		private U8SrvInterface.U8ServiceLibrarysClass GetU8ServiceLibrarys()
		{
			// The service object is created on first use and reused through mU8ServiceLibrarys.
			if(mU8ServiceLibrarys == null)
			{
				mU8ServiceLibrarys = new U8SrvInterface.U8ServiceLibrarysClass();
			}

			return mU8ServiceLibrarys;
		}

		/// <summary>
		/// 替换动态参数
		/// </summary>
		/// <param name="Expression"></param>
		/// <returns></returns>
		private string GetReplaceKeyExpression(string Expression)
		{
			string sExpression = Expression;
			// Archive names are read from the database on every call.
			ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
			Archive[] temp = access.GetArchives();
			// Each archive name and custom parameter is replaced with the text "01". The account
			// id and year become empty, the period type becomes "月份", and the period becomes 1.
			foreach(Archive a in temp)
				sExpression = ReplaceA(sExpression, a.Name, "\"01\"", true);
			sExpression = ReplaceA(sExpression, c_BgVersion, "\"01\"", true);//设置自定义参数的默认值
			sExpression = ReplaceA(sExpression, c_CustomArchiveName, "\"01\"", true);
			sExpression = ReplaceA(sExpression, c_AccountIdKey, "",true);//设置帐套号为空,以替代U8中的 AccountId
			sExpression = ReplaceA(sExpression, c_AccountYearKey, "",true);//设置帐套年

			sExpression = ReplaceA(sExpression, c_PeriodTypeKey, "\"月份\"",true);
			sExpression = ReplaceA(sExpression, c_PeriodKey, "1", true);
			
			return sExpression;
		}

		/// <summary>
		/// 校验公式
		/// </summary>
		/// <param name="Expression"></param>
		/// <returns></returns>
		private bool CheckExpression(string Expression, ref int iRet)
		{
			// The caller's string is not changed, and the result code comes back through iRet.
			return GetU8FetchCalculate().CheckExpression(ref Expression, ref iRet);
		}

		/// <summary>
		/// 该项目是否被参考过
		/// </summary>
		/// <param name="ItemId"></param>
		/// <returns></returns>
		public bool IsReferenceByItemID(string ItemId)
		{
			//获得项目的项目参考关系，检查项目、公式的对应关系
			if(mFormulaAccess.GetProjectRelationDataByRelationProjectID(ItemId).Tables[0].Rows.Count > 0)
				return true;
			else
				if(mFormulaAccess.GetFormulaDataByProjectID(ItemId).Tables[0].Rows.Count > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// 判断项目是否有公式
		/// </summary>
		/// <param name="ItemId"></param>
		/// <returns></returns>
		public bool IsExistsFormulaByItemID(string ItemId)
		{
			// True when the item has at least one formula row.
			if(mFormulaAccess.GetFormulaDataByProjectID(ItemId).Tables[0].Rows.Count > 0)
				return true;
			else
				return false;
		}
	}
}
