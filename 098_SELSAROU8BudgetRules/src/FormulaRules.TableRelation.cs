/*
 * Works on budget formulas and the relations between budget tables. It marks which item and target
 * rows may be edited, checks formula expressions, and updates or deletes formulas. Before a change
 * goes through on inter-table data, it checks that none of the affected items has been submitted
 * and that the table relations contain no loop. GetTableRelationData maps every relation's source
 * and relation items onto their form codes, and CheckTableRelation then walks that map through the
 * recursive CheckTableID. Failures are reported by returning false and putting the message in the
 * shared ShareString, which callers read after a false result.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算公式模块业务处理类
	/// </summary>
	public partial class FormulaRules : RulesBase
	{
        /// <summary>
        /// Adds a bReadOnly column to the passed table and sets it on every row. The table must not
        /// already have that column, and it needs at least one row, because with none the
        /// trailing-comma Remove gets a start index of -1 and throws.
        /// </summary>
        public void CheckEditReadOnlyByItemList(ref DataTable table)
        {
            try
            {
                string itemList = "";

                // Builds a comma-separated list of distinct, quoted item codes. Since each code is
                // compared with its quotes, 'A' is not found inside 'AB'. For example, rows A, B,
                // A give "'A','B'," and then "'A','B'" once the last comma is removed.
                foreach (DataRow row in table.Rows)
                {
                    string quotedItem = QuoteItemCode(row["cItemCode"].ToString());
                    if (itemList.IndexOf(quotedItem) < 0)
                    {
                        itemList += quotedItem + ",";
                    }
                }
                itemList = itemList.Remove(itemList.Length - 1, 1);

                // Loads the formula and form items for the listed codes and merges them into
                // FormulaTarget, which IsDefaultFormula checks for each row further down.
                DataTable FormItemAndTarget = mFormulaAccess.GetBgFormulaItemAndTargetByItemList(itemList);
                DataTable FormsItem = (new BgFormAccess(this.AccountSqlConnectionString)).GetFormsDataItemAndTargetByItemList(itemList);
                DataTable FormulaTarget = this.GetTargetListByFormsAndFormula(FormItemAndTarget, FormsItem);

                strCurItemCode = "";

                // Fetches the formula rows for all listed items once, so that each table row is
                // matched in memory with DataTable.Select rather than by a query per row.
                FormulaData fdata = mFormulaAccess.GetBgFormulaDataByItemList(itemList);
                table.Columns.Add("bReadOnly", typeof(Boolean));

                StringBuilder strb = new StringBuilder();

                foreach (DataRow row in table.Rows)
                {                    
                    // The builder is reused for every row, so it is emptied before the next filter
                    // is written.
                    strb.Remove(0, strb.Length);

                    // A formula row matches when its item is equal, its target is equal or blank,
                    // and each of its three caliber slots matches one of this row's three key/code
                    // pairs. The keys must be equal. If the key is in the listed set, or is two
                    // characters long with a code that has no '@', the formula code may extend the
                    // row code by prefix, be blank, or the row code may be blank. Otherwise the
                    // code must be equal or blank. Example: a row with Department/'01' matches a
                    // formula with Department/'0102', since '0102' is like '01%'.
                    strb.Append("cItemCode='" + row["cItemCode"].ToString() + "' and (cTargetCode='" + row["cTargetCode"].ToString() + "' or cTargetCode='' ) and "
                        + "((((isnull(cCaliberCode1,'') like '" + row["cCaliberCode1"].ToString()
                        + "%'  or isnull(cCaliberCode1,'')='' ) and  isnull(cCaliberKey1,'') ='" + row["cCaliberKey1"].ToString()
                        + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + "or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + row["cCaliberCode1"].ToString() + "'='')) or "
                        + "((isnull(cCaliberCode1,'') = '" + row["cCaliberCode1"].ToString() + "'  or isnull(cCaliberCode1,'')='' ) "
                        + "and  isnull(cCaliberKey1,'') ='" + row["cCaliberKey1"].ToString() 
                        + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode1,'') like '" + row["cCaliberCode2"].ToString() 
                        + "%' or isnull(cCaliberCode1,'')='' ) and  isnull(cCaliberKey1,'') ='"
                        + row["cCaliberKey2"].ToString() 
                        + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') " 
                        + " or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + row["cCaliberCode2"].ToString() 
                        + "'='')) or ((isnull(cCaliberCode1,'') = '" + row["cCaliberCode2"].ToString() 
                        + "'  or isnull(cCaliberCode1,'')='' ) and  isnull(cCaliberKey1,'') ='"
                        + row["cCaliberKey2"].ToString()
                        + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode1,'') like '" + row["cCaliberCode3"].ToString()
                        + "%' or isnull(cCaliberCode1,'')='' )  and  isnull(cCaliberKey1,'') ='"
                        + row["cCaliberKey3"].ToString()
                        + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + " or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" 
                        + row["cCaliberCode3"].ToString() + "'='')) or ((isnull(cCaliberCode1,'') = '" 
                        + row["cCaliberCode3"].ToString() + "' or isnull(cCaliberCode1,'')='' )  and  isnull(cCaliberKey1,'') ='"
                        + row["cCaliberKey3"].ToString()
                        + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) ) and "

                        + "((((isnull(cCaliberCode2,'') like '" + row["cCaliberCode1"].ToString() 
                        + "%'  or isnull(cCaliberCode2,'')='' )  and  isnull(cCaliberKey2,'') ='" 
                        + row["cCaliberKey1"].ToString() 
                        + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + " or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" 
                        + row["cCaliberCode1"].ToString() 
                        + "'='')) or ((isnull(cCaliberCode2,'') = '"+row["cCaliberCode1"].ToString() 
                        + "' or isnull(cCaliberCode2,'')='' ) and  isnull(cCaliberKey2,'') ='"
                        + row["cCaliberKey1"].ToString()
                        + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode2,'') like '" + row["cCaliberCode2"].ToString() 
                        + "%' or isnull(cCaliberCode2,'')='' ) and  isnull(cCaliberKey2,'') ='"
                        + row["cCaliberKey2"].ToString() 
                        + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + " or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" 
                        + row["cCaliberCode2"].ToString() 
                        + "'='')) or ((isnull(cCaliberCode2,'') = '" 
                        + row["cCaliberCode2"].ToString() 
                        + "' or isnull(cCaliberCode2,'')='' ) and  isnull(cCaliberKey2,'') ='" 
                        + row["cCaliberKey2"].ToString()
                        + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode2,'') like '" + row["cCaliberCode3"].ToString() 
                        + "%' or isnull(cCaliberCode2,'')='' ) and  isnull(cCaliberKey2,'') ='" + row["cCaliberKey3"].ToString() 
                        + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + " or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + row["cCaliberCode3"].ToString() 
                        + "'='')) or ((isnull(cCaliberCode2,'') = '" + row["cCaliberCode3"].ToString() 
                        + "' or isnull(cCaliberCode2,'')='' ) and  isnull(cCaliberKey2,'') ='" + row["cCaliberKey3"].ToString()
                        + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) ) and "

                        + "((((isnull(cCaliberCode3,'') like '" + row["cCaliberCode1"].ToString() 
                        + "%' or isnull(cCaliberCode3,'')='' ) and  isnull(cCaliberKey3,'') ='" 
                        + row["cCaliberKey1"].ToString() + "' and ((isnull(cCaliberKey3,'') "
                        + "in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') " 
                        + " or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" 
                        + row["cCaliberCode1"].ToString() + "'='')) or ((isnull(cCaliberCode3,'') = '" + row["cCaliberCode1"].ToString() 
                        + "' or isnull(cCaliberCode3,'')='' ) and  isnull(cCaliberKey3,'') ='" + row["cCaliberKey1"].ToString()
                        + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode3,'') like '" + row["cCaliberCode2"].ToString()
                        + "%'  or isnull(cCaliberCode3,'')='' )  and  isnull(cCaliberKey3,'') ='" + row["cCaliberKey2"].ToString() 
                        + "' and ((isnull(cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') " 
                        + " or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" 
                        + row["cCaliberCode2"].ToString() + "'='')) or ((isnull(cCaliberCode3,'') = '" + row["cCaliberCode2"].ToString() 
                        + "' or isnull(cCaliberCode3,'')='' )  and  isnull(cCaliberKey3,'') ='" + row["cCaliberKey2"].ToString()
                        + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) or"
                        + "(((isnull(cCaliberCode3,'') like '" + row["cCaliberCode3"].ToString()
                        + "%'  or isnull(cCaliberCode3,'')='' )  and  isnull(cCaliberKey3,'') ='" + row["cCaliberKey3"].ToString() 
                        + "' and ((isnull(cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') "
                        + " or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" 
                        + row["cCaliberCode3"].ToString() + "'='')) or ((isnull(cCaliberCode3,'') = '" + row["cCaliberCode3"].ToString() 
                        + "' or isnull(cCaliberCode3,'')='' )  and  isnull(cCaliberKey3,'') ='" + row["cCaliberKey3"].ToString()
                        + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) ) ");

                    // A matching formula marks the row read-only. The later checks can only set
                    // true, so they never undo a true from this step.
                    DataRow[] rs = fdata.Tables[0].Select(strb.ToString());
                    if (rs.Length > 0)
                    {
                        row["bReadOnly"] =true;
                    }
                    else
                    {
                        row["bReadOnly"] = false;
                    }

                    // A row that has a default formula for its item, target and period (converted
                    // to Int16) is also locked.
                    if (this.IsDefaultFormula(row["cItemCode"].ToString(), row["cTargetCode"].ToString(), DataTypeConvert.ConvertToInt16(row[Period_Field]), FormulaTarget))
                    {
                        row["bReadOnly"] = true;
                    } 
                   // These two checks need cTargetCode to be at least four characters long, or
                   // Substring throws. Example: "1105" passes the "11" prefix check, but its
                   // fourth character is '5', so it is locked. "1101" keeps the value set above,
                   // and "1201" is always locked.
                   if (row["cTargetCode"].ToString().Substring(0,2) != "11")
                   {
                       row["bReadOnly"] = true;
                   }

                   if (row["cTargetCode"].ToString().Substring(3, 1) == "5")
                   {
                       row["bReadOnly"] = true;
                   }

                   rs = null;

                }   
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
		/// <summary>
		/// 删除公式
		/// </summary>
		/// <param name="data">删除项目数据</param>
		/// <returns>是否删除成功</returns>
        public bool DeleteFormulaDataByProjectData(ProjectData data)
        {
            return mFormulaAccess.DeleteFormulaDataByProjectData(data);
        }

		/// <summary>
		/// 检查预算公式
		/// </summary>
		/// <returns>true/false 合法与不合法</returns>
        public bool CheckFormula(string Expression)
        {
            // Returns true only when the replaced expression is not empty and the calculation
            // engine reports code 0. Otherwise it returns false and ShareString says why.
            string Expr;
            int   lResult = 0;
            
            // Keys in the expression are replaced before the check, so an expression made only of
            // keys that replace to nothing counts as empty.
            Expr = GetReplaceKeyExpression(Expression);

            if(Expr.Length == 0)
            {
                ShareString = "表达式为空";
                return false;
            }
            try
            {
                // CheckExpression reports through lResult: 1 is a syntax error, 2 a calculation
                // error and 3 an unknown error. A nonzero code other than these leaves the switch,
                // and the method returns true.
                GetU8FetchCalculate().CheckExpression(ref Expr, ref lResult);

                if (lResult != 0)
                {
                    switch (lResult)
                    {
                        case 1:
                            ShareString = "公式：" + Expression + ",语法错误，请检查标识为'<>'的必填参数及参数个数是否与函数格式一致";
                            return false;

                        case 2:
                            ShareString = "公式：" + Expression + ",计算错误";
                            return false;

                        case 3:
                            ShareString = "公式：" + Expression + ",未知错误";
                            return false;
                    }
                }
            }
            catch
            {
                ShareString = "业务函数：" + Expression + "，不存在";
                return false;
            }

            return true;
        }

		/// <summary>
		/// 更新公式
		/// </summary>
        /// <param name="data">修改后公式数据表</param>
        /// <param name="bFlag">表是否为表间表</param>
		/// <returns>成功或失败</returns>
        public bool UpdataFormulaData(FormulaData data, bool bFlag)
        {
            // Returns true only when the update is written. Every rejected check returns false
            // before anything is written, with ShareString set by this code or left to the check
            // that failed.
            ProjectRelationData pdata;//预算关系表业务数据
            MakingAccess makeAccess;//制单业务处理类

            string strItemCode;
            string strItemList;
            try
            {
                // Validates the formula data before any relation or submit-state checks run. A
                // false result ends the update here.
                if(!CheckFormula(data))
                {
                    return false;
                }

                // bFlag marks inter-table data. Only in that case are relations, submit state and
                // table loops checked. The other branch writes straight away.
                if(bFlag)
                {
                    pdata = new ProjectRelationData();
                    makeAccess = new MakingAccess(this.AccountSqlConnectionString);
                    pdata= this.GetProjectRelationDataByFormulaData(data);
                    // With relation rows the order is: caliber check, project relation check,
                    // submit state of the item and its sources, table-loop check, ordering by
                    // ProjectRelationTaxis, and then the update that takes both data sets.
                    if(pdata.Tables[0].Rows.Count >0)
                    {
                        if(!this.CheckItemCaliber(data.Tables[0].Rows[0]["cItemCode"].ToString(),pdata))
                        {
                            return false;
                        }

                        if(this.CheckProjectRelation(pdata)==false)
                        {
                            return false;
                        }

                        strItemCode = data.Tables[0].Rows[0]["cItemCode"].ToString();
                        // The list is kept comma-terminated while GetSourceList appends to it by
                        // ref, so the single Remove afterwards strips exactly one trailing comma.
                        strItemList = QuoteItemCode(strItemCode) + ",";

                        this.GetSourceList(strItemCode, pdata, ref strItemList);
                        strItemList = strItemList.Remove(strItemList.Length - 1, 1);
                        // FormulaState returning false means at least one listed item has been
                        // submitted. Its ShareString, the list of those items, is shown after a
                        // heading.
                        if (!makeAccess.FormulaState(strItemList))
                        {
                            ShareString = "如下项目已经提交：\n" + makeAccess.ShareString;//预算公式已经做过预算,不允许修改!
                            return false;
                        }

                        // The loop check runs on the relation data as it stands, before
                        // ProjectRelationTaxis may rearrange pdata by ref.
                        if(CheckTableRelation(pdata)==false)
                        {
                            return false;
                        }
				
                        if(this.ProjectRelationTaxis(ref pdata))
                        {
                            if(this.mFormulaAccess.UpdateFormulaData(data,pdata))
                            {
                                return true;
                            }
                            else
                            {
                                ShareString = mFormulaAccess.ShareString;
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // With no relation rows, only this item is checked. The comma is added and
                        // then removed, so code A becomes "'A'" in the same form as the longer
                        // list.
                        strItemCode = data.Tables[0].Rows[0]["cItemCode"].ToString();
                        strItemList = QuoteItemCode(strItemCode) + ",";
                        strItemList = strItemList.Remove(strItemList.Length - 1, 1);
                        if (!makeAccess.FormulaState(strItemList))
                        {
                            ShareString = "如下项目已经提交：\n" + makeAccess.ShareString;//预算公式已经做过预算,不允许修改!
                            return false;
                        }

                        if(this.mFormulaAccess.UpdateFormulaData(data))
                        {
                            return true;
                        }
                        else
                        {
                            ShareString = mFormulaAccess.ShareString;
                            return false;
                        }
                    }
                }
                else
                {
                    // Data that is not inter-table skips the formula-state check and is written
                    // directly.
                    if(this.mFormulaAccess.UpdateFormulaData(data))
                    {
                        return true;
                    }
                    else
                    {
                        ShareString = mFormulaAccess.ShareString;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 按项目号删除公式
        /// </summary>
        /// <param name="ProjectID">删除项目号</param>
        /// <param name="bFlag">表是否为表间表</param>
        /// <returns>成功或失败</returns>
        public bool DeleteFormulaDataByProjectID(string ProjectID,bool bFlag)
        {
            try
            {
                // Uses its own FormulaAccess on the account connection string for both the lookup
                // and the delete.
                FormulaAccess access = new FormulaAccess(this.AccountSqlConnectionString);
                // For inter-table data, the project must still have formula rows. The item and all
                // its sources from the full relation data must also not be submitted before the
                // delete runs.
                if (bFlag)
                {
                    FormulaData data = access.GetFormulaDataByProjectID(ProjectID);
                    if (data.Tables[0].Rows.Count > 0)
                    {
                        ProjectRelationData pdata = access.GetProjectRelationData();

                        string strItemCode = data.Tables[0].Rows[0]["cItemCode"].ToString();
                        string strItemList = QuoteItemCode(strItemCode) + ",";

                        this.GetSourceList(strItemCode, pdata, ref strItemList);
                        strItemList = strItemList.Remove(strItemList.Length - 1, 1);

                        MakingAccess makeAccess = new MakingAccess(this.AccountSqlConnectionString);
                        if (!makeAccess.FormulaState(strItemList))
                        {
                            ShareString = "如下项目已经提交：\n" + makeAccess.ShareString;//预算公式已经做过预算,不允许修改!
                            return false;
                        }
                    }
                    else
                    {
                        // No formula rows means the formula is already gone. The caller is asked
                        // to refresh instead of the method deleting nothing.
                        ShareString = "此项目的公式已经被删除，请重新刷新该记录";
                        return false;
                    }
                }
                // The flag is passed on to the delete, which is reached for non-inter-table data
                // without any checks.
                if (access.DeleteFormulaDataByProjectIDAndFlag(ProjectID,bFlag))
                {
                    return true;
                }
                else
                {
                    ShareString = access.ShareString;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // ShareString gets the error text before the exception is rethrown, so a caller
                // that catches it can still read the message.
                ShareString = "系统错误：" + ex.Message;
                throw ex;
            }
        }

		/// <summary>
		/// 取预算表间关系表数据
		/// </summary>
		/// <returns>预算表间关系表数据</returns>
        public DataSet GetTableRelationData()
        {
            // Loads the full relation data and maps it with the form-item overload.
            ProjectRelationData data = mFormulaAccess.GetProjectRelationData();
            DataSet dataset = this.GetTableRelationData(data);

            return dataset;
        }

        /// <summary>
        /// Returns a copy of the relation data with the source and relation form code and name
        /// columns filled from the form item table. A relation item that matches several form items
        /// by prefix becomes several rows, and every path ends in CompressTableRelationData.
        /// </summary>
        public DataSet GetTableRelationData(ProjectRelationData prdata)
        {
            try
            {
                string ItemList = "";
                // The four columns are added to ds, and the loop reads prdata only to build the
                // list, so the rows written below are those of ds.
                DataSet ds = prdata.Copy();
                DataTable table;

                ds.Tables[0].Columns.Add(SourceTableID_Field, typeof(string));
                ds.Tables[0].Columns.Add(RelationTableID_Field, typeof(string));
                ds.Tables[0].Columns.Add(SourceTableName_Field, typeof(string));
                ds.Tables[0].Columns.Add(RelationTableName_Field, typeof(string));

                foreach (DataRow row in prdata.Tables[0].Rows)
                {
                    ItemList += "'" + row["cRelationItem"].ToString() + "','" + row["cSourceItem"].ToString() + "',";
                }

                // The list is empty only when there are no relation rows. In that case the new
                // columns stay empty and ds is compressed and returned.
                if (ItemList.Length > 0)
                {
                    ItemList = ItemList.Remove(ItemList.Length - 1, 1);

                    BgFormAccess access = this.GetBgFormAccess();

                    //根据来源无界面采集项目：
                    table = access.GetProjectFromTable("", "", "");
                }
                else
                {
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }

                if (table.Rows.Count > 0)
                {
                    //如果有表间关系则查出项目来源表
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = ds.Tables[0].Rows[i];
                        // The source item is matched by prefix. Source '01' matches form items
                        // '01' and '0101', and the first match found supplies the form code and
                        // name.
                        string strsql = "cItemCode like '" + row["cSourceItem"].ToString() + "%'";
                        
                        DataRow[] rows;

                        rows = table.Select(strsql);

                        //如果该来源项目存在于预算表中,则将预算表号写入
                        if (rows.Length > 0)
                        {
                            row[SourceTableID_Field] = rows[0]["cFormCode"].ToString();
                            row[SourceTableName_Field] = rows[0]["cFormName"].ToString();

                            // The relation table is filled only when the source item was found. A
                            // row with an unknown source keeps both table IDs empty.
                            strsql = "cItemCode like '" + row["cRelationItem"].ToString() + "%'";
                            DataRow[] rsrows = table.Select(strsql);

                            if (rsrows.Length > 0)
                            {
                                row[RelationTableID_Field] = rsrows[0]["cFormCode"].ToString();
                                row[RelationTableName_Field] = rsrows[0]["cFormName"].ToString();
                                // The relation item is replaced by the full matched code, so later
                                // steps see the form item rather than the prefix.
                                row["cRelationItem"] = rsrows[0]["cItemCode"].ToString();

                                // Each further prefix match gets a row loaded from this row's
                                // values, with that match's form, name and item. Example: relation
                                // '02' matching '0201' in F1 and '0202' in F2 leaves this row on
                                // F1/'0201' and adds one for F2/'0202'.
                                for (int j = 1; j < rsrows.Length; j++)
                                {
                                    DataRow rowr = ds.Tables[0].LoadDataRow(row.ItemArray, true);
                                    rowr[SourceTableID_Field] = rows[0]["cFormCode"].ToString();
                                    rowr[SourceTableName_Field] = rows[0]["cFormName"].ToString();
                                    rowr[RelationTableID_Field] = rsrows[j]["cFormCode"].ToString();
                                    rowr["cRelationItem"] = rsrows[j]["cItemCode"].ToString();
                                    rowr[RelationTableName_Field] = rsrows[j]["cFormName"].ToString();

                                }
                            }
                        }
                    }
                    // Both branches pass ds through CompressTableRelationData before returning it.
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }
                else
                {
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns false at the first relation whose tables form a loop, with ShareString naming
        /// the table. Rows whose source and relation IDs are equal, including both blank, are
        /// skipped. Each checked row starts a new set holding only its relation table, and
        /// CheckTableID then walks the sources that feed it.
        /// </summary>
        public bool CheckTableRelation(ProjectRelationData data)
        {
            DataSet ds = GetTableRelationData(data);
            Hashtable Hashtable;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if(row[SourceTableID_Field].ToString()!=row[RelationTableID_Field].ToString())
                {
                    Hashtable = new Hashtable();
                    Hashtable.Add(row[RelationTableID_Field].ToString(),row[RelationTableID_Field].ToString());
                    if(this.CheckTableID(row[SourceTableID_Field].ToString(),Hashtable,ds)==false)
                    {
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Checks the full stored relation data for loops.
        /// </summary>
        public bool CheckTableRelation()
        {
            ProjectRelationData data = mFormulaAccess.GetProjectRelationData();
            return this.CheckTableRelation(data);
        }

        /// <summary>
        /// Checks the stored relations together with the form/item rows in table, which must have
        /// cFormCode and cItemCode columns.
        /// </summary>
        public bool CheckTableRelation(DataTable table)
        {
            ProjectRelationData data = mFormulaAccess.GetProjectRelationData();
            return this.CheckTableRelation(data, table);
        }

        /// <summary>
        /// Same loop check as the one-argument overload, but over the mapping that includes the
        /// extra rows of table.
        /// </summary>
        public bool CheckTableRelation(ProjectRelationData data, DataTable table)
        {
            DataSet ds = GetTableRelationData(data, table);
            Hashtable Hashtable;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (row[SourceTableID_Field].ToString() != row[RelationTableID_Field].ToString())
                {
                    Hashtable = new Hashtable();
                    Hashtable.Add(row[RelationTableID_Field].ToString(), row[RelationTableID_Field].ToString());
                    if (this.CheckTableID(row[SourceTableID_Field].ToString(), Hashtable, ds) == false)
                    {
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Same mapping as the single-argument overload, except that table1's form/item pairs are
        /// added to the form table first. GetTableAndItem then leaves every cFormName blank, so
        /// both name columns in the result are empty strings.
        /// </summary>
        public DataSet GetTableRelationData(ProjectRelationData prdata, DataTable table1)
        {
            try
            {
                string ItemList = "";
                DataSet ds = prdata.Copy();
                DataTable table;

                ds.Tables[0].Columns.Add(SourceTableID_Field, typeof(string));
                ds.Tables[0].Columns.Add(RelationTableID_Field, typeof(string));
                ds.Tables[0].Columns.Add(SourceTableName_Field, typeof(string));
                ds.Tables[0].Columns.Add(RelationTableName_Field, typeof(string));

                foreach (DataRow row in prdata.Tables[0].Rows)
                {
                    ItemList += "'" + row["cRelationItem"].ToString() + "','" + row["cSourceItem"].ToString() + "',";
                }

                if (ItemList.Length > 0)
                {
                    ItemList = ItemList.Remove(ItemList.Length - 1, 1);

                    BgFormAccess access = this.GetBgFormAccess();

                    //根据来源无界面采集项目：
                    table = access.GetProjectFromTable("", "", "");
                    // Each row of table1 is added as a form item with a blank name, so items not
                    // yet saved still take part in the matching.
                    foreach (DataRow row in table1.Rows)
                    {
                        DataRow rowTemp = table.NewRow();
                        rowTemp["cFormCode"] = row["cFormCode"];
                        rowTemp["cItemCode"] = row["cItemCode"];
                        rowTemp["cFormName"] = "";
                        table.Rows.Add(rowTemp);
                    }
                    // Collapses the merged table to distinct form/item pairs and drops rows with a
                    // blank item or form code.
                    table = this.GetTableAndItem(table);
                }
                else
                {
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }

                if (table.Rows.Count > 0)
                {
                    //如果有表间关系则查出项目来源表
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = ds.Tables[0].Rows[i];
                        string strsql = "cItemCode like '" + row["cSourceItem"].ToString() + "%'";

                        DataRow[] rows;

                        rows = table.Select(strsql);

                        //如果该来源项目存在于预算表中,则将预算表号写入
                        if (rows.Length > 0)
                        {
                            row[SourceTableID_Field] = rows[0]["cFormCode"].ToString();
                            row[SourceTableName_Field] = rows[0]["cFormName"].ToString();

                            strsql = "cItemCode like '" + row["cRelationItem"].ToString() + "%'";
                            DataRow[] rsrows = table.Select(strsql);

                            if (rsrows.Length > 0)
                            {
                                row[RelationTableID_Field] = rsrows[0]["cFormCode"].ToString();
                                row[RelationTableName_Field] = rsrows[0]["cFormName"].ToString();
                                row["cRelationItem"] = rsrows[0]["cItemCode"].ToString();

                                for (int j = 1; j < rsrows.Length; j++)
                                {
                                    DataRow rowr = ds.Tables[0].LoadDataRow(row.ItemArray, true);
                                    rowr[SourceTableID_Field] = rows[0]["cFormCode"].ToString();
                                    rowr[SourceTableName_Field] = rows[0]["cFormName"].ToString();
                                    rowr[RelationTableID_Field] = rsrows[j]["cFormCode"].ToString();
                                    rowr["cRelationItem"] = rsrows[j]["cItemCode"].ToString();
                                    rowr[RelationTableName_Field] = rsrows[j]["cFormName"].ToString();

                                }
                            }
                        }
                    }
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }
                else
                {
                    this.CompressTableRelationData(ref ds);
                    return ds;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Doubles embedded single quotes and wraps the code in quotes. For example, O'B becomes
        /// 'O''B', and null becomes ''.
        /// </summary>
        private static string QuoteItemCode(string code)
        {
            return "'" + (code == null ? "" : code.Replace("'", "''")) + "'";
        }

        /// <summary>
        /// Builds a new three-column table of distinct cFormCode/cItemCode pairs with cFormName set
        /// to "". Each pair is checked against the rows already added, so two rows F1/01 give one
        /// row. A row with a blank item or form is skipped.
        /// </summary>
        private DataTable GetTableAndItem(DataTable dt)
        {
            DataTable table = new DataTable();
            table.Columns.Add("cFormCode", typeof(string));
            table.Columns.Add("cFormName", typeof(string));
            table.Columns.Add("cItemCode", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                if (row["cItemCode"].ToString() != "" && row["cFormCode"].ToString() != "")
                {
                    string strWhere = "cFormCode='" + row["cFormCode"].ToString() + "' and cItemCode='" + row["cItemCode"].ToString() + "'";
                    DataRow[] ChkRows = table.Select(strWhere);
                    if (ChkRows.Length <= 0)
                    {
                        DataRow rowNew = table.NewRow();
                        rowNew["cFormCode"] = row["cFormCode"];
                        rowNew["cItemCode"] = row["cItemCode"];
                        rowNew["cFormName"] = "";
                        table.Rows.Add(rowNew);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Depth-first walk up the relations. For every row whose relation table is TableID, its
        /// source table must not already be on the path in ParentTables. A source that is itself a
        /// relation table is pushed, searched recursively and then popped, so the set only holds
        /// the current path. Example: rows A→B and B→A. The caller passes {B} with table A, the row
        /// with relation A has source B, and B is in the set, so it returns false naming B.
        /// </summary>
        public bool CheckTableID(string TableID, Hashtable ParentTables, DataSet data)
        {
            DataRow[] rows;

            rows = data.Tables[0].Select("RelationTableID='" + TableID + "' ");

            foreach (DataRow row in rows)
            {
                string table = row[SourceTableID_Field].ToString();

                if (ParentTables.Contains(table))
                {
                    string parent;
                    parent = ParentTables[table].ToString();
                    // The value stored for a key equals the key, so the message names the table
                    // that closed the loop.
                    ShareString = "预算表：" + parent + " 定义死循环";
                    return false;
                }
                else
                {
                    table = row[SourceTableID_Field].ToString();

                    DataRow[] mrows = data.Tables[0].Select("RelationTableID ='" + table + "' ");

                    // A source that never appears as a relation table has nothing above it, so it
                    // is neither pushed nor searched.
                    if (mrows.Length > 0)
                    {
                        ParentTables.Add(table, table);
                        
                        if(this.CheckTableID(table, ParentTables, data)==false)
                        {
                            // The table is removed on the failing path as well, so the set is back
                            // to its state before the push when the false result returns.
                            ParentTables.Remove(table);
                            return false;
                        }

                        ParentTables.Remove(table);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes a VBScript job that creates the U8BGFetch.FetchCalc object and calls Fetch with
        /// the login's server and account ID as quoted strings and the year ID as a bare literal.
        /// "on error resume next" makes the script continue past runtime errors. The data is then
        /// saved through FetchJobAccess, and its message is copied on failure.
        /// </summary>
        public bool UpdateFetchJobData(FetchJobData data)
        {
            try
            {
                data.Script = "dim obj, strServer,strAccID,strYearID\non error resume next\nstrServer=\"" + mLogin.Server
                    + "\"\nstrAccID=\"" + mLogin.AccountID
                    + "\"\nstrYearID=" + mLogin.YearID
                    + "\nset obj=CreateObject(\"U8BGFetch.FetchCalc\")\nobj.Fetch strServer,strAccID,strYearID\nset obj=nothing";

                FetchJobAccess access = new FetchJobAccess(mLogin);

                if (access.UpdateFetchJobData(data))
                {
                    return true;
                }
                else
                {
                    ShareString = access.ShareString;
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the jobs named JobName through FetchJobAccess. On failure it copies that class's
        /// message into ShareString and returns false.
        /// </summary>
        public bool DeleteFetchJobByJobName(string JobName)
        {
            FetchJobAccess access = new FetchJobAccess(mLogin);
            if (access.DeleteJobs(JobName))
            {
                return true;
            }
            else
            {
                ShareString = access.ShareString;
                return false;
            }
        }
	}
}
