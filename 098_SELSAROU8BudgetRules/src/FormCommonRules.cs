/*
 * Saves, deletes and re-styles budget forms by coordinating several data-access classes inside one
 * shared transaction. Each public method opens and begins the transaction, commits at the end,
 * rolls back and rethrows on any exception, and closes in finally. The access objects are built
 * lazily with the same login and transaction, so their work joins whatever transaction a public
 * method has begun. Saving writes the form, rebuilds caliber combinations for Input and
 * ExtendDetailForm types and checks control rules. Subclasses plug in through SaveOtherData,
 * DeleteOrtherData and HasHypothesisConstitute.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
	[System.Runtime.InteropServices.ComVisible(false) ]
	public class FormCommonRules :RulesBase
	{
		/// <summary>
		/// Cached per rules instance and created on first use by the properties below, so repeated
		/// calls reuse one access object bound to this instance's transaction.
		/// </summary>
		private FormAccess formAccess;
		private ItemAccess itemAccess;
		private TargetAccess targetAccess;
		private CodeRuleAccess codeRuleAccess;
		
		public FormCommonRules(LoginData objLogin, TransactionWrapper tran):
			base(objLogin, tran)
		{}

		#region 属性

		/// <summary>
		/// Built with the same login data and Transaction as this object, so its reads and writes
		/// join the transaction opened by SaveFormContent, Delete or SaveStyleData.
		/// </summary>
		internal FormAccess FormAccessInstance
		{
			get
			{
				if (formAccess == null)
				{
					formAccess = new FormAccess(this.GetLoginData(), this.Transaction);
				}
				return formAccess;
			}
		}

		internal ItemAccess ItemAccessInstance
		{
			get
			{
				if (itemAccess == null)
				{
					itemAccess = new ItemAccess(this.GetLoginData(), this.Transaction);
				}
				return itemAccess;
			}
		}

		internal TargetAccess TargetAccessInstance
		{
			get
			{
				if (targetAccess == null)
				{
					targetAccess = new TargetAccess(this.GetLoginData(), this.Transaction);
				}
				return targetAccess;
			}
		}

		internal CodeRuleAccess CodeRuleAccessInstance
		{
			get
			{
				if (codeRuleAccess == null)
				{
					codeRuleAccess = new CodeRuleAccess(this.GetLoginData(), this.Transaction);
				}
				return codeRuleAccess;
			}
		}

		#endregion
		
		#region 核算表共用类

		/// <summary>
		/// Wraps each caliber archive's values in a one-column table named by the archive key and
		/// passes the list to DkjAlgorithm.Compute. Rows matching an entry in
		/// DelCaliberCombinations are then dropped from the result.
		/// </summary>
		public DataTable GetFactCaliberCombinations(FormContent formContent)
		{
			ArrayList care = new ArrayList();
			foreach (ArchiveContent item in formContent.CaliberContents)
			{
				DataTable table = new DataTable();
				table.Columns.Add(item.Archive.Key, typeof(string));
				// Only the first column of each archive's ColumnData is copied.
				foreach (DataRow row in item.ColumnData.Rows)
				{
					DataRow newRow = table.NewRow();
					newRow[0] = row[0];
					table.Rows.Add(newRow);
				}

				care.Add(table);
			}

			DataTable result = DkjAlgorithm.Compute(care);

			#region 除去已删除的组合
			// With no deleted combinations the computed table is returned unchanged.
			if (formContent.DelCaliberCombinations.Rows.Count > 0)
			{
				Hashtable hasTable = new Hashtable();
				foreach (DataRow row in formContent.DelCaliberCombinations.Rows)
				{
					System.Text.StringBuilder caliberString = new System.Text.StringBuilder();
					foreach (DataColumn column in formContent.DelCaliberCombinations.Columns)
					{
						// Values are joined with an apostrophe and the trailing one is cut, e.g.
						// 01 and 02 give "01'02". Matching therefore needs DelCaliberCombinations
						// to hold its columns in the same order as the result.
						caliberString.Append(row[column].ToString()).Append("'");
					}

					caliberString.Remove(caliberString.Length - 1, 1);
					
				
					// Hashtable.Add throws on a duplicate key, so two identical deleted rows abort
					// the save.
					hasTable.Add(caliberString.ToString(), row);
				}

				// Select() returns a separate array, so rows can be deleted while looping without
				// changing the collection being enumerated.
				DataRow[] rows = result.Select();

				foreach (DataRow row in rows)
				{
					System.Text.StringBuilder caliberString = new System.Text.StringBuilder();
					foreach (DataColumn column in result.Columns)
					{
						caliberString.Append(row[column].ToString()).Append("'");
					}
					caliberString.Remove(caliberString.Length - 1, 1);
					if (hasTable.ContainsKey(caliberString.ToString()))
					{
						row.Delete();
					}
				}
				// Commits the deletions so the returned table holds only the remaining rows, with
				// none left in Deleted state.
				result.AcceptChanges();
			}
			#endregion

			return result;
		}
		#endregion

		#region 保存预算表
		/// <summary>
		/// 保存预算表
		/// </summary>
		/// <param name="formContent">预算表内容集合</param>
		/// <param name="bKeepFormStyle">修改时是否保留原样式</param>
		public void SaveFormContent(FormContent formContent, bool bKeepFormStyle)
		{
			try
			{
				// Everything below, including the lazily created access objects, runs in this
				// transaction.
				this.Transaction.Open();
				this.Transaction.Begin();

				Form form = formContent.BgForm;

				SaveFormHandler saveHandler = null;
				// An empty stamp marks a form not yet stored, so it is inserted; otherwise it is
				// updated, keeping the old style if bKeepFormStyle is true.
				if (form.Stamp=="")
				{	
					//新增
					saveHandler=new InsertFormHandler();
				}
				else
				{
					//修改
					saveHandler=new UpdateFormHandler(bKeepFormStyle);
				}

				saveHandler.Controller=this;
				saveHandler.FormContent=formContent;

				#region 检验同步样式定义编码是否被使用
				SynStyleCollection synStyleCollection = new SynStyleCollection();
				synStyleCollection = new SynRules(this.GetLoginData(), this.Transaction).SelectAll();
				// A form code equal to a synchronised style code is rejected before the handler
				// writes anything.
				if(synStyleCollection.Contains(formContent.BgForm.Code))
				{
					throw new AppException("Form.CodeUsed", formContent.BgForm.Code);
				}
				#endregion

				// The handler runs before FormAccess saves the content itself.
				saveHandler.Handle();
				
				FormAccessInstance.SaveFormContent(formContent);

				#region 如果是数据表或核算表,则需要更新核算组合表

				// Only Input and ExtendDetailForm types keep a caliber combination table.
				if (formContent.BgForm.Type == BGEnum.FormType.Input
					|| formContent.BgForm.Type == BGEnum.FormType.ExtendDetailForm)
				{
					DataTable caliberCombination =this.GetFactCaliberCombinations(formContent);

					if (caliberCombination != null)
					{
						// The table is rebuilt with an extra leading "Organ" column left empty,
						// e.g. columns A,B become Organ,A,B with the caliber values copied by
						// name.
						if (formContent.BgForm.IsMakingDutyOrganSame)
						{
							#region 如果责任部门完全一致,则重置核算组合表单

							DataTable resetData=new DataTable();
							resetData.Columns.Add("Organ", typeof(string));

							foreach (DataColumn column in caliberCombination.Columns)
							{
								resetData.Columns.Add(column.ColumnName,typeof(string));
							}
							
							foreach (DataRow row in caliberCombination.Rows)
							{
								DataRow resetRow=resetData.NewRow();
								foreach (DataColumn column in caliberCombination.Columns)
								{
									resetRow[column.ColumnName] =row[column.ColumnName];
								}

								resetData.Rows.Add(resetRow);
							}

							caliberCombination = resetData;
							#endregion
						}
						FormAccessInstance.InsertInputFormCaliberCombinations(formContent, caliberCombination);
					}
				}
				#endregion

				#region 当修改运算型表时候,将其标志为styleDirty
				// Computed form types are flagged style-dirty here; SaveStyleData clears the flag
				// again.
				if (formContent.BgForm.Type == BGEnum.FormType.AccountForm
					|| formContent.BgForm.Type == BGEnum.FormType.ConstituteDetailForm)
				{
					FormAccessInstance.SetStyleDirty(formContent.BgForm.Code, true);
				}
				#endregion
				
				// Subclass hook, run inside the transaction after the form and combinations are
				// written.
				SaveOtherData(formContent);

				#region 数据一致性检验
				// Control rules are checked only when an existing Input or ExtendDetailForm is
				// updated.
				if (form.Stamp != "")
				{
					if (form.Type == BGEnum.FormType.Input
						|| form.Type == BGEnum.FormType.ExtendDetailForm)
					{
						ControlRuleCheckRules controlRuleCheckRule =
							new ControlRuleCheckRules(this.GetLoginData()
							, this.Transaction);

						controlRuleCheckRule.CheckControlRulesValid();
					}
				}
				#endregion

				this.Transaction.Commit();
			}
			catch (Exception e)
			{		
				this.Transaction.RollBack();
                // Messages containing "lock" past their first character become AppException
                // "Making.5555"; other errors are rethrown after the rollback.
                if (e.Message.IndexOf("lock") > 0)
                    throw new AppException("Making.5555", new string[0]);
                else
                    throw e;
			}
			finally
			{
				this.Transaction.Close();
			}
		}
		
		/// <summary>
		/// Empty by default; overrides run within SaveFormContent's transaction.
		/// </summary>
		protected virtual void SaveOtherData(FormContent formContent)
		{
		}

		protected virtual void CheckCommitedRules()
		{

		}
		#endregion


		#region 删除预算表
		/// <summary>
		/// 删除预算表样式并删除相应的数据
		/// </summary>
		/// <param name="formCode">预算表编码</param>
		public void Delete(string formCode)
		{
			try
			{
				this.Transaction.Open();
				this.Transaction.Begin();

				// Forms with a non-empty Auditor cannot be deleted.
				Form form = FormAccessInstance.GetForm(formCode);

				if (form.Auditor != "")
				{
					throw new AppException("Form.Audited", formCode);
				}		

				BudgetFormulaAccess formulaAccess = new BudgetFormulaAccess(this.GetLoginData(), this.Transaction);

				// A non-empty message means budget formulas still refer to this form; the message
				// is raised with code 9999.
				string message = formulaAccess.IsHaveBudgetFormula(formCode);
				if (message != "")
				{
					throw new AppException(message,9999);
				}

				// Subclass cleanup runs before the type-specific deletions below.
				DeleteOrtherData(formCode);

				if (form.Type == BGEnum.FormType.AnalysisForm)
				{
					AnalysisFormRules analysisFormRule = new AnalysisFormRules(this.GetLoginData()
						, this.Transaction);

					analysisFormRule.DeleteOrtherData(formCode);
				}

				if (form.Type == BGEnum.FormType.Input ||
					form.Type == BGEnum.FormType.ExtendDetailForm)
				{
					MakingAccess makingAccess = new MakingAccess(this.GetLoginData(),this.Transaction);

					// A submitted Input or ExtendDetailForm is refused; otherwise its budget data
					// is removed before the form.
					if (!makingAccess.FormIsNotSubmit(formCode))
					{
						throw new AppException("Form.Submitted", formCode);
					}

					new MakingAccess(this.GetLoginData(),this.Transaction).DelBudgetDataByForm(formCode);
				}
				
				FormAccessInstance.Delete(formCode);
				
				AuthSetAccess authSetAccess = new AuthSetAccess(this.GetLoginData(), this.Transaction);
				// A false result aborts the delete with the message found in ShareString.
				if (!authSetAccess.delFormDatas(formCode))
					throw new AppException(authSetAccess.ShareString,9999);

				// Target0007-sourced forms also have a group form entry to remove.
				if (form.Source == BGEnum.SourceEnum.Target0007)
				{
					GroupFormAccess groupFormAccess = new GroupFormAccess(this.GetLoginData(), this.Transaction);

					groupFormAccess.Delete(formCode);
				}

				// Runs after all deletions, so any exception it raises rolls back the whole
				// delete.
				ControlRuleCheckRules controlRuleCheckRule =
					new ControlRuleCheckRules(this.GetLoginData()
					, this.Transaction);

				controlRuleCheckRule.CheckControlRulesValid();

				#region 数据一致性检验
                if (form.Type == BGEnum.FormType.Input || form.Type == BGEnum.FormType.ExtendDetailForm)
				{
					ControlRuleCheckRules checkRules = new ControlRuleCheckRules(this.GetLoginData()
						, this.Transaction);

					checkRules.CheckControlRulesValid();
				}
				#endregion

				// Computed form types also carry analysis organ records to remove.
				if (form.Type == BGEnum.FormType.AccountForm
					|| form.Type == BGEnum.FormType.ConstituteDetailForm)
				{
					AnalyOrganAccess analyOrganAccess = new AnalyOrganAccess(this.GetLoginData()
						, this.Transaction);

					analyOrganAccess.DeleteOrgan(formCode);

				}

				this.Transaction.Commit();
			}
			catch (Exception e)
			{		
				// Unlike saving, no lock-message translation is done here.
				this.Transaction.RollBack();
				throw e;
			}
			finally
			{
				this.Transaction.Close();
			}
		}

		protected virtual void DeleteOrtherData(string formCode)
		{
		}
		#endregion

		#region 保存样式数据

		/// <summary>
		/// Overrides return true to have hypothesis functions parsed from the style file; the
		/// default leaves hypothesisFuncList null.
		/// </summary>
		protected virtual bool HasHypothesisConstitute()
		{
			return false;
		}

		/// <summary>
		/// 保存预算表样式查询的样式数据
		/// </summary>
		/// <param name="styleData">样式数据</param>
		/// <returns>刷新后同步样式定义档案的对应项的xml字符串,可以用来刷新前台的DOM</returns>
		public string SaveStyleData(StyleData styleData)
		{
			ArrayList attributeList = null;
			ArrayList constituteFuncList = null;
			ArrayList hypothesisFuncList = null;

			// Passed by ref; the value left after parsing is stored in styleData.DynamicRefRow.
			int dynamicRefRow =-1;
			#region 获得构成函数和假设函数信息
			if (HasHypothesisConstitute())
			{
				new FormStyleFunction(styleData.StyleFile).GetConstituteCellNote(
					ref attributeList,
					ref constituteFuncList, 
					ref hypothesisFuncList, 
					ref dynamicRefRow);
			}
			else
			{
				new FormStyleFunction(styleData.StyleFile).GetConstituteCellNote(
					ref attributeList,
					ref constituteFuncList, 
					ref dynamicRefRow);
			}
			#endregion

			#region 构成函数参数取整
			ConstituteConvertAccess constituteConvertAccess = new ConstituteConvertAccess(this.GetLoginData()
				, this.Transaction);

			CoordinateConstituteTable dt = constituteConvertAccess.GetCoordinateConstitute(
				styleData.Form, 
				attributeList, 
				constituteFuncList);
			#endregion

			styleData.DynamicRefRow = dynamicRefRow;

			#region 得到假设函数信息

			FormHypothesisCollection fbObject = new FormHypothesisCollection();

			// Null when HasHypothesisConstitute is false, leaving an empty collection to save.
			if (hypothesisFuncList != null)
			{
				foreach(XmlDocument document in hypothesisFuncList)
				{
					FormHypothesis formHypothesis = new FormHypothesis();

					// Each document needs Direction, Row, Col and HypCode child elements.
					formHypothesis.Dimension = BGEnum.ToHypothesisDimension(
						Convert.ToInt16(document.DocumentElement.SelectSingleNode("Direction").InnerText));

					formHypothesis.Row = Convert.ToInt32(document.DocumentElement.SelectSingleNode("Row").InnerText);

					formHypothesis.Col = Convert.ToInt32(document.DocumentElement.SelectSingleNode("Col").InnerText);

					// A column hypothesis ignores the column and a row hypothesis the row, e.g. a
					// ColHyp at row 5, col 3 is stored as row 5, col -1.
					if (formHypothesis.Dimension == BGEnum.HypothesisDimension.ColHyp)
					{
						formHypothesis.Col = -1;
					}

					if (formHypothesis.Dimension == BGEnum.HypothesisDimension.RowHyp)
					{
						formHypothesis.Row = -1;
					}
					
					formHypothesis.HypCode = document.DocumentElement.SelectSingleNode("HypCode").InnerText;

					fbObject.Add(formHypothesis);
				}
			}
			#endregion

			string formXML="";

			try
			{
				this.Transaction.Open();
				this.Transaction.Begin();

				if (!FormAccessInstance.Contain(styleData.Form.Code))
				{
					throw new AppException("Form.Deleted", styleData.Form.Code);
				}

				Form form = FormAccessInstance.GetForm(styleData.Form.Code);

				// Stamp comparison rejects saving over changes made since the caller loaded the
				// form.
				if (styleData.Form.Stamp != form.Stamp)
				{
					throw new AppException("预算表已经被其他用户修改！",0);
				}
				
				FormAccessInstance.SaveCoordinateConstitute(styleData.Form.Code, dt);

				// Clears the dirty flag that SaveFormContent sets for computed form types.
				FormAccessInstance.SetStyleDirty(styleData.Form.Code,false);

				FormAccessInstance.SaveStyleData(styleData);

				// Once its style is saved, a Target0007-sourced form is switched to Target0006.
				if (form.Source == BGEnum.SourceEnum.Target0007)
				{
					FormAccessInstance.UpdateStyleSource(form.Code,BGEnum.SourceEnum.Target0006);
				}

				FormAccessInstance.SaveHypConstitute(styleData.Form.Code, fbObject);

				// The form is read again so the returned XML reflects the writes above.
				formXML = FormAccessInstance.GetForm(styleData.Form.Code).GetXml();

				this.Transaction.Commit();

				return formXML;
			}
			catch(Exception e)
			{
				this.Transaction.RollBack();
                // Same lock-message translation as SaveFormContent.
                if (e.Message.IndexOf("lock") > 0)
                    throw new AppException("Making.5555", new string[0]);
                else
				    throw e;
			}
			finally
			{
				this.Transaction.Close();
			}
		}
		#endregion

	}
}
