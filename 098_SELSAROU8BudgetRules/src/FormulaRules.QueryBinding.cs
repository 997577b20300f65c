/*
 * Builds row filter text over budget rows keyed by item code, target code, version and up to three
 * caliber key/code pairs, evaluates formula text, and writes computed values back into a
 * BudgetData table. BindQueryString1 gathers one item's rows into an item list and a caliber
 * condition with one group per distinct key. GetBgFormsQueryString and GetFormsQuerySql build
 * per-row conditions that let a stored row match the row's keys in any of the three caliber
 * positions. ReplaceExprKey puts a row's codes, version and period into a formula, and
 * GetExpressionValue evaluates such text through GetU8FetchCalculate, leaving failure text in
 * ShareString. BudgetDataBind merges one computed value into the first matching row or a new one,
 * and isExistsRow compares rows on the same nine key fields.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using System.Text;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 通用报表计算。W
    /// </summary>
    public partial class FormulaRules : RulesBase
    {
        #region private function

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted literal in filter
        /// text, e.g. O'Brien becomes O''Brien. A null object or DBNull converts to an empty string
        /// first, so the result is never null.
        /// </summary>
        private static string EscapeQuote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Reads the rows of dt for sItemCode and fills two ref outputs: the quoted item list and
        /// an " and (...)" caliber condition. It returns false with a message in ShareString when
        /// no row passes the target filter. Each ref output is written only when there is something
        /// to put in it. So on false, and for the condition when no caliber codes were found, the
        /// caller's values stay as they were.
        /// </summary>
        private bool BindQueryString1(DataTable dt, ref string strItemList, ref string strCaliberfor, string sItemCode)
        {
            // sbq holds quoted item codes, sbcal1..3 hold the quoted codes collected for caliber
            // key slots 1..3, and sbf holds the finished condition. Each list entry is written as
            // 'code', with a trailing comma that is cut off before use.
            StringBuilder sbq = new StringBuilder();
            StringBuilder sbcal1 = new StringBuilder();
            StringBuilder sbcal2 = new StringBuilder();
            StringBuilder sbcal3 = new StringBuilder();
            StringBuilder sbf = new StringBuilder();
            string sCaliberKey1 = "";
            string sCaliberKey2 = "";
            string sCaliberKey3 = "";

            // Only rows whose cItemCode equals sItemCode are read; when none match, the loop does
            // nothing and the method returns false.
            DataRow[] drr = dt.Select("cItemCode='" + EscapeQuote(sItemCode) + "'");
            foreach (DataRow dr in drr)
            {
                // Rows whose target code has 5 as its fourth character add nothing at all, neither
                // item code nor caliber keys. Substring throws when a target code is shorter than
                // four characters.
                if (dr["cTargetCode"].ToString().Substring(3, 1) != "5")
                {
                    // Searching for the quoted form keeps each item code in the list once. The
                    // quotes on both sides make the search hit whole entries only, not parts of
                    // longer codes.
                    if (sbq.ToString().IndexOf("'" + EscapeQuote(dr["cItemCode"]) + "'") <= -1)
                    {
                        sbq.Append("'" + EscapeQuote(dr["cItemCode"]) + "',");
                    }
                    // Each non-empty key not already held in a slot fills the first empty slot among
                    // sCaliberKey1..3, in the order the rows are read. The second key of a row is
                    // read only when its first key is set, and the third only when its second is set.
                    if (dr["cCaliberKey1"].ToString() != "")
                    {
                        if (sCaliberKey1 == "")
                        {
                            sCaliberKey1 = dr["cCaliberKey1"].ToString();
                        }
                        else if (sCaliberKey2 == "" && dr["cCaliberKey1"].ToString() != sCaliberKey1)
                        {
                            sCaliberKey2 = dr["cCaliberKey1"].ToString();
                        }
                        else if (sCaliberKey3 == "" && dr["cCaliberKey1"].ToString() != sCaliberKey1 && dr["cCaliberKey1"].ToString() != sCaliberKey2)
                        {
                            sCaliberKey3 = dr["cCaliberKey1"].ToString();
                        }
                        // The code goes to the list of the slot that holds this key. When three
                        // different keys already fill the slots, a fourth key matches none of them
                        // and its code is dropped. For example, with keys read in the order A, B,
                        // C, D, the codes that come with D end up in no list.
                        if (dr["cCaliberCode1"].ToString() != "")
                        {
                            if (dr["cCaliberKey1"].ToString() == sCaliberKey1)
                            {
                                // The search text includes the quotes and trailing comma of a
                                // stored entry, so each code is appended once per slot. For
                                // example, '01' is added once even if many rows carry it, and it
                                // is not confused with '011'.
                                if (sbcal1.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode1"]) + "',") <= -1)
                                {
                                    sbcal1.Append("'" + EscapeQuote(dr["cCaliberCode1"]) + "',");
                                }
                            }
                            else if (dr["cCaliberKey1"].ToString() == sCaliberKey2)
                            {
                                if (sbcal2.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode1"]) + "',") <= -1)
                                {
                                    sbcal2.Append("'" + EscapeQuote(dr["cCaliberCode1"]) + "',");
                                }
                            }
                            else if (dr["cCaliberKey1"].ToString() == sCaliberKey3)
                            {
                                if (sbcal3.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode1"]) + "',") <= -1)
                                {
                                    sbcal3.Append("'" + EscapeQuote(dr["cCaliberCode1"]) + "',");
                                }
                            }
                        }
                        if (dr["cCaliberKey2"].ToString() != "")
                        {
                            if (sCaliberKey1 == "")
                            {
                                sCaliberKey1 = dr["cCaliberKey2"].ToString();
                            }
                            else if (sCaliberKey2 == "" && dr["cCaliberKey2"].ToString() != sCaliberKey1)
                            {
                                sCaliberKey2 = dr["cCaliberKey2"].ToString();
                            }
                            else if (sCaliberKey3 == "" && dr["cCaliberKey2"].ToString() != sCaliberKey1 && dr["cCaliberKey2"].ToString() != sCaliberKey2)
                            {
                                sCaliberKey3 = dr["cCaliberKey2"].ToString();
                            }
                            if (dr["cCaliberCode2"].ToString() != "")
                            {
                                if (dr["cCaliberKey2"].ToString() == sCaliberKey1)
                                {
                                    if (sbcal1.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode2"]) + "',") <= -1)
                                    {
                                        sbcal1.Append("'" + EscapeQuote(dr["cCaliberCode2"]) + "',");
                                    }
                                }
                                else if (dr["cCaliberKey2"].ToString() == sCaliberKey2)
                                {
                                    if (sbcal2.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode2"]) + "',") <= -1)
                                    {
                                        sbcal2.Append("'" + EscapeQuote(dr["cCaliberCode2"]) + "',");
                                    }
                                }
                                else if (dr["cCaliberKey2"].ToString() == sCaliberKey3)
                                {
                                    if (sbcal3.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode2"]) + "',") <= -1)
                                    {
                                        sbcal3.Append("'" + EscapeQuote(dr["cCaliberCode2"]) + "',");
                                    }
                                }
                            }
                            if (dr["cCaliberKey3"].ToString() != "")
                            {
                                if (sCaliberKey1 == "")
                                {
                                    sCaliberKey1 = dr["cCaliberKey3"].ToString();
                                }
                                else if (sCaliberKey2 == "" && dr["cCaliberKey3"].ToString() != sCaliberKey1)
                                {
                                    sCaliberKey2 = dr["cCaliberKey3"].ToString();
                                }
                                else if (sCaliberKey3 == "" && dr["cCaliberKey3"].ToString() != sCaliberKey1 && dr["cCaliberKey3"].ToString() != sCaliberKey2)
                                {
                                    sCaliberKey3 = dr["cCaliberKey3"].ToString();
                                }
                                if (dr["cCaliberCode3"].ToString() != "")
                                {
                                    if (dr["cCaliberKey3"].ToString() == sCaliberKey1)
                                    {
                                        if (sbcal1.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode3"]) + "',") <= -1)
                                        {
                                            sbcal1.Append("'" + EscapeQuote(dr["cCaliberCode3"]) + "',");
                                        }
                                    }
                                    else if (dr["cCaliberKey3"].ToString() == sCaliberKey2)
                                    {
                                        if (sbcal2.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode3"]) + "',") <= -1)
                                        {
                                            sbcal2.Append("'" + EscapeQuote(dr["cCaliberCode3"]) + "',");
                                        }
                                    }
                                    else if (dr["cCaliberKey3"].ToString() == sCaliberKey3)
                                    {
                                        if (sbcal3.ToString().IndexOf("'" + EscapeQuote(dr["cCaliberCode3"]) + "',") <= -1)
                                        {
                                            sbcal3.Append("'" + EscapeQuote(dr["cCaliberCode3"]) + "',");
                                        }
                                    }
                                }
                            }


                        }


                    }
                }
            }



            // Each slot with codes becomes a group that holds when any of the three stored
            // key/code positions carries the slot's key with one of its codes; groups are joined
            // with and. Example: slot 1 Department with '01','02' and slot 2 Project with 'P1'
            // give (position 1, 2 or 3 is Department with a code in ('01','02')) and (position 1,
            // 2 or 3 is Project with 'P1'). Slot 2 is read only when slot 1 has codes, and slot 3
            // only when slot 2 has.
            if (sbcal1.Length > 0)
            {
                // Drops the trailing comma so the list can stand inside in (...).
                sbcal1.Remove(sbcal1.Length - 1, 1);
                sbf.Append("(   ((isnull(cCaliberKey1,'')='" + EscapeQuote(sCaliberKey1) + "' and isnull(cCaliberCode1,'') IN (" + sbcal1.ToString() + ")))" +
                    "or ((isnull(cCaliberKey2,'')='" + EscapeQuote(sCaliberKey1) + "' and isnull(cCaliberCode2,'') in (" + sbcal1.ToString() + ")))" +
                    "or ((isnull(cCaliberKey3,'')='" + EscapeQuote(sCaliberKey1) + "' and isnull(cCaliberCode3,'') in (" + sbcal1.ToString() + ")))) ");
                if (sbcal2.Length > 0)
                {
                    sbcal2.Remove(sbcal2.Length - 1, 1);
                    sbf.Append("and(   ((isnull(cCaliberKey1,'')='" + EscapeQuote(sCaliberKey2) + "' and isnull(cCaliberCode1,'') IN (" + sbcal2.ToString() + ")))" +
                        "or ((isnull(cCaliberKey2,'')='" + EscapeQuote(sCaliberKey2) + "' and isnull(cCaliberCode2,'') in (" + sbcal2.ToString() + ")))" +
                        "or ((isnull(cCaliberKey3,'')='" + EscapeQuote(sCaliberKey2) + "' and isnull(cCaliberCode3,'') in (" + sbcal2.ToString() + ")))) ");
                    if (sbcal3.Length > 0)
                    {
                        sbcal3.Remove(sbcal3.Length - 1, 1);
                        sbf.Append("and(   ((isnull(cCaliberKey1,'')='" + EscapeQuote(sCaliberKey3) + "' and isnull(cCaliberCode1,'') IN (" + sbcal3.ToString() + ")))" +
                         "or ((isnull(cCaliberKey2,'')='" + EscapeQuote(sCaliberKey3) + "' and isnull(cCaliberCode2,'') in (" + sbcal3.ToString() + ")))" +
                         "or ((isnull(cCaliberKey3,'')='" + EscapeQuote(sCaliberKey3) + "' and isnull(cCaliberCode3,'') in (" + sbcal3.ToString() + ")))) ");
                    }
                }
            }
            // The result begins with " and ", so it only forms valid filter text after another
            // condition. When no slot gathered codes, strCaliberfor keeps whatever the caller
            // passed in.
            if (sbf.Length > 0)
            {
                strCaliberfor = " and (" + sbf.ToString() + ")";

            }
            // sbq is empty only when no row for the item passed the target filter. In that case no
            // slot can hold codes either, so neither ref output has been changed.
            if (sbq.Length <= 0)
            {
                ShareString = "传入的预算数据为空";
                return false;
            }
            else
            {
                // Removes the trailing comma, so the text 'A01', becomes 'A01', ready to go into
                // an in (...) list.
                strItemList = sbq.Remove(sbq.Length - 1, 1).ToString();
                return true;
            }
        }

        /// <summary>
        /// 替换表达式里面的关键值
        /// </summary>
        private string ReplaceExprKey(string sExpr, DataRow row, string sPeriodType, int iPeriod, string sVer)
        {
            // Rewrites a formula for one budget row through successive ReplaceA calls: spaces
            // first, then the three caliber slots, the version, the account keys, and finally the
            // period type and number. Each call works on the output of the one before, so the
            // order of the steps decides what text later steps see.
            string s = sExpr;
            s = ReplaceA(s, " ", "", false);
            //替换预算表关键字
            string sArchiveName;
            string sArchiveCode;
            // For a slot with a key, the name GetArchivesItem gives for that key is replaced by
            // the row's code in double quotes, so a code 01 turns that name into "01". An empty
            // name leaves the formula untouched for this slot.
            if (row["cCaliberKey1"].ToString() != "")
            {
                sArchiveName = GetArchivesItem(row["cCaliberKey1"].ToString()).Name;
                sArchiveCode = "\"" + row["cCaliberCode1"].ToString() + "\"";
                if (sArchiveName != "")
                {
                    s = ReplaceA(s, sArchiveName, sArchiveCode);
                }
            }
            else
            {
                // A slot without a key hands every archive name from GetArchives to ReplaceA with
                // an empty quoted string. This pass runs before the later slots, so when slot 1 is
                // empty, a name that slot 2 or 3 would fill has already been through it.
                foreach (Archive arch in GetArchives())
                {
                    s = ReplaceA(s, arch.Name, "\"\"");
                }
            }
            if (row["cCaliberKey2"].ToString() != "")
            {
                sArchiveName = GetArchivesItem(row["cCaliberKey2"].ToString()).Name;
                sArchiveCode = "\"" + row["cCaliberCode2"].ToString() + "\"";
                if (sArchiveName != "")
                {
                    s = ReplaceA(s, sArchiveName, sArchiveCode);
                }
            }
            else
            {
                foreach (Archive arch in GetArchives())
                {
                    s = ReplaceA(s, arch.Name, "\"\"");
                }
            }
            if (row["cCaliberKey3"].ToString() != "")
            {
                sArchiveName = GetArchivesItem(row["cCaliberKey3"].ToString()).Name;
                sArchiveCode = "\"" + row["cCaliberCode3"].ToString() + "\"";
                if (sArchiveName != "")
                {
                    s = ReplaceA(s, sArchiveName, sArchiveCode);
                }
            }
            else
            {
                foreach (Archive arch in GetArchives())
                {
                    s = ReplaceA(s, arch.Name, "\"\"");
                }
            }
            // The version goes in as a quoted string, while the two account keys are replaced by
            // nothing.
            s = ReplaceA(s, c_BgVersion, "\"" + sVer + "\"");

            s = ReplaceA(s, c_AccountIdKey, "");
            s = ReplaceA(s, c_AccountYearKey, "");
            #region 替换周期
            // Only the period types 年, 季 and 月 are mapped, to the quoted words 年份, 季度 and 月份. For
            // any other value no replacement is made for c_PeriodTypeKey.
            switch (sPeriodType)
            {
                case "年":
                    s = ReplaceA(s, c_PeriodTypeKey, "\"年份\"");
                    break;
                case "季":
                    s = ReplaceA(s, c_PeriodTypeKey, "\"季度\"");
                    break;
                case "月":
                    s = ReplaceA(s, c_PeriodTypeKey, "\"月份\"");
                    break;
            }
            // The period number goes in unquoted, so period 3 becomes the bare number 3 in the
            // formula.
            s = ReplaceA(s, c_PeriodKey, iPeriod.ToString());
            #endregion
            return s;
        }
        /// <summary>
        /// 通过Parser解析表达式并返回值
        /// </summary>
        /// <param name="Expression">需解析的表达式</param>
        /// <param name="vRet">返回值(0,sucess******,1表达式错误,2系统错误)</param>
        public object GetExpressionValue(string Expression, ref int vRet)
        {
            try
            {
                // Expression is a by-value parameter of this method, so any change the evaluator
                // makes through its ref parameter stays local. vRet is handed straight through, so
                // on success its code comes from the evaluator.
                return GetU8FetchCalculate().GetExpressionValue(ref Expression, ref vRet);
            }
            catch (System.Exception e)
            {
                // Any exception, including one from GetU8FetchCalculate itself, ends here. The
                // message goes to ShareString, vRet becomes 2 and a boxed 0 is returned. Since 0
                // can also be a real result, vRet is what tells the two apart.
                ShareString = e.Message;
                vRet = 2;
                return 0;
            }
        }
        /// <summary>
        /// 从预算表中 单个预算项目取符合条件的行数
        /// </summary>
        private string GetBgFormsQueryString(DataRow row, string sTargetCode)
        {
            string sCode = "";
            // An empty sTargetCode means the row's own target code is used; any other value
            // replaces it in the filter.
            if (sTargetCode == "")
            {
                sCode = row["cTargetCode"].ToString();
            }
            else
            {
                sCode = sTargetCode;
            }
            StringBuilder sb = new StringBuilder();
            // Builds three and-ed groups, one for each stored caliber position 1..3. In each
            // group, one of the row's three key/code pairs must match, and the stored key must
            // equal the row key. The stored code must start with the row code when the key is in
            // the listed set, or is two characters long with no @ in the stored code. For keys
            // outside the list the codes must be equal. Terms comparing a row code with an empty
            // string loosen these tests when that code is empty. Example: row key1 Department,
            // code1 01 matches a stored Department row with code 0101.
            sb.Append("cItemCode='" + EscapeQuote(row["cItemCode"]) + "' and cTargetCode='" + EscapeQuote(sCode) + "'" +
            " and ((((isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode1"]) +
            "%'  or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' ) and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode1"]) + "'='')) " +
            "or ((isnull(cCaliberCode1,'') = '" + EscapeQuote(row["cCaliberCode1"]) + "'  or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' ) and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode2"]) +
            "%' or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' ) and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode2"]) + "'='')) " +
            "or ((isnull(cCaliberCode1,'') = '" + EscapeQuote(row["cCaliberCode2"]) + "'  or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' ) and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode3"]) +
            "%' or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' )  and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and ((isnull(cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode3"]) + "'='')) " +
            "or ((isnull(cCaliberCode1,'') = '" + EscapeQuote(row["cCaliberCode3"]) + "' or '" + EscapeQuote(row["cCaliberCode1"]) + "'='' )  and  isnull(cCaliberKey1,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and isnull(cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            ") " +
            "and ((((isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode1"]) +
            "%'  or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' )  and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode1"]) + "'='')) " +
            "or ((isnull(cCaliberCode2,'') = '" + EscapeQuote(row["cCaliberCode1"]) + "' or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' ) and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode2"]) + "%' or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' ) and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode2"]) + "'='')) " +
            "or ((isnull(cCaliberCode2,'') = '" + EscapeQuote(row["cCaliberCode2"]) + "' or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' ) and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode3"]) +
            "%' or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' ) and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and ((isnull(cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode3"]) + "'='')) " +
            "or ((isnull(cCaliberCode2,'') = '" + EscapeQuote(row["cCaliberCode3"]) + "' or '" + EscapeQuote(row["cCaliberCode2"]) + "'='' ) and  isnull(cCaliberKey2,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and isnull(cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            ") " +
            "and ((((isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode1"]) +
            "%' or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' ) and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and ((isnull(cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode1"]) + "'='')) " +
            "or ((isnull(cCaliberCode3,'') = '" + EscapeQuote(row["cCaliberCode1"]) + "' or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' ) and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey1"]) + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode2"]) + "%' " +
            " or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' )  and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and ((isnull(cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode2"]) + "'='')) " +
            "or ((isnull(cCaliberCode3,'') = '" + EscapeQuote(row["cCaliberCode2"]) + "' or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' )  and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey2"]) + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            "or(((isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode3"]) +
            "%'  or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' )  and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and ((isnull(cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')  or ( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + EscapeQuote(row["cCaliberCode3"]) + "'='')) " +
            "or ((isnull(cCaliberCode3,'') = '" + EscapeQuote(row["cCaliberCode3"]) + "' or '" + EscapeQuote(row["cCaliberCode3"]) + "'='' )  and  isnull(cCaliberKey3,'') ='" + EscapeQuote(row["cCaliberKey3"]) + "' and isnull(cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))) " +
            ") "
            );
            return sb.ToString();
        }
        /// <summary>
        /// 预算表行是否重复
        /// </summary>
        private bool isExistsRow(DataRow nrow, DataRow[] rows)
        {
            // Returns true as soon as any row in rows agrees with nrow on item, target, version
            // and all six caliber fields. Fields are compared as strings, so a null field and an
            // empty one count as equal. An empty array gives false.
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i]["cItemCode"].ToString() == nrow["cItemCode"].ToString() &&
                     rows[i]["cTargetCode"].ToString() == nrow["cTargetCode"].ToString() &&
                     rows[i]["cVersionCode"].ToString() == nrow["cVersionCode"].ToString() &&
                     rows[i]["cCaliberKey1"].ToString() == nrow["cCaliberKey1"].ToString() &&
                     rows[i]["cCaliberCode1"].ToString() == nrow["cCaliberCode1"].ToString() &&
                     rows[i]["cCaliberKey2"].ToString() == nrow["cCaliberKey2"].ToString() &&
                     rows[i]["cCaliberCode2"].ToString() == nrow["cCaliberCode2"].ToString() &&
                     rows[i]["cCaliberKey3"].ToString() == nrow["cCaliberKey3"].ToString() &&
                     rows[i]["cCaliberCode3"].ToString() == nrow["cCaliberCode3"].ToString())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 计算单对象  rows对象包含需要计算的公式,增加到预算表对象中
        /// </summary>
        private void BudgetDataBind(DataRow calcrow, ref BudgetData data)
        {
            // Rows whose target code has 14, 15, 34, 35, 44 or 45 as its third and fourth
            // characters are left out of data. Substring throws when the target code is shorter
            // than four characters.
            if (calcrow["cTargetCode"].ToString().Substring(2, 2) == "14" ||
                calcrow["cTargetCode"].ToString().Substring(2, 2) == "15" ||
                calcrow["cTargetCode"].ToString().Substring(2, 2) == "34" ||
                calcrow["cTargetCode"].ToString().Substring(2, 2) == "35" ||
                calcrow["cTargetCode"].ToString().Substring(2, 2) == "44" ||
                calcrow["cTargetCode"].ToString().Substring(2, 2) == "45")
            {
                return;
            }

            // Finds an existing row of the first table. Item, target and version must be equal,
            // and each caliber column must either be null or equal calcrow's value. A stored empty
            // string is not null, so it matches only an empty value in calcrow.
            string strsql = "cItemCode='" + EscapeQuote(calcrow["cItemCode"]) + "' and cTargetCode='" + EscapeQuote(calcrow["cTargetCode"]) + "' " +
                 "and (cCaliberCode1 is null or cCaliberCode1='" + EscapeQuote(calcrow["cCaliberCode1"]) + "') " +
                 "and (cCaliberCode2 is null or cCaliberCode2='" + EscapeQuote(calcrow["cCaliberCode2"]) + "') " +
                 "and (cCaliberCode3 is null or cCaliberCode3='" + EscapeQuote(calcrow["cCaliberCode3"]) + "') " +
                 "and (cCaliberKey1 is null or cCaliberKey1='" + EscapeQuote(calcrow["cCaliberKey1"]) + "') " +
                 "and (cCaliberKey2 is null or cCaliberKey2='" + EscapeQuote(calcrow["cCaliberKey2"]) + "') " +
                 "and (cCaliberKey3 is null or cCaliberKey3='" + EscapeQuote(calcrow["cCaliberKey3"]) + "') " +
                 "and cVersionCode='" + EscapeQuote(calcrow["cVersionCode"]) + "'";
            DataRow[] rrow = data.Tables[0].Select(strsql);
            DataRow nrow = null;
            // Only the first match is updated. Its key fields are overwritten with calcrow's
            // values as strings, which turns nulls into empty strings.
            if (rrow.Length > 0)
            {
                rrow[0]["cItemCode"] = calcrow["cItemCode"].ToString();
                rrow[0]["cTargetCode"] = calcrow["cTargetCode"].ToString();
                rrow[0]["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
                rrow[0]["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
                rrow[0]["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
                rrow[0]["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
                rrow[0]["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
                rrow[0]["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
                rrow[0]["cVersionCode"] = calcrow["cVersionCode"].ToString();
            }
            else
            {
                // The new row is filled here but added to the table only inside the period
                // branches below. So a period type other than 年, 季 or 月 adds no row.
                nrow = data.Tables[0].NewRow();
                nrow["cItemCode"] = calcrow["cItemCode"].ToString();
                nrow["cTargetCode"] = calcrow["cTargetCode"].ToString();
                nrow["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
                nrow["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
                nrow["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
                nrow["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
                nrow["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
                nrow["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
                nrow["cVersionCode"] = calcrow["cVersionCode"].ToString();
            }

            // The target column depends on the period type: a year value lands in fPeriod1, a
            // quarter value in the first month column of that quarter, and a month value in its
            // own column.
            switch (calcrow[PeriodType_Field].ToString())
            {

                case "年":
                    if (rrow.Length > 0)
                    {
                        rrow[0]["fPeriod1"] = calcrow[Value_Field];
                    }
                    else
                    {
                        nrow["fPeriod1"] = calcrow[Value_Field];
                        data.Tables[0].Rows.Add(nrow);
                    }
                    break;
                // Quarters map to fPeriod1, fPeriod4, fPeriod7 and fPeriod10, so quarter 3 goes to
                // fPeriod7. A quarter number outside 1..4 writes no value, yet a new row is still
                // added without one. Convert.ToInt16 throws when the period is not numeric.
                case "季":
                    if (rrow.Length > 0)
                    {
                        switch (System.Convert.ToInt16(calcrow[Period_Field]))
                        {
                            case 1: rrow[0]["fPeriod1"] = calcrow[Value_Field]; break;
                            case 2: rrow[0]["fPeriod4"] = calcrow[Value_Field]; break;
                            case 3: rrow[0]["fPeriod7"] = calcrow[Value_Field]; break;
                            case 4: rrow[0]["fPeriod10"] = calcrow[Value_Field]; break;
                        }
                    }
                    else
                    {
                        switch (System.Convert.ToInt16(calcrow[Period_Field]))
                        {
                            case 1: nrow["fPeriod1"] = calcrow[Value_Field]; break;
                            case 2: nrow["fPeriod4"] = calcrow[Value_Field]; break;
                            case 3: nrow["fPeriod7"] = calcrow[Value_Field]; break;
                            case 4: nrow["fPeriod10"] = calcrow[Value_Field]; break;
                        }
                        data.Tables[0].Rows.Add(nrow);
                    }
                    break;
                // Month n writes column fPeriod n; a period of " 7" trims to fPeriod7. The value
                // is converted with DataTypeConvert.ConvertToDecimal, whereas year and quarter
                // values are stored as they come.
                case "月":
                    if (rrow.Length > 0)
                        rrow[0]["fPeriod" + calcrow[Period_Field].ToString().Trim()] = DataTypeConvert.ConvertToDecimal(calcrow[Value_Field]);
                    else
                    {
                        nrow["fPeriod" + calcrow[Period_Field].ToString().Trim()] = DataTypeConvert.ConvertToDecimal(calcrow[Value_Field]);
                        data.Tables[0].Rows.Add(nrow);
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Builds a row filter that requires the same item and target code. For each stored caliber
        /// position 1..3, one of the row's three key/code pairs must match: the stored key equals
        /// the row key and the stored code starts with the row code. Unlike GetBgFormsQueryString,
        /// there is no exact-code branch and no key list.
        /// </summary>
        private string GetFormsQuerySql(DataRow row)
        {
            StringBuilder sb = new StringBuilder();
            // Example: a row with key1 Department, code1 01 and empty slots 2 and 3 accepts a
            // stored row whose position 1 holds Department with 0102 and whose positions 2 and 3
            // are empty. An empty row code makes the pattern '%', which any stored code matches,
            // including an empty one.
            sb.Append("cItemCode='" + EscapeQuote(row["cItemCode"]) + "' and cTargetCode='" + EscapeQuote(row["cTargetCode"]) + "' " +
                "and ((isnull(cCaliberKey1,'')='" + EscapeQuote(row["cCaliberKey1"]) + "' and  isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode1"]) + "%') " +
                "or (isnull(cCaliberKey1,'')='" + EscapeQuote(row["cCaliberKey2"]) + "' and  isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode2"]) + "%') " +
                "or (isnull(cCaliberKey1,'')='" + EscapeQuote(row["cCaliberKey3"]) + "' and  isnull(cCaliberCode1,'') like '" + EscapeQuote(row["cCaliberCode3"]) + "%')) " +
                "and ((isnull(cCaliberKey2,'')='" + EscapeQuote(row["cCaliberKey1"]) + "' and  isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode1"]) + "%') " +
                "or (isnull(cCaliberKey2,'')='" + EscapeQuote(row["cCaliberKey2"]) + "' and  isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode2"]) + "%') " +
                "or (isnull(cCaliberKey2,'')='" + EscapeQuote(row["cCaliberKey3"]) + "' and  isnull(cCaliberCode2,'') like '" + EscapeQuote(row["cCaliberCode3"]) + "%')) " +
                "and ((isnull(cCaliberKey3,'')='" + EscapeQuote(row["cCaliberKey1"]) + "' and  isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode1"]) + "%') " +
                "or (isnull(cCaliberKey3,'')='" + EscapeQuote(row["cCaliberKey2"]) + "' and  isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode2"]) + "%') " +
                "or (isnull(cCaliberKey3,'')='" + EscapeQuote(row["cCaliberKey3"]) + "' and  isnull(cCaliberCode3,'') like '" + EscapeQuote(row["cCaliberCode3"]) + "%')) ");

            return sb.ToString();
        }
    }
}
