/*
 * Saves, deletes and reads custom query forms, and runs them to produce styled result XML. A
 * form's condition expression is a space-separated token list made of four-token clauses (item,
 * target, operator, value), joined by a connector token. That list is turned into a SQL fragment
 * and into a readable display string. To run a form, the SQL is written into the form object, data
 * is fetched through MakingServiceRules and scaled by the form's money unit, and the result goes
 * to CreateStyleFacade with a row/column layout chosen by queryType.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules;
using System.Diagnostics;
using System.Globalization;
using SELSARO.U8.Budget.Access;
using Utility = SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 自定义查询 Facade
	/// </summary>
	public class QueryformFacade : FacadeBase
	{
		/// <summary>
		/// Created lazily by GetRules. Update builds its own local instance instead of using this
		/// field.
		/// </summary>
		private QueryformRules mRules;

		public QueryformFacade(LoginData objLogin)
			: base(objLogin)
		{ }

		#region 私有函数
		private QueryformRules GetRules()
		{
			if (mRules == null)
			{
				mRules = new QueryformRules(GetLoginData());
			}
			return mRules;
		}

		private string EscapeSqlString(string value)
		{
			// Doubles single quotes so a value can be embedded in a quoted SQL literal. A null
			// value is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}
		#endregion

		#region 数据库操作

		/// <summary>
		/// 删除查询表
		/// </summary>
		/// <param name="formcode">查询表Code</param>
		/// <returns>是否删除成功</returns> 
		public string Delete(string formcode)
		{
			// Returns "true" on success and otherwise the exception message, so callers compare
			// against "true".
			try
			{
				GetRules().Delete(formcode);

				return "true";
			}
			catch (AppException e)
			{
				return e.Message;
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}

		/// <summary>
		/// 更新查询表
		/// </summary>
		/// <param name="objxml">查询表XML</param>
		/// <returns></returns>
		public string Update(string objxml)
		{
			// After saving, the form is read back by its code and returned as XML, so the caller
			// gets the stored state with its display condition filled in. Errors come back as the
			// bare message text.
			try
			{
                CustomQueryFormContent queryformBO = new CustomQueryFormContent();
				queryformBO.ReadXml(objxml);

				QueryformRules mRules = new QueryformRules(GetLoginData());
				mRules.SaveFormContent(queryformBO, false);

				return GetQueryformXml(queryformBO.BgForm.Code);
			}
			catch (AppException e)
			{
				return e.Message;
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}

		/// <summary>
		/// 根据查询表cCode查询出响应的查询数据
		/// </summary>
		/// <param name="strQueryCode"></param>
		/// <returns></returns>
		public string GetQueryData(string strQueryCode)
		{
			// Always returns an empty string, whatever code is passed.
			string tmpString="";

			return tmpString;
		}

		/// <summary>
		/// 根据formcode查询得到查询表
		/// </summary>
		/// <param name="formcode">查询表Code</param>
        /// <returns></returns>
        public CustomQueryFormContent GetQueryform(string formcode)
		{
			return GetRules().GetQueryform(formcode);
		}

		public string GetQueryformXml(string formcode)
		{
            CustomQueryFormContent queryform = GetRules().GetQueryform(formcode);
			// The display text is computed on every read and is not taken from the stored form.
			queryform.ConditionExpressionShow = GetShowString(queryform.ConditionExpression);
			return queryform.GetXml();
		}

		private string GetShowString(string conditionExpression)
		{
			string tmpString = "";
			// An empty or blank expression yields an empty string and skips the lookups.
			if (conditionExpression.Trim() != "")
			{
				string[] s = conditionExpression.Trim().Split(' ');
				// A valid expression has 4 + 5n tokens: one four-token clause, then a connector
				// and four more tokens for each extra clause.
				Trace.Assert((s.Length % 5 == 4));

				// Only item and target codes are replaced with names, and connectors with words.
				// Operators and values stay as typed.
				s[0] = ReplaceItem(s[0]);
				s[1] = ReplaceTarget(s[1]);
				// Starts at 1 because clause 0 is handled above. With 9 tokens the loop runs once:
				// token 4 becomes the connector word, and tokens 5 and 6 become the second
				// clause's item and target names.
				for (int i = 1; i < s.Length / 5 + 1; i++)
				{
					s[i * 5 - 1] = ReplaceOp(s[i * 5 - 1]);
					s[i * 5] = ReplaceItem(s[i * 5]);
					s[i * 5 + 1] = ReplaceTarget(s[i * 5 + 1]);
				}
				foreach (string item in s)
				{
					tmpString = tmpString + item + " ";
				}
			}
			return tmpString.Trim();
		}

		#endregion

		#region 创建查询数据
        /// <summary>
        /// 送查询查询表定义取数据
        /// </summary>
        /// <param name="queryform"></param>
        private void GetQueryConditionSql(CustomQueryFormContent queryform)
        {
			// Item/target pairs of the form that do not appear in the condition are ORed in ahead
			// of it, so their rows are fetched as well.
			ItemTargetCollection formItems=queryform.ItemTargets;
			ItemTargetCollection conItems = GetItemTargetsInCondition(queryform);
			string itemTargetStr = "";
			foreach (ItemTarget it in formItems)
			{
				if (!conItems.Contain(it.ItemCode, it.TargetCode))
				{
					// Each fragment ends in "or", ready to join the next fragment or the condition
					// SQL.
					itemTargetStr += "(cItemCode = '" + EscapeSqlString(it.ItemCode) + "' and cTargetCode = '" + EscapeSqlString(it.TargetCode) + "') or";
				}
			}

            string conditionExpressionSql = GetQueryConditionSql(queryform.ConditionExpression);
            string conditionExpressionSqlSend = "";
            // When the condition is empty the whole result is empty, and the OR list built above
            // is dropped.
            if (conditionExpressionSql != "")
            {
				conditionExpressionSqlSend = itemTargetStr + conditionExpressionSql;
				conditionExpressionSqlSend = "(" + conditionExpressionSqlSend + ")";
            }
            // This field is what MakingServiceRules receives through the form object, so it must
            // be set before the data call.
            queryform.ConditionExpressionSql = conditionExpressionSqlSend;
        }

		private ItemTargetCollection GetItemTargetsInCondition(CustomQueryFormContent queryform)
		{
			ItemTargetCollection ItemTargets = new ItemTargetCollection();
			if (queryform.ConditionExpression.Trim() != "")
			{
				string[] s = queryform.ConditionExpression.Trim().Split(' ');
				// Visits token positions 0/1, 5/6, 10/11 and so on, the item and target of each
				// clause. Duplicates are added once.
				for (int i = 0; i < s.Length / 5 + 1; i++)
				{
					string item = s[i * 5];
					string target = s[i * 5 + 1];
					if (!ItemTargets.Contain(item, target))
					{
						ItemTargets.Add(new ItemTarget(item,target));
					}
				}
			}
			return ItemTargets;
		}

        private String GetQueryConditionSql(string conditionExpression)
        {
			string tmpString = "";
			if (conditionExpression.Trim() != "")
			{
				string[] s = conditionExpression.Trim().Split(' ');
				Trace.Assert((s.Length % 5 == 4));

				// Clause i holds tokens 5i to 5i+3, and token 5i+4 is the connector to the next
				// clause, if one follows.
				for (int i = 0; i < s.Length / 5 + 1; i++)
                {
                    // Connectors are compared without regard to case. The last clause has no
                    // connector, so the bounds check skips it.
                    if (i * 5 + 4 < s.Length && !string.Equals(s[i * 5 + 4], "and", StringComparison.OrdinalIgnoreCase) && !string.Equals(s[i * 5 + 4], "or", StringComparison.OrdinalIgnoreCase))
                        throw new AppException("查询条件连接符无效!", AppErrorSeverity.Error);
                    // Value and operator are converted first because both read the raw target code
                    // at 5i+1. Converting the target earlier would leave them looking at SQL text.
                    s[i * 5 + 3] = ReplaceConditionValuetoSql(s[i * 5 + 1], s[i * 5 + 3]);
					s[i * 5 + 2] = ReplaceConditionOptoSql(s[i * 5 + 1], s[i * 5 + 2]);
                    s[i * 5] = ReplaceItemtoSql(s[i * 5]);
					s[i * 5 + 1] = ReplaceTargettoSql(s[i * 5 + 1]);
                }
				foreach (string item in s)
				{
					tmpString = tmpString + item + " ";
				}
			}
			return tmpString.Trim();
		}

		private string ReplaceItemtoSql(string itemCode)
		{
			// Opens the parenthesis that ReplaceConditionValuetoSql closes for the same clause.
			return ("( cItemCode = '" + EscapeSqlString(itemCode) + "'");

		}

		private string ReplaceTargettoSql(string targetCode)
        {
			return (" and cTargetCode = '" + EscapeSqlString(targetCode) + "'");

        }

		private string ReplaceConditionOptoSql(string targetCode, string op)
        {
			// Only operators accepted by IsComparisonOperator reach the SQL, since the operator is
			// inserted without quoting.
			if (!IsComparisonOperator(op))
				throw new AppException("查询条件运算符无效!", AppErrorSeverity.Error);
			// A target code with '7' as its fourth character compares fPeriod, and any other
			// compares fPeriodNumber. A code shorter than four characters throws.
			if (targetCode[3] == '7')
				return " and fPeriod " + op;
			else
				return " and fPeriodNumber " + op;

        }

		private static bool IsComparisonOperator(string op)
		{
			if (string.IsNullOrEmpty(op))
				return false;
			// "like" is accepted in any case. Otherwise an operator is one or two characters, each
			// from = < > !.
			if (string.Equals(op, "like", StringComparison.OrdinalIgnoreCase))
				return true;
			if (op.Length > 2)
				return false;
			foreach (char c in op)
			{
				if ("=<>!".IndexOf(c) < 0)
					return false;
			}
			return true;
		}

		private string ReplaceConditionValuetoSql(string targetCode, string conditionValue)
        {
			// The fourth-character rule matches ReplaceConditionOptoSql. For fPeriod targets the
			// value is always quoted.
			if (targetCode[3] == '7')
				return "'" + EscapeSqlString(conditionValue) + "' ) ";
			else
			{
				decimal number;
				// Numbers are parsed with the invariant culture, so "1.5" or "2e3" go in unquoted.
				// Text that does not parse is quoted and escaped, as in 'abc'.
				if (!decimal.TryParse(conditionValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					return "'" + EscapeSqlString(conditionValue) + "' ) ";
				return conditionValue + " ) ";
			}
		}

		#endregion

		#region Facade替换

		private string ReplaceItem(string itemCode)
		{
			// Looks up the name for display and returns it in place of the code.
			return new ItemRules(GetLoginData()).GetItem(itemCode.Trim()).ItemName;
		}

		private string ReplaceTarget(string targetCode)
		{
			return new TargetRules(GetLoginData()).GetTarget(targetCode.Trim()).Name;
		}

		private string ReplaceOp(string op)
		{
			// Only lowercase "and" and "or" are mapped. Any other token, including "AND", shows as
			// an empty string.
			switch (op)
			{
				case "and":
					return "并且";					
				case "or":
					return "或者";
				default:
					return "";
			}
		}
		#endregion

		public bool Contains(string formcode)
		{
			return GetRules().Contains(formcode);
		}

        /// <summary>
        /// 0908版_添加_将查询结果数据转换成XML格式的DataSet字符
        /// </summary>
        /// <param name="formcode"></param>
        /// <returns></returns>
        public string GetQueryFormDataByFormCode(string formcode, string queryType)
        {
            CustomQueryFormContent queryform = GetQueryform(formcode);
            return GetQueryFormDataByFormBO(queryform, queryType);
        }

        private string GetQueryFormDataByFormBO(CustomQueryFormContent queryform, string queryType)
        {
            // Fills ConditionExpressionSql on the form before the data call reads it.
            GetQueryConditionSql(queryform);

            queryform.ConditionExpressionShow = GetShowString(queryform.ConditionExpression);
            

            BudgetDataCell queryData;
            using (MakingServiceRules val = new MakingServiceRules(GetLoginData()))
            {
                // Authorisation filtering is turned off for this fetch.
                val.AuthControlType = AuthType.None;
                queryData = val.GetQueryFormData(queryform);
            }

            // An empty result is raised as an AppException, not returned as empty XML.
            if (queryData.Tables[0].Rows.Count == 0)
            {
                throw new AppException("查询结果为空!", AppErrorSeverity.Error);
            }

            for (int i = 0; i < queryData.Tables[0].Rows.Count; i++)
            {
                // Every row gets the form's period type, whether or not its value is scaled below.
                queryData.Tables[0].Rows[i]["iPeriodType"] = Convert.ToInt32(queryform.PeriodType);

                string sTargetCode = queryData.Tables[0].Rows[i]["cTargetCode"].ToString();
                BGEnum.TargetType targetType = BudgetTarget.GetTargetType(sTargetCode);

                // Only Flow and Real targets are scaled. For these, fPeriod is divided by the
                // form's money unit, so 25000 in TenThousand units becomes 2.5. Any other unit
                // divides by 1.
                if ((targetType == BGEnum.TargetType.Flow) || (targetType == BGEnum.TargetType.Real))
                {
                    string sValue = queryData.Tables[0].Rows[i]["fPeriod"].ToString();
                    decimal decValue = Utility.DataTypeConvert.ConvertToDecimal(sValue);
                    int intUnit = 1;
                    if (queryform.BgForm.MoneyUnit == BGEnum.MoneyUnit.Thousand)
                    {
                        intUnit = 1000;
                    }
                    else if (queryform.BgForm.MoneyUnit == BGEnum.MoneyUnit.TenThousand)
                    {
                        intUnit = 10000;
                    }
                    decValue /= intUnit;
                    queryData.Tables[0].Rows[i]["fPeriod"] = decValue.ToString();
                }
            }

            string strStyle;
            // "1" puts caliber keys on rows and item/target/period on columns. Any other value
            // uses the transposed layout with Organ as columns.
            if (queryType == "1")
                strStyle = GetStyle1(queryform); //纵向组织
            else
                strStyle = GetStyle2(queryform); //横向组织

            CreateStyleFacade facade = new CreateStyleFacade(GetLoginData());
            string strRetValue = facade.CreateBgQueryStyle(strStyle, queryform.GetXml(), queryData);

            return strRetValue;
        }


        /// <summary>
        /// 0908版_添加_将查询结果数据转换成XML格式的DataSet字符
        /// </summary>
        /// <param name="queryformXml"></param>
        /// <returns></returns>
        public string GetQueryFormDataByFormXml(string queryformXml, string queryType)
        {
            try
            {
                CustomQueryFormContent queryform = new CustomQueryFormContent();
                queryform.ReadXml(queryformXml);

                string retStr = GetQueryFormDataByFormBO(queryform, queryType);

                // Success and failure keep the same root shape: the caller reads errmsg and
                // cellstring, and exactly one of them is non-empty.
                return "<root><errmsg/><cellstring>" + retStr + "</cellstring></root>";
            }
            catch (Exception exp)
            {
                return "<root><errmsg>" + exp.Message + "</errmsg><cellstring/></root>";
            }
        }

        /// <summary>
        /// 横向组织:0908版_添加_动态生成XML样式
        /// </summary>
        /// <param name="queryform"></param>
        /// <returns></returns>
        private string GetStyle2(CustomQueryFormContent queryform)
        {
            string strStyle = "<StyleOption><StartX>2</StartX><StartY>1</StartY><IsSubSumNeeded>false</IsSubSumNeeded><IsHalfYearSumNeeded>false</IsHalfYearSumNeeded>"
                            + "<RowTitle>"
                            + "<Item><Group>项目</Group></Item>"
                            + "<Target />"
                            + "<Period />";
            // Each caliber key except "Organ" becomes a row archive. Organ alone is placed on the
            // column axis below.
            for (int i = 0; i < queryform.BgForm.CaliberKeys.Count; i++)
            {
                if (queryform.BgForm.CaliberKeys[i].ToString() != "Organ")
                {
                    strStyle += "<Archive Key=\"" + queryform.BgForm.CaliberKeys[i].ToString() + "\" />";
                }
            }
            strStyle += "</RowTitle>"
                            + "<ColTitle>"
                            + "<Archive Key=\"Organ\" />"
                            + "</ColTitle>"
                            + "</StyleOption>";

            return strStyle;
        }

        /// <summary>
        /// 纵向组织:0908版_添加_动态生成XML样式
        /// </summary>
        /// <param name="queryform"></param>
        /// <returns></returns>
        private string GetStyle1(CustomQueryFormContent queryform)
        {
            string strStyle = "<StyleOption><StartX>2</StartX><StartY>1</StartY><IsSubSumNeeded>false</IsSubSumNeeded><IsHalfYearSumNeeded>false</IsHalfYearSumNeeded>"
                            + "<RowTitle>";
            // Every caliber key, Organ included, goes on the row axis here.
            for (int i = 0; i < queryform.BgForm.CaliberKeys.Count; i++)
            {
                strStyle += "<Archive Key=\"" + queryform.BgForm.CaliberKeys[i].ToString() + "\" />";
            }
            strStyle += "</RowTitle>"
                            + "<ColTitle>"
                            + "<Item><Group>项目</Group></Item>"
                            + "<Target />"
                            + "<Period />"
                            + "</ColTitle>"
                            + "</StyleOption>";

            return strStyle;
        }


    }
}
