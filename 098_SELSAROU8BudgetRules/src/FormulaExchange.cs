/*
 * Moves budget, reference and audit formulas between organizations as one XML document whose root
 * holds Budget, Ref and Audit children, each carrying one collection's XML. The export methods
 * read all stored formulas and write that shape, and the import methods parse the same shape back
 * into three collections. The private Import writes all three kinds inside one transaction that it
 * opens, begins, commits or rolls back, and closes itself. Budget and reference formulas are
 * filtered by known item code and resolvable caliber codes and are then passed to Update one item
 * code at a time. Audit formulas take the local stamp when their code already exists and are
 * dropped when any target names an unknown item.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Summary description for FormulaExchange.
	/// </summary>
	public class FormulaExchange:RulesBase,IDataExchange
	{
		public FormulaExchange(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}

		#region IDataExchange 成员

		public string GetName()
		{
			// The display name comes from the resource table rather than from a literal, unlike
			// the identifier below.
			return BudgetResMgr.GetResString("BudgetFormula.Title");
		}

		public string GetId()
		{
			// The identifier is a constant returned on every call, and it does not depend on the
			// display name.
			return "FormulaDown";
		}

		
		/// <summary>
		/// The exchange content must have Budget, Ref and Audit children under its root; if one is
		/// missing, SelectSingleNode returns null and reading InnerXml throws before any database
		/// write.
		/// </summary>
		public void Import(DataExchange objDataExchange)
		{

			System.Xml.XmlDocument sourceXml = new System.Xml.XmlDocument();
			sourceXml.LoadXml(objDataExchange.ContentValueXML);
			System.Xml.XmlElement root = sourceXml.DocumentElement;

			BudgetFormulaCollection budgetformulaCollection = new BudgetFormulaCollection();
			// Each child's inner markup goes to the matching collection's ReadXml, which mirrors
			// the GetXml calls used by the export methods.
			budgetformulaCollection.ReadXml(root.SelectSingleNode("Budget").InnerXml);
			RefFormulaCollection reformulaCollection = new RefFormulaCollection();
			reformulaCollection.ReadXml(root.SelectSingleNode("Ref").InnerXml);
			ItemformulaCollection itemformulaCollection = new ItemformulaCollection();
			itemformulaCollection.ReadXml(root.SelectSingleNode("Audit").InnerXml);

			Import(budgetformulaCollection,reformulaCollection,itemformulaCollection);
		}
		/// <summary>
		/// 执行下发功能:预算数公式、表间审核公式、参照公式
		/// </summary>
		/// <param name="budgets">预算数公式</param>
		/// <param name="refs">参照公式</param>
		/// <param name="audits">表间审核公式</param>
		private void Import(BudgetFormulaCollection budgets,RefFormulaCollection refs,ItemformulaCollection audits)
		{

			// Open and Begin happen here, and Close runs in finally, so the connection is released
			// both after a commit and after the catch rolls back and rethrows.
			Transaction.Open();
			try
			{
				Transaction.Begin();
				// All three rules objects share this Transaction, so their updates commit or roll
				// back together.
				BudgetFormulaRules budgetFormulaRules = new BudgetFormulaRules(GetLoginData(),Transaction);
				RefFormulaRules refFormulaRules = new RefFormulaRules(GetLoginData(),Transaction);
				ItemformulaRules itemformulaRules = new ItemformulaRules(GetLoginData(),Transaction);

				//得到指标项目,查重
				ItemCollection objitems = new ItemAccess(GetLoginData(),Transaction).GetItems();
				//得到指标目录
				TargetGroupCollection objGroups = new TargetAccess(GetLoginData(),Transaction).GetTargetGroups();

				// This list holds the distinct item codes to process; after the budget pass it is
				// cleared and reused for the reference pass.
				ArrayList arrayForItemCode = new ArrayList();

				SELSARO.U8.Budget.Access.CustomArchiveAccess caabit = new SELSARO.U8.Budget.Access.CustomArchiveAccess(GetLoginData(),Transaction);

				SELSARO.U8.Budget.Access.OrganAccess oa = new SELSARO.U8.Budget.Access.OrganAccess(GetLoginData(),Transaction);

				//首先得到不重复的个数
				foreach (BudgetFormula obj in budgets)
				{
					// Each item code is kept once and only if it exists locally, so incoming codes
					// A, A, B, X with X unknown give the list [A, B].
					if ( (arrayForItemCode.IndexOf(obj.ItemCode) < 0) && objitems.Contains(obj.ItemCode) )
					{
						arrayForItemCode.Add(obj.ItemCode);
					}
				}
				int isum =0;
				// For each item code, the set of its budget formulas is rebuilt from the whole
				// incoming list and passed to Update.
				foreach (string strCode in arrayForItemCode)
				{
					//筛选出指定项目单位的公式
					BudgetFormulaCollection currentObjs = new BudgetFormulaCollection();
					foreach (BudgetFormula obj in budgets)
					{
						//检查项目单位
						if (obj.CaliberCode1!="")
						{
							// A non-empty caliber code must resolve: under key Organ it is looked
							// up as an organization, and under any other key as a custom archive
							// item. A null result skips the formula via continue, and an empty
							// code skips the check for that slot.
							if (obj.CaliberKey1 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode1);
								if (org == null)
									continue;

							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey1,obj.CaliberCode1);
								if (item == null)
									continue;
							}
						}
						// The second and third caliber slots get the same check, and a single
						// failing slot is enough to drop the formula.
						if (obj.CaliberCode2!="")
						{
							if (obj.CaliberKey2 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode2);
								if (org == null)
									continue;

							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey2,obj.CaliberCode2);
								if (item == null)
									continue;
							}
						}
						if (obj.CaliberCode3!="")
						{
							if (obj.CaliberKey3 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode3);
								if (org == null)
									continue;

							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey3,obj.CaliberCode3);
								if (item == null)
									continue;
							}
						}

						// A formula joins the set only when it has this item code and the target
						// group derived from its target code exists locally. The caliber lookups
						// above run for every formula before this test, whatever its item code.
						if (strCode == obj.ItemCode && objGroups.Contains(BudgetTarget.GetTargetGroupCode(obj.TargetCode)))
						{
							currentObjs.Add(obj);
						}
					}
					isum+=1;

					// The item code is passed even when every one of its formulas failed a check,
					// in which case the collection is empty.
					budgetFormulaRules.Update(strCode, currentObjs);
					
				}

				// The list is emptied so that the reference pass starts with no codes.
				arrayForItemCode.Clear();

				//参照公式
				foreach (RefFormula obj in refs)
				{
					// Reference formulas use the same rule as budget formulas: distinct item codes
					// that exist locally.
					if ( (arrayForItemCode.IndexOf(obj.ItemCode) < 0) && objitems.Contains(obj.ItemCode))
					{
						
						arrayForItemCode.Add(obj.ItemCode);
					}
				}

				// This pass mirrors the budget pass, with the same caliber checks, but it applies
				// no target-group test.
				foreach (String strCode in arrayForItemCode)
				{

					RefFormulaCollection currentObjs = new RefFormulaCollection();
					//筛选指标
					foreach (RefFormula obj in refs) 
					{

						//检查项目单位
						if (obj.CaliberCode1!="")
						{
							if (obj.CaliberKey1 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode1);
								if (org == null)
									continue;
							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey1,obj.CaliberCode1);
								if (item == null)
									continue;
							}
						}
						if (obj.CaliberCode2!="")
						{
							if (obj.CaliberKey2 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode2);
								if (org == null)
									continue;

							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey2,obj.CaliberCode2);
								if (item == null)
									continue;
							}
						}
						if (obj.CaliberCode3!="")
						{
							if (obj.CaliberKey3 == "Organ")
							{
								SELSARO.U8.Budget.BO.Organ org = oa.GetOrgan(obj.CaliberCode3);
								if (org == null)
									continue;

							}
							else
							{
								SELSARO.U8.Budget.BO.CaliberItem item = caabit.GetCaliberItem(obj.CaliberKey3,obj.CaliberCode3);
								if (item == null)
									continue;
							}
						}
						// Only a matching item code is required here.
						if (strCode == obj.ItemCode)
						{
							currentObjs.Add(obj);
						}
					}
					refFormulaRules.Update(strCode, currentObjs);
				}

				//表间审核公式
				ItemformulaCollection itemformulaCollection = itemformulaRules.GetItemformulas();
				// Codes are collected first and removed after the loop, because audits is still
				// being enumerated.
				ArrayList arrayForDels = new ArrayList();
				//如果相同 set stamp
				foreach (Itemformula obj in audits)
				{
					// An audit formula whose code already exists locally takes the stored Stampe,
					// and a new one gets an empty stamp.
					if (itemformulaCollection.Contains(obj.Code))
					{
						obj.Stampe = itemformulaCollection[obj.Code].Stampe;
					}
					else
					{
						obj.Stampe = "";
					}
					// One target with an unknown item code marks the whole formula for removal,
					// and break ensures its code is added only once.
					foreach (Itemformulatarget objtarget in obj.TargetAndItem)
					{
						if (!objitems.Contains(objtarget.ItemCode))
						{
							arrayForDels.Add(obj.Code);
							break;
						}
					}
				}
				foreach (String s in arrayForDels)
				{
					audits.Remove(s);
				}
				// The remaining audit formulas are written in a single call.
				itemformulaRules.Update(audits);
			
				// The commit is reached only after all three passes succeed.
				Transaction.Commit();
			}
			catch (Exception e)
			{
				// Any exception from the three passes rolls back every write made in this
				// transaction and is then rethrown.
				Transaction.RollBack();
				throw e;
			}
			finally
			{
				Transaction.Close();
			}

		}

		/// <summary>
		/// This overload parses a raw XML string in the same root, Budget, Ref and Audit shape as
		/// the DataExchange overload.
		/// </summary>
		public void Import(string formulaData)
		{
			System.Xml.XmlDocument sourceXml = new System.Xml.XmlDocument();
			sourceXml.LoadXml(formulaData);
			System.Xml.XmlElement root = sourceXml.DocumentElement;

			BudgetFormulaCollection budgetformulaCollection = new BudgetFormulaCollection();
			budgetformulaCollection.ReadXml(root.SelectSingleNode("Budget").InnerXml);
			RefFormulaCollection reformulaCollection = new RefFormulaCollection();
			reformulaCollection.ReadXml(root.SelectSingleNode("Ref").InnerXml);
			ItemformulaCollection itemformulaCollection = new ItemformulaCollection();
			itemformulaCollection.ReadXml(root.SelectSingleNode("Audit").InnerXml);

			Import(budgetformulaCollection,reformulaCollection,itemformulaCollection);
		}
		/// <summary>
		/// This builds the same document that Import parses, loading the formulas through the rules
		/// classes, and returns the markup as a string.
		/// </summary>
		public string Export()
		{

			System.Xml.XmlDocument sourceXml = new System.Xml.XmlDocument();
			sourceXml.LoadXml("<root/>");
			System.Xml.XmlElement root = sourceXml.DocumentElement;

			BudgetFormulaCollection budgetformulaCollection = new BudgetFormulaRules(GetLoginData(),Transaction).GetBudgetFormulas();
			System.Xml.XmlNode subTable = sourceXml.CreateElement("Budget");
			subTable.InnerXml = budgetformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			RefFormulaCollection reformulaCollection = new RefFormulaRules(GetLoginData(),Transaction).GetRefFormulas();
			subTable = sourceXml.CreateElement("Ref");
			subTable.InnerXml = reformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			ItemformulaCollection itemformulaCollection = new ItemformulaRules(GetLoginData(),Transaction).GetItemformulas();
			subTable = sourceXml.CreateElement("Audit");
			subTable.InnerXml = itemformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			return sourceXml.InnerXml;
		}

		/// <summary>
		/// A new default Condition is returned on each call.
		/// </summary>
		public Condition GetCondition()
		{

			return (new SELSARO.U8.Budget.SystemFramework.DataExchange.Condition());
		}
		
		/// <summary>
		/// This reads formulas through the access classes, stores the XML in ContentValueXML, and
		/// adds a preview, an email title and an email body to the same object, which it returns.
		/// </summary>
		public DataExchange Export(DataExchange objDataExchange)
		{


			BudgetFormulaCollection budgetformulaCollection = new BudgetFormulaAccess(GetLoginData(),Transaction).GetBudgetFormulas();
			RefFormulaCollection reformulaCollection = new RefFormulaAccess(GetLoginData(),Transaction).GetRefFormulas();
			ItemformulaCollection itemformulaCollection = new ItemformulaAccess(GetLoginData(),Transaction).GetItemformulas();

			System.Xml.XmlDocument sourceXml = new System.Xml.XmlDocument();
			sourceXml.LoadXml("<root/>");
			System.Xml.XmlElement root = sourceXml.DocumentElement;

			System.Xml.XmlNode subTable = sourceXml.CreateElement("Budget");
			subTable.InnerXml = budgetformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			subTable = sourceXml.CreateElement("Ref");
			subTable.InnerXml = reformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			subTable = sourceXml.CreateElement("Audit");
			subTable.InnerXml = itemformulaCollection.GetXml();
			root.AppendChild(subTable);
			subTable = null;

			objDataExchange.ContentValueXML = sourceXml.InnerXml;

			// The preview has two columns, a kind label and a record count, and three rows in the
			// order budget, reference, audit.
			PreviewTable objPreviewTable = new PreviewTable();
			objPreviewTable.Columns.Add(new PreviewColumn("公式类型"));
			objPreviewTable.Columns.Add(new PreviewColumn("记录数"));

			//预算数公式
			PreviewRow objBudget = objPreviewTable.NewRow();
			objBudget[0] = "预算数公式";
			objBudget[1] = budgetformulaCollection.Count.ToString();
			objPreviewTable.Rows.Add(objBudget);

			//参照公式
			PreviewRow objRef = objPreviewTable.NewRow();
			objRef[0] = "参照公式";
			objRef[1] = reformulaCollection.Count.ToString();
			objPreviewTable.Rows.Add(objRef);

			//表间审核公式
			PreviewRow objAudit = objPreviewTable.NewRow();
			objAudit[0] = "表间审核公式";
			objAudit[1] = itemformulaCollection.Count.ToString();
			objPreviewTable.Rows.Add(objAudit);

			objDataExchange.PreviewValueXML = objPreviewTable.GetXml();

			//下发邮件
			objDataExchange.MessageCollection[0].EmailTitle = "U8预算管理公式下发";
			// MessageCollection must already hold an entry at index 0. Both organization codes in
			// Condition must resolve, because OrganName is read from each lookup result.
			Access.OrganAccess organAccess = new Access.OrganAccess(this.GetLoginData(),this.Transaction);
			objDataExchange.MessageCollection[0].EmailContent = "发送机构："+organAccess.GetOrgan(objDataExchange.Condition.SendOrgCode).OrganName+"      接收机构："+organAccess.GetOrgan(objDataExchange.Condition.DestinationOrgCode).OrganName;

			return objDataExchange;
		}

		#endregion
	}
}
