/*
 * Fills the value column fPeriod of budget form query tables from calculator cells that this class
 * inherits from Calculator. Each public method gets a table of structure rows (item, target, three
 * caliber key/code pairs, period type and period) and the stored numeric data. It attaches the
 * data-authorization arguments and callback to GetDataConvert(), calls Init, then walks the rows,
 * calling GetValue and writing each result back in place. FreeCalcTree ends that numeric pass, and
 * most methods then call Init on the text data for a second pass that fills only text-type targets
 * with GetTextValue. The analysis methods build comparison values by rewriting one character of
 * the target code, and private helpers decide which months and seasons fall inside a month range.
 */
using System;
using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using SELSARO.U8.Budget.BO.MakingData;
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary> 静态表格查询规则 </summary>
    public class StaticFormQueryRules : Calculator
    {
        /// <summary> 构造方法 </summary>
        public StaticFormQueryRules(LoginData objLogin, TransactionWrapper transaction)
            : base(objLogin, transaction)
        {
        }
        /// <summary> 获取执行动态查询的预算（节号）静态格式的数据体 </summary>
        public BudgetDataCell GetExecDynamicBudgetDataCell(string formCode, string organCode, int periodCode)
        {
            // The empty version code goes to GetExecBudgetData and GetBudgetTextData and is also
            // set on every CalcBudgetRow, so each lookup below uses the same version value that
            // the data was loaded with.
            string VersionCode = "";            

            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            // The rows to fill come from MakingAccess.ExecBudgetQuery for the given period. The
            // values are written back into this same BudgetDataCell, which is also the return
            // value, so no second table is built.
            BudgetDataCell objDs = new MakingAccess(base.GetLoginData(), base.Transaction).ExecBudgetQuery(formCode, organCode, periodCode);
            // This numeric data is what Init loads into the calculator, and GetValue reads from
            // it. The query rows above only say which cells to evaluate; their own fPeriod
            // contents are overwritten.
            BudgetData objData = objAccess.GetExecBudgetData(formCode, organCode, VersionCode);
            
            // The authorization arguments are set up and the callback is subscribed before Init.
            // Any cell node added while Init runs can then reach
            // BudegetDataAuthFactory.BudgetDataAuthCallBack through the converter's
            // CalcNodeAdd_Event.
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
			
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
			GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // Init has to come after the event wiring and before the first GetValue call. Moving
            // it earlier would load the data without the authorization callback in place.
            Init(objData);

            FormAccess objFormAcc = new FormAccess(base.GetLoginData(), base.Transaction);
            // The form content gives the period type of each item/target pair. The map built from
            // it is used only when a query row has an empty iPeriodType.
            FormContent objFormContent = objFormAcc.GetFormContent(formCode);
			Hashtable ht = new Hashtable();
            foreach (ItemTarget objITarget in objFormContent.ItemTargets)
            {
				// The key is the item code, a comma, and the target code cut to eight characters
				// with its second character forced to "2". For example, item "I1" with target
				// "X1ABCDEF" gives "I1,X2ABCDEF". Substring(2, 6) throws unless the target code
				// has at least eight characters. The Contains check keeps the first period type
				// seen for a repeated key, because Hashtable.Add throws on a duplicate.
				if (!ht.Contains(objITarget.ItemCode + "," + objITarget.TargetCode.Substring(0, 1) + "2" + objITarget.TargetCode.Substring(2, 6)))
				{
					ht.Add(objITarget.ItemCode + "," + objITarget.TargetCode.Substring(0, 1) + "2" + objITarget.TargetCode.Substring(2, 6), objITarget.PeriodType);
				}
            }
            // Declared once outside the loop, but a new CalcBudgetRow is created on every row, so
            // no period type or caliber value from an earlier row carries over.
            CalcBudgetRow CalcBudgetRow;
            decimal fMeter;
            // Numeric pass: each non-text row gets its calculated decimal in fPeriod. Text rows
            // are skipped here and filled after FreeCalcTree.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = VersionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                // Text-type targets are not evaluated with GetValue. The second loop handles them
                // against the text data.
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                // An empty iPeriodType takes its period type from the form map. If no key matches,
                // the row keeps the default PeriodType of a new CalcBudgetRow. A non-empty value
                // is converted with BGEnum.ToPeriodType.
                if (row["iPeriodType"].ToString() == "")
                {
                    // The lookup uses the row's full target code. So a row finds an entry only
                    // when its code is exactly eight characters long with "2" as its second
                    // character, matching how the keys were built.
                    if (ht.Contains(CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode))
                    {
				        CalcBudgetRow.PeriodType = (PeriodType)ht[CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode];
                    }
                }
                else
                {
                    CalcBudgetRow.PeriodType = BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                }
                // Convert.ToInt16 throws on a DBNull or non-numeric iPeriod, so every structure
                // row reaching this point must carry a period.
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                // The row fields and period are passed by value with a trailing 0. The decimal
                // result replaces fPeriod in the query table itself.
                fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
            }
            // Ends the numeric pass. The text data is loaded by Init only after this call, and the
            // loop below depends on that order.
            FreeCalcTree();
			
			
			// Text cells are loaded for the same form, organ and empty version, and are evaluated
			// against the same query rows as the numeric pass.
			BudgetDataText objTextData = objAccess.GetBudgetTextData(formCode, organCode, VersionCode);
            Init(objTextData);
			// Text pass: only rows with a text-type target are touched, so the decimals written by
			// the first loop stay as they are.
			foreach (DataRow row in objDs.Tables[0].Rows)
			{
                CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = VersionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    // As in the numeric pass, a non-empty iPeriodType is parsed here and an empty
                    // one falls back to the form map.
                    if (row["iPeriodType"].ToString() == "")
                    {
                        if (ht.Contains(CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode))
                        {
                            CalcBudgetRow.PeriodType = (PeriodType)ht[CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode];
                        }
                    }
                    else
                    {
                        CalcBudgetRow.PeriodType = BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                    }

                    // As in the numeric pass, iPeriod must convert to Int16, or the text pass
                    // throws part way through the table.
                    CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                    CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                    CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                    CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                    CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                    CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                    CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                    string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                    // GetTextValue returns a string, and the text pass writes it into the same
                    // fPeriod column that holds decimals for the other rows.
                    row["fPeriod"] = value;
                }
			}
            // The table from ExecBudgetQuery is returned after both passes have filled it in
            // place.
            return objDs;
        }
        /// <summary> 获取执月静态格式的数据体 </summary>
        public BudgetDataCell GetDynamicBudgetDataCell(string formCode, string organCode, string versionCode)
        {
            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            // The flow matches GetExecDynamicBudgetDataCell. Here the rows come from
            // MakingAccess.BudgetQuery and the numeric data from GetBudgetData, both for the
            // caller's versionCode.
            BudgetDataCell objDs = new MakingAccess(base.GetLoginData(), base.Transaction).BudgetQuery(versionCode, formCode, organCode);
            // GetBudgetData, not GetExecBudgetData, supplies the values, so this method and the
            // execution variant read different stored data for the same rows.
            BudgetData objData = objAccess.GetBudgetData(formCode, organCode, versionCode);


            // As in the other methods, the authorization arguments carry the form code and are
            // attached before Init builds the calculation tree.
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // Init must stay after the callback subscription and before the numeric loop.
            Init(objData);

            FormAccess objFormAcc = new FormAccess(base.GetLoginData(), base.Transaction);
            FormContent objFormContent = objFormAcc.GetFormContent(formCode);
            // The item/target map uses the same eight-character key with "2" as the second target
            // character, and the first period type seen wins for a repeated key.
            Hashtable ht = new Hashtable();
            foreach (ItemTarget objITarget in objFormContent.ItemTargets)
            {
                if (!ht.Contains(objITarget.ItemCode + "," + objITarget.TargetCode.Substring(0, 1) + "2" + objITarget.TargetCode.Substring(2, 6)))
                {
                    ht.Add(objITarget.ItemCode + "," + objITarget.TargetCode.Substring(0, 1) + "2" + objITarget.TargetCode.Substring(2, 6), objITarget.PeriodType);
                }
            }
            CalcBudgetRow CalcBudgetRow;
            decimal fMeter;
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow = new CalcBudgetRow();
                // Every lookup in this method is keyed by the caller's versionCode, which matches
                // the version that GetBudgetData and GetBudgetTextData were called with.
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                // Text targets are skipped here and handled in the second loop after FreeCalcTree.
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                if (row["iPeriodType"].ToString() == "")
                {
                    if (ht.Contains(CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode))
                    {
                        // The cast assumes the map holds PeriodType values, which holds because
                        // the map is filled only from ItemTarget.PeriodType above.
                        CalcBudgetRow.PeriodType = (PeriodType)ht[CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode];
                    }
                }
                else
                {
                    CalcBudgetRow.PeriodType = BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                }

                // A DBNull or non-numeric iPeriod makes Convert.ToInt16 throw.
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                // The computed decimal replaces fPeriod in the BudgetQuery table, which is
                // returned at the end.
                fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
            }
            // The numeric pass has to finish with FreeCalcTree before Init is called with the text
            // data.
            FreeCalcTree();

            BudgetDataText objTextData = objAccess.GetBudgetTextData(formCode, organCode, versionCode);
            // The text data is for the same form, organ and version as the numeric data, so text
            // cells line up with the rows of objDs.
            Init(objTextData);
            // Only text-type rows are rewritten in this loop; numeric values from the first pass
            // remain.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    if (row["iPeriodType"].ToString() == "")
                    {
                        if (ht.Contains(CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode))
                        {
                            CalcBudgetRow.PeriodType = (PeriodType)ht[CalcBudgetRow.ItemCode + "," + CalcBudgetRow.TargetCode];
                        }
                    }
                    else
                    {
                        CalcBudgetRow.PeriodType = BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                    }

                    CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                    CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                    CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                    CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                    CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                    CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                    CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                    // The period type here comes either from iPeriodType or from the form map,
                    // using the same rule as the numeric pass.
                    string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                    row["fPeriod"] = value;
                }
            }

            // Returns the BudgetQuery table, now holding decimals for numeric rows and strings for
            // text rows.
            return objDs;

        }
        /// <summary> 获取预算静态格式的数据体 </summary>
        public BudgetDataCell GetBudgetDataCell(string formCode, string organCode, string versionCode)
        {
            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            // Here the rows come from GetStructure for the form and organ. No period argument is
            // involved.
            BudgetDataCell objDs = objAccess.GetStructure(formCode,organCode);
            // Numeric data for the same form, organ and version is loaded into the calculator by
            // Init below.
            BudgetData objData = objAccess.GetBudgetData(formCode, organCode, versionCode);

            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // Called after the event wiring, so authorization runs while the tree is built from
            // objData.
            Init(objData);
            // Numeric pass over the structure rows; text rows are skipped.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                // Unlike the two dynamic variants, iPeriodType is parsed directly with no fallback
                // to the form content, so an empty value goes straight into BGEnum.ToPeriodType.
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                // The result for the row's own period type and period is written to fPeriod in
                // place.
                decimal fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
            }

            // Closes the numeric pass before Init loads the text data.
            FreeCalcTree();

            BudgetDataText objTextData = objAccess.GetBudgetTextData(formCode, organCode, versionCode);
            Init(objTextData);
            // The text pass uses the same rows. Only text targets are filled, and numeric results
            // are left untouched.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                    CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                    CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                    CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                    CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                    CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                    CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                    CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                    // GetTextValue reads from the text data loaded by the Init call just above,
                    // not from the numeric data.
                    string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                    row["fPeriod"] = value;
                }
            }

            return objDs;
        }
        /// <summary> 获取分析查询静态格式的数据体(分析报表构造需要) </summary>
        /// <returns></returns>
        public BudgetDataCell GetAnalyDataCell(string formCode, string versionCode, int beginMonth, int endMonth, string organCode)
        {
            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            FormAccess objFormAcc = new FormAccess(base.GetLoginData(), base.Transaction);
            // The form is loaded only for its Type, which cases "5" and "9" check to choose
            // between the row's own period and a single year period.
            Form objForm = objFormAcc.GetForm(formCode);
            // The analysis structure is looked up by form code alone. Organ and months are applied
            // afterwards, through the caliber fill-in and Init.
            BudgetDataCell objDs = objAccess.GetAnalyStructure(formCode);
            // Only the first row decides. If its cCaliberCode1 is empty, organCode is written into
            // cCaliberCode1 of every row. If the first row has a value, rows with empty codes
            // further down stay empty.
            if (objDs.Tables[0].Rows.Count > 0)
            {
                if (objDs.Tables[0].Rows[0]["cCaliberCode1"].ToString() == "")
                {
                    for (int i = 0; i < objDs.Tables[0].Rows.Count; i++)
                    {
                        objDs.Tables[0].Rows[i]["cCaliberCode1"] = organCode;
                    }
                }
            }
            // Numeric data is loaded with an empty organ code, unlike GetBudgetDataCell, which
            // passes organCode here.
            BudgetData objData = objAccess.GetBudgetData(formCode, "", versionCode);
            TargetColumnCollection objTargetColumns = objFormAcc.GetTargetColumns(formCode);
            // When the form's target columns include "1",
            // RegulatebillRules.GetRegulateInitBudgetData replaces objData. All later GetValue
            // calls and the objData row-count checks then use the replaced data.
            if (objTargetColumns.ContainsTargetColumn("1"))
            {
                RegulatebillRules objReguBill = new RegulatebillRules(base.GetLoginData(), base.Transaction);
                objData = objReguBill.GetRegulateInitBudgetData(objData, versionCode);
            }
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // This Init overload also takes the month range, so the calculator is loaded for
            // beginMonth through endMonth.
            Init(objData, beginMonth, endMonth);
            
            // Numeric pass: each non-text row gets a value derived from one or two GetValue
            // lookups, chosen by the target code.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                // fMeter starts at 0. Rows outside the month range, or whose GetTarget2 value
                // matches no case, still get 0 written to fPeriod.
                decimal fMeter = 0;
                decimal fMeter1 = 0, fMeter2 = 0, fMeter3 = 0;
                // pType keeps the row's parsed period type so the second lookup in each case runs
                // with that same type.
                PeriodType pType = CalcBudgetRow.PeriodType;
                // Rows whose period does not touch beginMonth..endMonth are not evaluated. See
                // IsInPeriods for the month, season and year rules.
                if (IsInPeriods(CalcBudgetRow.Period, CalcBudgetRow.PeriodType, beginMonth, endMonth))
                {
                    // The case is picked by the value BudgetTarget.GetTarget2 returns for the
                    // target code. The cases below then rewrite the second character of the code
                    // to read related targets for the same item and calibers.
                    switch (BudgetTarget.GetTarget2(CalcBudgetRow.TargetCode))
                    {
                        case "1":
                            // With no rows in objData, this case leaves fMeter at 0 without
                            // calling GetValue.
                            if (objData.Tables[0].Rows.Count > 0)
                            {
                                fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                            }
                            break;
                        // Unlike the other cases, this one reads the row's own target without
                        // checking whether objData has rows.
                        case "2":
                            //执行数 
                            fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                            break;
                        case "3":
                            //执行数-期初数
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    // Only the second character changes. For example, "X3ABCDEF"
                                    // becomes "X" + "1" + "ABCDEF" = "X1ABCDEF".
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                // Both lookups in this case run with the row's own period type
                                // pType.
                                CalcBudgetRow.PeriodType = pType;
                                // The code is rewritten to the "2" form whether or not the "1"
                                // lookup ran, so fMeter2 is always read.
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // For example, fMeter1 = 500 and fMeter2 = 320 give 180. With no
                                // objData rows, fMeter1 stays 0 and the result is -fMeter2.
                                fMeter = fMeter1 - fMeter2;
                                break;
                            }
                        case "4":
                            //(执行数-期初数)/执行
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                fMeter = fMeter1 - fMeter2;
                                // Divides the difference by fMeter1, and a zero fMeter1 gives 0
                                // instead of a DivideByZeroException. For example, fMeter1 = 200
                                // and fMeter2 = 150 give (200 - 150) / 200 = 0.25.
                                if (fMeter1 != 0) fMeter = fMeter / fMeter1;
                                else fMeter = 0;
                                break;
                            }
                        case "5":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    // The "1" form of the target is read here, either for the
                                    // row's own period or as a year total, depending on the form
                                    // type below.
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    //预算数 
                                    if (objForm.Type == FormType.T6)
                                    {
                                        fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    }
                                    else
                                    {
                                        // For forms that are not of type T6, the "1" value is read
                                        // as year period 1, whatever the row's own period.
                                        // SetIsPeriodValid(false) is set for just this call and
                                        // set back to true right after, so later lookups run with
                                        // it true.
                                        SetIsPeriodValid(false);
                                        fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, PeriodType.Year, 1, 0);
                                        SetIsPeriodValid(true);
                                    }
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // Ratio of the "2" value to the "1" value, guarded against zero.
                                // For example, fMeter2 = 300 and fMeter1 = 1200 give 0.25, and
                                // fMeter1 = 0 gives 0.
                                if (fMeter1 != 0) fMeter = fMeter2 / fMeter1;
                                else fMeter = 0;
                                break;
                            }
                        case "6":
                            //进度(%)
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    // Reads the "6" form of the target; the result is that single
                                    // value, and it stays 0 when objData has no rows.
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    fMeter = fMeter3;
                                }
                                break;
                            }
                        case "7":
                            //进度差异
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    // The "6" value is read only when objData has rows, otherwise
                                    // fMeter3 stays 0.
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // Difference of the "6" and "2" values. For example, 900 - 750 =
                                // 150. With no objData rows the result is -fMeter2.
                                fMeter = fMeter3 - fMeter2;
                                break;
                            }
                        case "8":
                            //执行偏差(%)
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                fMeter = fMeter3 - fMeter2;
                                // The difference is divided by fMeter3, with 0 for a zero base.
                                // For example, (800 - 600) / 800 = 0.25.
                                if (fMeter3 != 0) fMeter = fMeter / fMeter3;
                                else fMeter = 0;
                                break;
                            }
                        case "9":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    // Same split as case "5", but for the "6" form of the target:
                                    // T6 forms use the row's own period, and others read year
                                    // period 1.
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    //预算进度(%)
                                    if (objForm.Type == FormType.T6)
                                    {
                                        fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    }
                                    else
                                    {
                                        SetIsPeriodValid(false);
                                        // SetIsPeriodValid is switched off only for this year
                                        // lookup and switched back on at once, so the "2" lookup
                                        // below runs with it true.
                                        fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, PeriodType.Year, 1, 0);
                                        SetIsPeriodValid(true);
                                    }
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // Ratio of the "2" value to the "6" value. For example, 450 / 600
                                // = 0.75. A zero or unread fMeter3 gives 0.
                                if (fMeter3 != 0) fMeter = fMeter2 / fMeter3;
                                else fMeter = 0;
                                break;
                            }
                        case "A":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    // In this case fMeter2 holds the "1" value, not the "2" value,
                                    // and both reads happen only when objData has rows.
                                    fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    CalcBudgetRow.PeriodType = pType;
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    // The code is rewritten from its "1" form to the "6" form, so
                                    // the second read uses the same item and calibers.
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                // Difference of the "6" and "1" values. For example, 1000 - 700 =
                                // 300. With no objData rows both stay 0 and the result is 0.
                                fMeter = fMeter3 - fMeter2;
                                break;
                            }
                    }
                }
                // Written for every non-text row, including the 0 left for rows outside the month
                // range.
                row["fPeriod"] = fMeter;
            }
            // Ends the numeric pass; the text data is loaded afterwards by Init.
            FreeCalcTree();

            // Text data is also loaded with an empty organ code, matching the numeric data above.
            BudgetDataText objTextData = objAccess.GetBudgetTextData(formCode, "", versionCode);
            Init(objTextData);
            
            // Text pass over the same rows; it uses the row's own target code and does not rewrite
            // any characters.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                    CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                    CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                    CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                    CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                    CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                    CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                    CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                    // Text cells use the row's own period type and period; the month range is not
                    // checked in this pass.
                    string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                    row["fPeriod"] = value;
                }
            }
            return objDs;
        }
        /// <summary> 获取分析查询，执月或执月均值静态格式的数据体(分析报表构造需要) </summary>
        public BudgetDataCell GetAnalyQueryDataCell(string formCode, string versionCode, int beginMonth, int endMonth, string organCode, string analysisStr)
        {
            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            FormAccess objFormAcc = new FormAccess(base.GetLoginData(), base.Transaction);
            Form objForm = objFormAcc.GetForm(formCode);
            FormContent objFormContent = objFormAcc.GetFormContent(formCode);

            // The structure and the caliber fill-in match GetAnalyDataCell. This method adds a
            // ckey column value per row and post-processing through VarianceAnalysisCalcRule.
            BudgetDataCell objDs = objAccess.GetAnalyStructure(formCode);
            if (objDs.Tables[0].Rows.Count > 0)
            {
                // As in GetAnalyDataCell, the first row alone decides whether organCode is written
                // into cCaliberCode1 of every row.
                if (objDs.Tables[0].Rows[0]["cCaliberCode1"].ToString() == "")
                {
                    for (int i = 0; i < objDs.Tables[0].Rows.Count; i++)
                    {
                        objDs.Tables[0].Rows[i]["cCaliberCode1"] = organCode;
                    }
                }
            }
            // Empty organ code, as in GetAnalyDataCell; objData may still be replaced below when
            // target column "1" exists.
            BudgetData objData = objAccess.GetBudgetData(formCode, "", versionCode);
            TargetColumnCollection objTargetColumns = objFormAcc.GetTargetColumns(formCode);
            if(objTargetColumns.ContainsTargetColumn("1"))
            {
                RegulatebillRules objReguBill = new RegulatebillRules(base.GetLoginData(), base.Transaction);
                objData = objReguBill.GetRegulateInitBudgetData(objData, versionCode);
            }
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // varRule is built from analysisStr before Init. It adjusts the results of cases "3"
            // and "4" and filters each numeric row after the pass.
            VarianceAnalysisCalcRule varRule = new VarianceAnalysisCalcRule(base.GetLoginData(), base.Transaction,analysisStr);
            // Init with the month range loads only the data the range calls for.
            Init(objData, beginMonth, endMonth);
            
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                decimal fMeter = 0;
                decimal fMeter1 = 0, fMeter2 = 0, fMeter3 = 0;
                PeriodType pType = CalcBudgetRow.PeriodType;

                // ckey joins the item, the target with its second character set to "0", the six
                // caliber fields, the period type name, the period and the version with "#". For
                // example, "I1", "X3ABCDEF", calibers k1/c1/k2/c2/k3/c3, Month, 4, "V" give
                // "I1#X0ABCDEF#k1#c1#k2#c2#k3#c3#Month#4#V". It is built before the range check,
                // so rows outside the range get a key too.
                row["ckey"] = CalcBudgetRow.ItemCode + "#" + CalcBudgetRow.TargetCode.Substring(0, 1) + "0" + CalcBudgetRow.TargetCode.Substring(2) + "#" + CalcBudgetRow.CaliberKey1 + "#" + CalcBudgetRow.CaliberCode1 + "#" + CalcBudgetRow.CaliberKey2 + "#" + CalcBudgetRow.CaliberCode2 + "#" + CalcBudgetRow.CaliberKey3 + "#" + CalcBudgetRow.CaliberCode3 + "#" + CalcBudgetRow.PeriodType + "#" + CalcBudgetRow.Period + "#" + CalcBudgetRow.VersionCode;
                // Rows outside beginMonth..endMonth keep fMeter 0, but still get their ckey.
                if (IsInPeriods(CalcBudgetRow.Period, CalcBudgetRow.PeriodType, beginMonth, endMonth))
                {
                    switch (BudgetTarget.GetTarget2(CalcBudgetRow.TargetCode))
                    {
                        case "1":
                            if (objData.Tables[0].Rows.Count > 0)
                            {
                                // Read only when objData has rows; otherwise this row gets 0.
                                fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                            }
                            break;
                        case "2":
                            //预算数 
                            fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                            if (CalcBudgetRow != null)
                            {
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                            }
                            break;
                        case "3":
                            //执行数-预算数
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    // The second character becomes "1", e.g. "X3ABCDEF" to
                                    // "X1ABCDEF", and the rest of the code is unchanged.
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                // The "2" value is read with the row's own period type whether or
                                // not the "1" read ran.
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                fMeter = fMeter1 - fMeter2;
                                // VarianceAnalysisCalcRule.GetValue3 receives the raw difference,
                                // the rewritten CalcBudgetRow and the live DataRow, and its result
                                // replaces fMeter. For example, 500 - 320 = 180 goes in, and
                                // whatever GetValue3 returns is written.
                                fMeter = varRule.GetValue3(fMeter, CalcBudgetRow, row);
                                break;
                            }
                        case "4":
                            //(执行数-预算数)/执行
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                fMeter = fMeter1 - fMeter2;
                                // The zero guard runs before GetValue4, so varRule always receives
                                // a finite ratio. For example, (200 - 150) / 200 = 0.25, and a
                                // zero fMeter1 gives 0.
                                if (fMeter1 != 0) fMeter = fMeter / fMeter1;
                                else fMeter = 0;
                                // GetValue4 receives the guarded ratio and the current DataRow;
                                // its return value is what ends up in fPeriod.
                                fMeter = varRule.GetValue4(fMeter, CalcBudgetRow, row);
                                break;
                            }
                        case "5":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    //预算数 
                                    if (objForm.Type == FormType.T6)
                                    {
                                        fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    }
                                    else
                                    {
                                        SetIsPeriodValid(false);
                                        // For forms that are not of type T6, year period 1 is read
                                        // with SetIsPeriodValid(false) set only for this call.
                                        fMeter1 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, PeriodType.Year, 1, 0);
                                        SetIsPeriodValid(true);
                                    }
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // No varRule step here: the ratio is written directly. For
                                // example, 300 / 1200 = 0.25, and zero fMeter1 gives 0.
                                if (fMeter1 != 0) fMeter = fMeter2 / fMeter1;
                                else fMeter = 0;
                                break;
                            }
                        case "6":
                            //预算进度(%)
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    // The "6" value alone becomes the result; it stays 0 when
                                    // objData has no rows.
                                    fMeter = fMeter3;
                                }
                                break;
                            }
                        case "7":
                            //进度差异
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // Difference of the "6" and "2" values without varRule adjustment.
                                // For example, 900 - 750 = 150.
                                fMeter = fMeter3 - fMeter2;
                                break;
                            }
                        case "8":
                            //执行偏差(%)
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);

                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                fMeter = fMeter3 - fMeter2;
                                // The same zero guard as the "4" case, but against fMeter3. For
                                // example, (800 - 600) / 800 = 0.25.
                                if (fMeter3 != 0) fMeter = fMeter / fMeter3;
                                else fMeter = 0;
                                break;
                            }
                        case "9":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);

                                    //预算进度(%)
                                    if (objForm.Type == FormType.T6)
                                    {
                                        fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    }
                                    else
                                    {
                                        SetIsPeriodValid(false);
                                        // Year period 1 lookup of the "6" target for forms that
                                        // are not of type T6; the flag is restored right after.
                                        fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, PeriodType.Year, 1, 0);
                                        SetIsPeriodValid(true);
                                    }
                                }
                                CalcBudgetRow.PeriodType = pType;
                                CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "2" + CalcBudgetRow.TargetCode.Substring(2);
                                fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                // Ratio of the "2" value to the "6" value, with 0 when fMeter3 is
                                // zero or was not read.
                                if (fMeter3 != 0) fMeter = fMeter2 / fMeter3;
                                else fMeter = 0;
                                break;
                            }
                        case "A":
                            {
                                if (objData.Tables[0].Rows.Count > 0)
                                {
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "1" + CalcBudgetRow.TargetCode.Substring(2);
                                    // fMeter2 holds the "1" value in this case; both reads depend
                                    // on objData having rows.
                                    fMeter2 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                    CalcBudgetRow.PeriodType = pType;
                                    CalcBudgetRow.TargetCode = CalcBudgetRow.TargetCode.Substring(0, 1) + "6" + CalcBudgetRow.TargetCode.Substring(2);
                                    fMeter3 = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                                }
                                // Difference of the "6" and "1" values, or 0 when objData is
                                // empty.
                                fMeter = fMeter3 - fMeter2;
                                break;
                            }
                    }
                }
                // The value in fPeriod is the raw or varRule-adjusted result, and the filter loop
                // below sees it.
                row["fPeriod"] = fMeter;
            }
            // Runs only after every numeric row has its value and its ckey. FiltratData gets each
            // non-text row, and all of it happens before FreeCalcTree and the text pass.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(row["cTargetCode"].ToString()) != TargetType.Text)
                {
                    varRule.FiltratData(row);
                }
            }
            // Closes the numeric pass before Init loads the text data.
            FreeCalcTree();
            
            // Text data for the form and version with an empty organ code, matching the numeric
            // data.
            BudgetDataText objTextData = objAccess.GetBudgetTextData(formCode, "", versionCode);
            Init(objTextData);
            // Text rows are filled from the row's own fields; text rows skip both varRule and the
            // month range.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                    CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                    CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                    CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                    CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                    CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                    CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                    CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                    string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                    row["fPeriod"] = value;
                }
            }
            return objDs;
        }
        /// <summary> 获取执行静态格式的数据体 </summary>
        public BudgetDataCell GetExecBudgetDataCell(string formCode, string organCode, string versionCode, int period)
        {
            StaticFormQueryAccess objAccess = new StaticFormQueryAccess(base.GetLoginData(), base.Transaction);
            // Rows come from GetExecStructure and numeric data from GetExecBudgetData, both for
            // the given form and organ.
            BudgetDataCell objDs = objAccess.GetExecStructure(formCode, organCode);
            BudgetData objData = objAccess.GetExecBudgetData(formCode, organCode, versionCode);
            // When a period is given, every monthly column except that one is zeroed in the loaded
            // data before Init, so calculations see only that month. For example, period 3 sets
            // fPeriod1, fPeriod2 and fPeriod4 to fPeriod12 to 0. A period of 0 leaves the data
            // whole.
            if (period != 0)
            {
                foreach (DataRow row in objData.BG_FormBGDatas.Rows)
                {
                    // The loop assumes BG_FormBGDatas has columns fPeriod1 to fPeriod12; a missing
                    // column makes the indexer throw.
                    for (int j = 1; j <= 12; j++)
                    {
                        if (j != period)
                            row["fPeriod" + j.ToString().Trim()] = 0;
                    }
                }
            }

            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // Init sees the data with the other months already zeroed, so the zeroing has to stay
            // before this call.
            Init(objData);
            // This method has no text-type skip and no second pass: every structure row, text
            // targets included, is evaluated with GetValue.
            foreach (DataRow row in objDs.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                // The value computed from the period-filtered data is written to fPeriod of the
                // structure row.
                decimal fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
            }
            // The calculation tree is not freed here before the table is returned.
            return objDs;
        }
        /// <summary> 从存兜里面获取按月编制的静态格式数据体 </summary>
        public DataSet GetBudgetDataCell(string versionCode, DataSet ds, BudgetData data, BudgetDataText datatext, string formCode)
        {
            

            // Nothing is loaded from storage here: ds, data and datatext come from the caller, and
            // ds is filled in place and returned.
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // The caller's numeric data is loaded only after the authorization callback has been
            // attached above.
            Init(data);
            // Numeric pass over the first table of ds; text targets are skipped.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                // iPeriodType is parsed directly, with no fallback to form content in this
                // overload.
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();

                // The decimal for the row's own period type and period replaces fPeriod in the
                // caller's table.
                decimal fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
            }
            // Ends the numeric pass; the text data below is loaded by Init only after this call.
            FreeCalcTree();
            // The text pass runs only when datatext has rows. Otherwise text rows keep whatever
            // fPeriod the caller's table already held, and Init is not called with empty text
            // data.
            if (datatext.BG_FormBGDatas.Rows.Count > 0)
            {
                Init(datatext);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                    CalcBudgetRow.VersionCode = versionCode;
                    CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                    CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                    if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                    {
                        CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                        CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                        CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                        CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                        CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                        CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                        CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                        CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                        // GetTextValue reads from datatext loaded by the Init call just above.
                        string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                        row["fPeriod"] = value;
                    }
                }
            }
            // Returns the caller's DataSet, not a copy.
            return ds;
        }
        /// <summary> 从存兜里面获取按节编制的静态格式数据体 </summary>
        public DataSet GetBudgetDataCellForSeason(string versionCode, DataSet ds, BudgetData data, BudgetDataText datatext, string formCode)
        {
            // Same flow as the DataSet overload of GetBudgetDataCell, plus a per-month breakdown
            // for rows of one period type.
            DataAuthMethodEventArgs eventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            eventArgs.FormCode = formCode;
            GetDataConvert().DataAuthMethodEventArgs = eventArgs;
            GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            // The caller's numeric data is loaded after the authorization wiring.
            Init(data);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                CalcBudgetRow.VersionCode = versionCode;
                CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                {
                    continue;
                }
                CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();

                // The row's own period total is written to fPeriod first, before any monthly
                // breakdown.
                decimal fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                row["fPeriod"] = fMeter;
                // Only rows whose parsed type equals what BGEnum.ToPeriodType returns for "1" are
                // broken down. Other rows keep just fPeriod.
                if (CalcBudgetRow.PeriodType == SELSARO.U8.Budget.BO.BGEnum.ToPeriodType("1"))
                {
                    // CalcBudgetRow is switched to the type that BGEnum.ToPeriodType returns for
                    // "0", and the loop below fills Period 1 to 12 in turn.
                    CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType("0");
                    // i runs from 0 to 11, so Period takes 1 to 12 and the results go to columns
                    // fPeriod1 to fPeriod12, which the table of ds must have.
                    for (int i = 0; i < 12; i++)
                    {
                        CalcBudgetRow.Period = i + 1;
                        fMeter = GetValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                        // For example, i = 0 reads period 1 into fPeriod1, and i = 11 reads period
                        // 12 into fPeriod12.
                        row["fPeriod" + (i + 1).ToString()] = fMeter;
                    }
                }
            }
            // Closes the numeric pass; the text data is loaded only after this.
            FreeCalcTree();
            // As in the monthly overload, the text pass runs only when datatext has rows.
            if (datatext.BG_FormBGDatas.Rows.Count > 0)
            {
                Init(datatext);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    CalcBudgetRow CalcBudgetRow = new CalcBudgetRow();
                    CalcBudgetRow.VersionCode = versionCode;
                    CalcBudgetRow.ItemCode = row["cItemCode"].ToString();
                    CalcBudgetRow.TargetCode = row["cTargetCode"].ToString();
                    if (SELSARO.U8.Budget.BO.BudgetTarget.GetTargetType(CalcBudgetRow.TargetCode) == TargetType.Text)
                    {
                        CalcBudgetRow.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(row["iPeriodType"].ToString());
                        CalcBudgetRow.Period = Convert.ToInt16(row["iPeriod"]);
                        CalcBudgetRow.CaliberKey1 = row["cCaliberKey1"].ToString();
                        CalcBudgetRow.CaliberCode1 = row["cCaliberCode1"].ToString();
                        CalcBudgetRow.CaliberKey2 = row["cCaliberKey2"].ToString();
                        CalcBudgetRow.CaliberCode2 = row["cCaliberCode2"].ToString();
                        CalcBudgetRow.CaliberKey3 = row["cCaliberKey3"].ToString();
                        CalcBudgetRow.CaliberCode3 = row["cCaliberCode3"].ToString();
                        string value = GetTextValue(CalcBudgetRow.VersionCode, CalcBudgetRow.ItemCode, CalcBudgetRow.TargetCode, CalcBudgetRow.CaliberKey1, CalcBudgetRow.CaliberCode1, CalcBudgetRow.CaliberKey2, CalcBudgetRow.CaliberCode2, CalcBudgetRow.CaliberKey3, CalcBudgetRow.CaliberCode3, CalcBudgetRow.PeriodType, CalcBudgetRow.Period, 0);
                        // Text rows get their string only in fPeriod; the monthly columns are
                        // filled only in the numeric pass.
                        row["fPeriod"] = value;
                    }
                }
            }
            // Returns the caller's DataSet, now including the monthly columns for the rows that
            // were broken down.
            return ds;
        }
        /// <summary>
        /// Tells whether a period overlaps the month range beginMonth..endMonth, both ends
        /// inclusive. A year period always counts, and any period type other than month, season or
        /// year never does.
        /// </summary>
        private bool IsInPeriods(int curPeriod, PeriodType periodType, int beginMonth, int endMonth)
        {
            if (periodType == PeriodType.Month)
            {
                // A month counts when it lies inside the range. For example, month 4 with range
                // 1..6 is true, and month 7 is false.
                if (curPeriod >= beginMonth && curPeriod <= endMonth) return true;
                else return false;
            }
            else if (periodType == PeriodType.Year)
            {
                // A year period is always inside, whatever the month range or period number.
                return true;
            }
            else if (periodType == PeriodType.Season)  //按季
            {
                // A season spans months curPeriod*3-2 to curPeriod*3 and counts when that span
                // overlaps the range. For example, season 2 covers months 4..6: range 5..8 gives 4
                // <= 8 and 6 >= 5, so true; range 7..12 gives 6 >= 7, false.
                if (curPeriod * 3 - 2 <= endMonth && curPeriod * 3 >= beginMonth) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Computes one full-year figure for a row at the granularity MakingPeriodType gives. The
        /// value BudgetTarget.GetTarget3 returns for the target picks the first period, the last
        /// period or a sum of all periods. obj.PeriodType is overwritten, so the caller sees the
        /// changed type.
        /// </summary>
        private decimal GetCompeleteValue(CalcBudgetRow obj, PeriodType MakingPeriodType)
        {
            decimal fMeter = 0;
            switch (MakingPeriodType)
            {
                case PeriodType.Month:
                    // A GetTarget3 value of "1" reads the first month only.
                    if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                    {
                        obj.PeriodType = PeriodType.Month;
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 1, 0);
                    }
                    else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                    {
                        // For "3" or "4" the value of month 12, the last month, is used instead of
                        // a sum.
                        obj.PeriodType = PeriodType.Month;
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 12, 0);
                    }
                    else
                    {
                        // Any other GetTarget3 value sums months 1 to 12. For example, twelve
                        // monthly values of 100 give 1200.
                        for (int i = 1; i <= 12; i++)
                        {
                            obj.PeriodType = PeriodType.Month;
                            fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                        }
                    }
                    break;
                case PeriodType.Season:
                    // For seasons, "1" reads season 1 only.
                    if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                    {
                        obj.PeriodType = PeriodType.Season;
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 1, 0);
                    }
                    else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                    {
                        obj.PeriodType = PeriodType.Season;
                        // For "3" or "4", season 4, the last season, is read.
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 4, 0);
                    }
                    else
                    {
                        // Any other GetTarget3 value sums seasons 1 to 4.
                        for (int i = 1; i <= 4; i++)
                        {
                            obj.PeriodType = PeriodType.Season;
                            fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                        }
                    }
                    break;
                case PeriodType.Year:
                    obj.PeriodType = PeriodType.Year;
                    // A year row is read once at period 1, whatever the target.
                    fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 1, 0);
                    break;
            }
            // For a MakingPeriodType that none of the cases above match, 0 is returned.
            return fMeter;
        }

        /// <summary>
        /// Computes the budget figure for a row limited to beginMonth..endMonth. It converts from
        /// the row's period type to the MakingPeriodType granularity: a month row counts only when
        /// making is monthly, and season and year rows are split into months or seasons.
        /// obj.PeriodType is changed to the granularity actually read, and combinations not handled
        /// below give 0.
        /// </summary>
        private decimal GetBudgeValue(CalcBudgetRow obj, int beginMonth, int endMonth, PeriodType MakingPeriodType)
        {
            decimal fMeter = 0;
            switch (obj.PeriodType)
            {
                case PeriodType.Month:
                    // A month row is read only when making is monthly; for any other making type
                    // it contributes 0.
                    if (MakingPeriodType == PeriodType.Month)
                    {
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, obj.Period, 0);
                    }
                    break;
                case PeriodType.Season:
                    if (MakingPeriodType == PeriodType.Month)
                    {
                        if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                        {
                            // Target "1" reads only the first month of the season, and only when
                            // that month is in range. For example, season 3 reads month 7 if
                            // beginMonth <= 7 <= endMonth.
                            if (IsInPeriods((obj.Period * 3 - 2), PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Month;
                                fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, (obj.Period * 3 - 2), 0);
                            }
                        }
                        else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                        {
                            // Targets "3" and "4" take the last month of the season when it is in
                            // range.
                            if (IsInPeriods((obj.Period * 3), PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Month;
                                fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, (obj.Period * 3), 0);
                            }
                            else if (endMonth >= (obj.Period * 3 - 2) && endMonth <= (obj.Period * 3))
                            {
                                // Otherwise, if the range ends inside the season, the endMonth
                                // value is used. For example, season 2 with range 1..5: month 6 is
                                // out, and 5 lies in 4..6, so month 5 is read.
                                obj.PeriodType = PeriodType.Month;
                                fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, endMonth, 0);
                            }
                        }
                        else
                        {
                            // Other targets sum the season's months that fall in range. For
                            // example, season 2 with range 5..12 adds months 5 and 6 and skips
                            // month 4.
                            for (int i = (obj.Period * 3 - 2); i <= (obj.Period * 3); i++)
                            {
                                if (IsInPeriods(i, PeriodType.Month, beginMonth, endMonth))
                                {
                                    obj.PeriodType = PeriodType.Month;
                                    fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                                }
                            }
                        }
                    }
                    else if (MakingPeriodType == PeriodType.Season)
                    {
                        // When making is by season, the season value is read only when the
                        // season's first month is in range. For example, season 2 with beginMonth
                        // 5 gives 0, because month 4 is outside.
                        if (IsInPeriods((obj.Period * 3 - 2), PeriodType.Month, beginMonth, endMonth))
                        {
                            obj.PeriodType = PeriodType.Season;
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, obj.Period, 0);
                        }
                    }
                    break;
                case PeriodType.Year:
                    if (MakingPeriodType == PeriodType.Month)
                    {
                        if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                        {
                            // Target "1" treats obj.Period as a month and reads it only when that
                            // month is in range.
                            if (IsInPeriods((obj.Period), PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Month;
                                fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, obj.Period, 0);
                            }
                        }
                        else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                        {
                            // Targets "3" and "4" read the month endMonth directly, without a
                            // range check.
                            obj.PeriodType = PeriodType.Month;
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, endMonth, 0);
                        }
                        else
                        {
                            // Other targets sum every month of 1 to 12 that lies in range. For
                            // example, range 4..6 adds months 4, 5 and 6.
                            for (int i = 1; i <= 12; i++)
                            {
                                if (IsInPeriods(i, PeriodType.Month, beginMonth, endMonth))
                                {
                                    obj.PeriodType = PeriodType.Month;
                                    fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                                }
                            }
                        }
                    }
                    else if (MakingPeriodType == PeriodType.Season)
                    {
                        if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                        {
                            // Target "1" reads season 1 only when month 1 is in range.
                            if (IsInPeriods(1, PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Season;
                                fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 1, 0);
                            }
                        }
                        else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                        {
                            obj.PeriodType = PeriodType.Season;
                            // Targets "3" and "4" read the season that contains endMonth, using
                            // integer division. For example, endMonth 8 gives (8 + 2) / 3 = 3, and
                            // endMonth 12 gives 4.
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, ((endMonth + 2) / 3), 0);
                        }
                        else
                        {
                            for (int i = 1; i <= 4; i++)
                            {
                                // Other targets add each season whose first month (1, 4, 7, 10) is
                                // in range. For example, range 2..12 skips season 1 and adds
                                // seasons 2 to 4.
                                if (IsInPeriods((i * 3 - 2), PeriodType.Month, beginMonth, endMonth))
                                {
                                    obj.PeriodType = PeriodType.Season;
                                    fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other making type reads year period 1 only when month 1 is in range.
                        if (IsInPeriods(1, PeriodType.Month, beginMonth, endMonth))
                        {
                            obj.PeriodType = PeriodType.Year;
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, 1, 0);
                        }
                    }
                    break;
            }
            // Returns 0 when no branch read a value, for example a season row with a making type
            // that is neither month nor season.
            return fMeter;
        }

        /// <summary>
        /// Computes the actual figure for a row within beginMonth..endMonth, always broken down to
        /// months. It follows the same target rules as the monthly branch of GetBudgeValue, but has
        /// no making-type parameter. Month rows are read as they are, and obj.PeriodType is changed
        /// to Month whenever a season or year row is split.
        /// </summary>
        private decimal GetFactValue(CalcBudgetRow obj, int beginMonth, int endMonth)
        {
            decimal fMeter = 0;
            switch (obj.PeriodType)
            {
                case PeriodType.Month:
                    // A month row is read for its own period, without a range check here; callers
                    // decide the range.
                    fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, obj.Period, 0);
                    break;
                case PeriodType.Season:
                    // Target "1" reads the season's first month only when that month is in range.
                    // For example, season 4 reads month 10.
                    if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                    {
                        if (IsInPeriods((obj.Period * 3 - 2), PeriodType.Month, beginMonth, endMonth))
                        {
                            obj.PeriodType = PeriodType.Month;
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, (obj.Period * 3 - 2), 0);
                        }
                    }
                    else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                    {
                        if (IsInPeriods((obj.Period * 3), PeriodType.Month, beginMonth, endMonth))
                        {
                            obj.PeriodType = PeriodType.Month;
                            // Targets "3" and "4" read the season's last month when it is in
                            // range. For example, season 1 with range 1..3 reads month 3.
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, (obj.Period * 3), 0);
                        }
                        else if (endMonth >= (obj.Period * 3 - 2) && endMonth <= (obj.Period * 3))
                        {
                            obj.PeriodType = PeriodType.Month;
                            // If the last month is out but the range ends inside the season,
                            // endMonth is read. For example, season 3 with range 1..8 reads month
                            // 8.
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, endMonth, 0);
                        }
                    }
                    else
                    {
                        // Other targets sum the season's months in range. For example, season 1
                        // with range 2..12 adds months 2 and 3.
                        for (int i = (obj.Period * 3 - 2); i <= (obj.Period * 3); i++)
                        {
                            if (IsInPeriods(i, PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Month;
                                fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                            }
                        }
                    }
                    break;
                case PeriodType.Year:
                    if (BudgetTarget.GetTarget3(obj.TargetCode) == "1")
                    {
                        // Target "1" on a year row treats obj.Period as a month and reads it only
                        // if that month is in range.
                        if (IsInPeriods((obj.Period), PeriodType.Month, beginMonth, endMonth))
                        {
                            obj.PeriodType = PeriodType.Month;
                            fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, obj.Period, 0);
                        }
                    }
                    else if (BudgetTarget.GetTarget3(obj.TargetCode) == "3" || BudgetTarget.GetTarget3(obj.TargetCode) == "4")
                    {
                     
                        // Targets "3" and "4" read the month endMonth directly, with no range
                        // check.
                        obj.PeriodType = PeriodType.Month;
                        fMeter = GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, endMonth, 0);
                        
                    }
                    else
                    {
                        // Other targets sum every month in range. For example, range 1..3 adds
                        // months 1, 2 and 3.
                        for (int i = 1; i <= 12; i++)
                        {
                            if (IsInPeriods(i, PeriodType.Month, beginMonth, endMonth))
                            {
                                obj.PeriodType = PeriodType.Month;
                                fMeter += GetValue(obj.VersionCode, obj.ItemCode, obj.TargetCode, obj.CaliberKey1, obj.CaliberCode1, obj.CaliberKey2, obj.CaliberCode2, obj.CaliberKey3, obj.CaliberCode3, obj.PeriodType, i, 0);
                            }
                        }
                    }
                    break;
            }
            // Returns 0 for a period type that none of the cases match, or when no month in range
            // was read.
            return fMeter;
        }  
    }
}
