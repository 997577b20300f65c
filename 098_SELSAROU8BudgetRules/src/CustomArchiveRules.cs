/*
 * Maintains custom archive definitions and their item content, wrapping each save or delete in a
 * transaction that is opened, begun, committed, or rolled back and then closed. Saving a
 * definition chooses an insert or update handler based on whether the archive has a timestamp.
 * Saving content chooses a content handler based on the archive's sort flags. Each handler is
 * given this rules object so it can reach the shared access helpers within the same transaction.
 * Deletes first query a fixed list of ICaliberArchiveUsed checkers and abort when any of them
 * reports that the archive, or its items, are still referenced.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
	#region CustomArchiveRules
	/// <summary>
	/// CustomArchiveRules 的摘要说明。
	/// </summary>
	public class CustomArchiveRules : RulesBase, CodeUsers
	{
		CustomArchiveAccess mArchiveAccess = null;
		/// <summary>
		/// mArchiveAccess is never assigned in this class, so each read builds a new
		/// CustomArchiveAccess on the same login and transaction; CodeRuleAccessInstance and
		/// CodeRuleRulesInstance below follow the same pattern.
		/// </summary>
		internal CustomArchiveAccess ArchiveAccessInstance
		{
			get
			{
				if (mArchiveAccess == null)
					return new CustomArchiveAccess (GetLoginData(),Transaction);
				else return mArchiveAccess;
			}
		}

		CodeRuleAccess mCodeRuleAccess = null;
		internal CodeRuleAccess CodeRuleAccessInstance
		{
			get
			{
				if (mCodeRuleAccess == null)
					return new CodeRuleAccess (GetLoginData(),Transaction);
				else return mCodeRuleAccess;
			}
		}

		CodeRuleRules mCodeRuleRules = null;
		internal CodeRuleRules CodeRuleRulesInstance
		{
			get
			{
				if (mCodeRuleRules == null)
					return new CodeRuleRules (GetLoginData(),Transaction);
				else return mCodeRuleRules;
			}
		}

		FormAccess mFormAccess = null;
		/// <summary>
		/// Unlike the three properties above, this accessor and the three formula accessors cache
		/// their instance on first read.
		/// </summary>
		internal FormAccess FormAccessInstance 
		{
			get
			{
				if(mFormAccess==null)
				{
					mFormAccess = new FormAccess(this.GetLoginData(),this.Transaction);
				}
				return mFormAccess;
			}
		}

		BudgetFormulaAccess mBudgetFormulaAccess = null;
		internal BudgetFormulaAccess BudgetFormulaInstance 
		{
			get
			{
				if(mBudgetFormulaAccess==null)
				{
					mBudgetFormulaAccess = new BudgetFormulaAccess(this.GetLoginData(),this.Transaction);
				}
				return mBudgetFormulaAccess;
			}
		}

		FactFormulaAccess mFactFormulaAccess = null;
		internal FactFormulaAccess FactFormulaInstance 
		{
			get
			{
				if(mFactFormulaAccess==null)
				{
					mFactFormulaAccess = new FactFormulaAccess(this.GetLoginData(),this.Transaction);
				}
				return mFactFormulaAccess;
			}
		}

		RefFormulaAccess mRefFormulaAccess = null;
		internal RefFormulaAccess RefFormulaInstance 
		{
			get
			{
				if(mRefFormulaAccess==null)
				{
					mRefFormulaAccess = new RefFormulaAccess(this.GetLoginData(),this.Transaction);
				}
				return mRefFormulaAccess;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public CustomArchiveRules(LoginData objLogin,TransactionWrapper tran):base(objLogin,tran)
		{
			
		}

		private void DeleteCodeRule(Archive archive)
		{
			CodeRuleAccessInstance.Delete (archive.Key);
		}
	
		#region CodeUsers 成员

		/// <summary>
		/// Runs at Serializable isolation; the chosen handler performs every check and write, and
		/// any exception from it undoes all of its work.
		/// </summary>
		public void SaveArchive (Archive archive)
		{
			try
			{
				Transaction.Open();
				Transaction.Begin (System.Data.IsolationLevel.Serializable);

				SaveArchiveRuleHandler handle = null;
				// An empty TimeStamp marks an archive that has never been stored, so it goes to
				// InsertArchiveHandler; any other value goes to UpdateArchiveHandler.
				if (archive.TimeStamp!="")
				{
					handle = new UpdateArchiveHandler();
				}
				else
				{
					handle = new InsertArchiveHandler();
				}
				handle.SavingArchive = archive;
				handle.Rules = this;
				handle.Handle ();
				Transaction.Commit();
			}
			catch (Exception ex)
			{
				Transaction.RollBack();
				// A message containing "lock" after its first character is rethrown as the
				// AppException keyed Making.5555; every other exception is rethrown as it is.
				if (ex.Message.IndexOf("lock")>0) throw new AppException ("Making.5555");
				throw ex;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// ArrayList of ICaliberArchiveUsed
		/// </summary>
		/// <returns></returns>
		internal ArrayList GetUsingArchiveObjects ()
		{
			// Returns eight checkers that callers cast to ICaliberArchiveUsed. Each one is asked
			// whether an archive or its items are referenced. The archive and form checkers are
			// the shared instances, and the rest are created new on each call.
			ArrayList list = new ArrayList ();
			list.Add (ArchiveAccessInstance);
			list.Add (FormAccessInstance);
			list.Add (new CtrlContradistinguish_MasterAccess(GetLoginData(),Transaction));
			list.Add (new MakingServiceAccess(GetLoginData(),Transaction));
			list.Add (new BudgetFormulaAccess(GetLoginData(),Transaction));
			list.Add (new FactFormulaAccess(GetLoginData(),Transaction));
			list.Add (new RefFormulaAccess(GetLoginData(),Transaction));
			list.Add (new AuthSetAccess(GetLoginData(),Transaction));
			return list;
		}

/// <summary>
/// The checks run in a fixed order before any write: the archive exists, it has no items, and no
/// checker reports its key or name as used. Only after all of them pass are the code rule, if there
/// is one, and then the archive itself deleted.
/// </summary>
public void DeleteArchive (string cKey)
		{
			try
			{
				Transaction.Open();
				Transaction.Begin (System.Data.IsolationLevel.Serializable);

				if (!ArchiveAccessInstance.ContainArchive(cKey))
				{
					throw new AppException ("ArchiveManagement.ArchiveNotExist",cKey);
				}
				if (ArchiveAccessInstance.ContainItems(cKey))
				{
					throw new AppException ("Archive.DataExist");
				}
				string name = ArchiveAccessInstance.GetArchive(cKey).Name;
				// The name is read before the loop because the checkers match by key and by name
				// together.
				foreach (ICaliberArchiveUsed item in GetUsingArchiveObjects())
				{
					if (item.IsArchiveUsed(cKey,name))
					{
						throw new ApplicationException(item.GetErrorMessage());
					}
				}
				if (CodeRuleAccessInstance.Contains(cKey))
				{
					CodeRuleAccessInstance.Delete(cKey);
				}
				ArchiveAccessInstance.DeleteArchive(cKey);

				Transaction.Commit();

			}
			catch (Exception ex)
			{
				Transaction.RollBack();
				if (ex.Message.IndexOf("lock")>0) throw new AppException ("Making.5555");
				throw ex;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// Uses the default isolation level, unlike the other writes here. The handler builds
		/// SavingItems from content.ColumnData and then reshapes that table, so both saves below
		/// run only after Handle has finished.
		/// </summary>
		public void SaveArchiveContent(ArchiveContent content)
		{
			try
			{
				Transaction.Open();
				Transaction.Begin ();

				Archive archive = content.Archive;

				SaveContentRuleHandler handle = null;
				// Three cases: a sort archive itself, a plain archive that has a sort archive, and
				// a plain archive without one.
				if (archive.IsSort)
				{
					handle = new SaveSortContentRuleHandler ();
				}
				else{
					if (archive.HasSortArchive)
					{
						handle = new SaveNonSortHasSortArcContentRuleHandler ();
					}
					else
					{
						handle = new SaveNonSortContentRuleHandler ();
					}
				}
				handle.Rules = this;
				handle.SavingContent = content;

				handle.Handle();

				ArchiveAccessInstance.SaveArchiveItems (archive.Key,handle.SavingItems);
				ArchiveAccessInstance .SaveArchiveColumnData(archive,content.ColumnData);
				Transaction.Commit();
			}
			catch (Exception ex)
			{
				Transaction.RollBack();
				throw ex;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// Returns before touching the transaction when items is empty.
		/// </summary>
		public void DeleteArchiveItems (string cKey,ArchiveItemCollection items)
		{
			if (items.Count==0) return;
			try
			{
				Transaction.Open();
				Transaction.Begin (System.Data.IsolationLevel.Serializable);

				if (!ArchiveAccessInstance.ContainArchive(cKey))
				{
					throw new AppException ("ArchiveManagement.ArchiveNotExist",cKey);
				}
				ArrayList deletedCodes = new ArrayList ();
				Archive archive = ArchiveAccessInstance.GetArchive (cKey);
				// For a plain archive linked to a sort archive, codes are composite: sort code,
				// item code and organ code joined by apostrophes, so sort 01, item A1, organ X
				// gives 01'A1'X. Otherwise the bare item codes are checked.
				if (!archive.IsSort && archive.HasSortArchive==true)
				{
					ArchiveItemCollection archive_items = ArchiveAccessInstance.GetArchiveItems (cKey,items);
					foreach (ArchiveItem item in archive_items)
					{
						deletedCodes.Add (item.SortCode + "\'" + item.ItemCode + "\'" + item.OrganCode);
					}
				}
				else{
					deletedCodes = items.ItemCodes;
				}
				// check usage
				foreach (ICaliberArchiveUsed item in GetUsingArchiveObjects())
				{
					if (item.IsArchiveItemsUsed (cKey,deletedCodes))
					{
						throw new ApplicationException(item.GetErrorMessage());
					}
				}
				// If this archive is itself a sort archive, the same codes are also checked
				// against every archive returned by GetArchiveBySortKey, so items still in use
				// through a dependent archive cannot be deleted.
				if (archive.IsSort)
				{
					ArrayList sortedArchives = ArchiveAccessInstance.GetArchiveBySortKey (cKey);
					if (sortedArchives.Count>0)
					{
						foreach (string item in sortedArchives)
						{
							foreach (ICaliberArchiveUsed usingItem in GetUsingArchiveObjects())
							{
								if (usingItem.IsArchiveItemsUsed (item,deletedCodes))
								{
									throw new ApplicationException(usingItem.GetErrorMessage());
								}
							}
						}
					}
			
				}
				ArchiveAccessInstance.DeleteArchiveItems (cKey,items);

				Transaction.Commit();

			}
			catch (Exception ex)
			{
				Transaction.RollBack();
				throw ex;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// Marks each key in arrayList "true" when GetArchives contains it and "false" otherwise.
		/// StringDictionary keys ignore case, so duplicate keys, including keys that differ only in
		/// case, make Add throw.
		/// </summary>
		public StringDictionary IsUsed (ArrayList arrayList)
		{
			StringDictionary result = new StringDictionary ();
			ArchiveCollection col = ArchiveAccessInstance.GetArchives();
			foreach (string item in arrayList)
			{
				if (col.Contains(item))
				{	result.Add (item,"true");}
				else
					result.Add (item,"false");
			}
			return result;
		}


		#endregion

	
	}
	#endregion

	#region SaveArchiveRuleHandler
	/// <summary>
	/// Base for the definition-save handlers: Rules and SavingArchive must both be set before
	/// Handle is called. The protected helpers read those fields.
	/// </summary>
	class SaveArchiveRuleHandler
	{
		CustomArchiveRules rules;
		public CustomArchiveRules Rules 
		{
			get
			{
				return rules;
			}
			set
			{
				rules = value;
			}
		}
		protected Archive archive;
		public Archive SavingArchive
		{
			get
			{
				return archive;
			}
			set
			{
				archive = value;
			}
		}
		/// <summary>
		/// The base does nothing; subclasses define the sequence of checks and writes.
		/// </summary>
		public virtual void Handle()
		{
			
		}


		/// <summary>
		/// Only applies when SortKey is set. The sort archive must exist and must have a code rule.
		/// On insert, or when an update changes the sort key, it must also not be used by forms or
		/// any formula access.
		/// </summary>
		protected void CheckSortArchive ()
		{

			// if is sortarchive, the sort archive must exist
			if (archive.SortKey != "")
			{
				if (!Rules.ArchiveAccessInstance.ContainArchive(archive.SortKey))
				{
					throw new AppException ("Archive.SortArchiveDeleted",archive.SortKey);
				}

				if (!Rules.CodeRuleAccessInstance.Contains(archive.SortKey))
				{
					throw new AppException ("Archive.NotSortArchive",archive.SortKey);
				}
				ArrayList lstUsedList = new ArrayList ();
				lstUsedList.Add (Rules.FormAccessInstance);
				lstUsedList.Add (Rules.BudgetFormulaInstance);
				lstUsedList.Add (Rules.FactFormulaInstance);
				lstUsedList.Add (Rules.RefFormulaInstance);

				CustomArchiveAccess SortAccess = Rules.ArchiveAccessInstance;
				Archive oldArchive = null;
				// oldArchive is loaded only for updates; the condition below tests TimeStamp
				// first, so oldArchive is never dereferenced on insert.
				if (archive.TimeStamp!="")
				{
					oldArchive = SortAccess.GetArchive (archive.Key);
				}
				Archive SortArchive = SortAccess.GetArchive (archive.SortKey);
				if (archive.TimeStamp=="" || 
					(archive.TimeStamp!="" && oldArchive.SortKey!=archive.SortKey))
				{
					foreach (ICaliberArchiveUsed item in lstUsedList)
					{
						if (item.IsArchiveUsed(archive.SortKey,SortArchive.Name))
						{
							throw new ApplicationException (item.GetErrorMessage());
						}
					}
				}
			}
		}
	
		protected void CheckArchiveName ()
		{
			if (Rules.ArchiveAccessInstance.IsArchiveNameUsedByOther (archive))
			{
				throw new AppException ("Archive.NameUsed",archive.Name);
			}
		}

		/// <summary>
		/// Builds a single CodeRule from the archive's key, name and coding rule. The two calls
		/// differ only in the stamp: empty for a new rule and the fixed value 111 otherwise.
		/// </summary>
		protected void UpdateCodeRule (bool bInsert)
		{
			CodeRuleCollection codeRuleCollection = new CodeRuleCollection ();
			CodeRule rule = new CodeRule ();
			rule.ObjectKey = archive.Key;
			rule.ObjectName = archive.Name;
			rule.Rule = archive.CodingRule;
			if (bInsert)
			{
				rule.Stamp = "";
			}
			else
			{
				rule.Stamp = "111";
			}
			codeRuleCollection.Add (rule);
			Rules.CodeRuleRulesInstance.Update (codeRuleCollection);
		}

		protected void Save ()
		{
			Rules.ArchiveAccessInstance.SaveArchive (archive);
		}

		protected void Save (ArchiveColumnCollection objNewColumns)
		{
			Rules.ArchiveAccessInstance.SaveArchive (archive,objNewColumns);
		}
	}
	#endregion

	#region InsertArchiveHandler
	class InsertArchiveHandler:SaveArchiveRuleHandler
	{
		/// <summary>
		/// Checks run in order: the key is not reserved, the key is unused, and the name is free.
		/// Then the code rule is written when a coding rule is given, the sort archive is checked,
		/// and the archive is saved. A failure at any step is rolled back by SaveArchive.
		/// </summary>
		public override void Handle()
		{
			ArrayList keys = Rules.ArchiveAccessInstance.GetReservedKeys();
			foreach (string item in keys)
			{
				// Reserved keys are compared after ToLower on both sides, so the match ignores
				// case.
				if (item.ToLower()==archive.Key.ToLower())
				{
					throw new AppException ("Archive.KeyReserved",archive.Key);
				}
			}
			if (Rules.ArchiveAccessInstance.ContainArchive(archive.Key))
			{
				throw new AppException ("Archive.KeyUsed",archive.Key);
			}

			CheckArchiveName ();

			if (archive.CodingRule != "")
			{
				UpdateCodeRule(true);
			}
			CheckSortArchive();

			Save();
		}
	}
	#endregion

	#region UpdateArchiveHandler
	class UpdateArchiveHandler:SaveArchiveRuleHandler
	{
		/// <summary>
		/// Compares the stored columns with the submitted ones and applies order changes. If the
		/// archive already has items, structural changes are refused. The code rule is then synced,
		/// and the archive is saved either fully or with only the added columns.
		/// </summary>
		public override void Handle()
		{
			if (!Rules.ArchiveAccessInstance.ContainArchive(archive.Key))
			{
				throw new AppException ("Archive.Deleted",archive.Key);
			}

			CheckArchiveName ();

			bool bContainItems = false;

			// newColumns gathers stored columns with no exact match in the submission on name,
			// length, type and precision, meaning removed or altered columns.
			ArchiveColumnCollection newColumns = new ArchiveColumnCollection (); 
			ArchiveColumnCollection existColumns = Rules.ArchiveAccessInstance.GetArchiveColumns (archive.Key);
			foreach (ArchiveColumn item in existColumns)
			{
				bool bContain = false;
				foreach (ArchiveColumn a in archive.Columns)
				{
					if (item.ColumnName==a.ColumnName && 
						item.DataLength == a.DataLength &&
						item.DataType == a.DataType &&
						item.Precision == a.Precision)
					{
						bContain = true;
						break;
					}
				}
				if (!bContain)
				{
					newColumns.Add (item);
				}
			}
			// existNewColumns is the mirror set: submitted columns with no exact stored match.
			// Stored Amt with length 10 against submitted Amt with length 20 puts Amt in both
			// lists.
			ArchiveColumnCollection existNewColumns = new ArchiveColumnCollection ();
			foreach (ArchiveColumn item in archive.Columns)
			{
				bool bContain = false;
				foreach (ArchiveColumn a in existColumns)
				{
					if (item.ColumnName==a.ColumnName 
						&& item.DataLength == a.DataLength 
						&& item.DataType == a.DataType
						&& item.Precision == a.Precision)
					{
						bContain = true;
						break;
					}
				}
				if (!bContain)
				{
					existNewColumns.Add (item);
				}
			}
			// modify order
			foreach (ArchiveColumn item in existColumns)
			{
				foreach (ArchiveColumn a in archive.Columns)
				{
					if (item.ColumnName == a.ColumnName && item.Order!=a.Order)
					{
						// Order changes are written immediately for columns matched by name alone,
						// before the later checks. A later failure still rolls them back with the
						// transaction.
						Rules.ArchiveAccessInstance.UpdateColumnOrder (archive.Key,item.ColumnCode,a.Order.ToString());
					}
				}
			}
			// With items present, a rename alone is allowed only if no checker uses the old key
			// and name. Any change to the coding rule, sort flag or sort key is refused, and so is
			// any removed or altered column.
			if (Rules.ArchiveAccessInstance.ContainItems(archive.Key))
			{
				bContainItems = true;
				Archive oldArchive = Rules.ArchiveAccessInstance.GetArchive(archive.Key);
				if (oldArchive!=null)
				{
					if (oldArchive.Name != archive.Name || oldArchive.CodingRule != archive.CodingRule 
						|| oldArchive.IsSort != archive.IsSort || oldArchive.SortKey != archive.SortKey)
					{
						
						if (oldArchive.CodingRule == archive.CodingRule && oldArchive.IsSort == archive.IsSort && oldArchive.SortKey == archive.SortKey)
						{
							foreach (ICaliberArchiveUsed item in Rules.GetUsingArchiveObjects())
							{
								if (item.IsArchiveUsed(oldArchive.Key,oldArchive.Name))
								{
									throw new ApplicationException (item.GetErrorMessage());
								}
							}
						}
						else
						{
							throw new AppException ("Archive.DataExist");
						}
					}
					if (newColumns.Count >0)
					{
						throw new AppException ("Archive.DataExist");
					}
				}


			}

			// Columns referenced by forms may not be removed or altered, whether or not items
			// exist.
			ArrayList usedColumnNames = Rules.FormAccessInstance.GetUsedArchiveColumns (archive.Key);
			foreach (string item in usedColumnNames)
			{
				if (newColumns.ContainColumnName(item))
				{
					throw new AppException ("Archive.ColumnUsedByForm");
				}
			}

			// An empty coding rule deletes any existing rule. Otherwise the rule is inserted if
			// the stored archive had none, and updated if it did.
			if (archive.CodingRule == "")
			{
				if (Rules.CodeRuleAccessInstance.Contains(archive.Key))
				{
					Rules.CodeRuleAccessInstance.Delete(archive.Key);
				}
			}
			else
			{
				// The stored record is read again here; it still holds the pre-save values because
				// Save runs last.
				Archive oldArchive = Rules.ArchiveAccessInstance.GetArchive(archive.Key);
				if (oldArchive.CodingRule=="") 
				{
					UpdateCodeRule (true);
				}
				else
				{
					UpdateCodeRule (false);
				}
			}

			// check sortArchive
			CheckSortArchive();

			// Without items the whole definition is saved. With items only existNewColumns is
			// passed, since removals were refused above.
			if (!bContainItems)
			{
				Save();
			}
			else
			{
				Save(existNewColumns);
			}
		}
	}
	#endregion

	#region SaveContentRuleHandler
	/// <summary>
	/// Base for content-save handlers: set Rules and SavingContent before Handle, and read
	/// SavingItems after it.
	/// </summary>
	class SaveContentRuleHandler
	{
		CustomArchiveRules rules;
		public CustomArchiveRules Rules 
		{
			get
			{
				return rules;
			}
			set
			{
				rules = value;
			}
		}
		protected ArchiveContent content;
		public ArchiveContent SavingContent
		{
			get
			{
				return content;
			}
			set
			{
				content = value;
			}
		}
		protected ArchiveItemCollection savingItems;
		public ArchiveItemCollection SavingItems
		{
			get
			{
				return savingItems;
			}
		}

		/// <summary>
		/// The order matters: items are built from the rows before AdjustColumnsInColumnData
		/// removes and renames columns.
		/// </summary>
		public void Handle ()
		{
			CheckArchiveStructure();
			CreateSavingItems();
			CheckSpecificLogic();
			AdjustColumnsInColumnData ();
		}

		/// <summary>
		/// After RemoveAt(0), index 1 refers to what was the third column. With columns a,b,c,d,
		/// column c is renamed OrganCode plus a new GUID, which keeps the name unique, and it is
		/// blanked in every row.
		/// </summary>
		protected virtual void AdjustColumnsInColumnData ()
		{
			content.ColumnData.Columns.RemoveAt(0);
			content.ColumnData.Columns[1].ColumnName = "OrganCode" + System.Guid.NewGuid().ToString();
			foreach (DataRow row in content.ColumnData.Rows)
			{
				row[1] = "";
			}
		}

		protected virtual void CheckSpecificLogic ()
		{

		}

		protected void CheckArchiveStructure ()
		{
		}

		/// <summary>
		/// Takes the code from column 1 and the name from column 2. Rows are cast to ColumnDataRow
		/// by the foreach, and a row of any other type throws.
		/// </summary>
		protected virtual void CreateSavingItems()
		{
			ArchiveItemCollection items = new ArchiveItemCollection ();
			foreach (ColumnDataRow row in content.ColumnData.Rows)
			{
				ArchiveItem item = new ArchiveItem();
				item.IsOwnerOrgan = row .IsOwnerOrgan ;
				item.Source = row.Source ;
				item.ItemCode = row[1].ToString();
				item.ItemName = row[2].ToString();
				// A modified row gets a non-empty TimeStamp, and a new row keeps the default.
				if (row .RowState == DataRowState.Modified )
				{
					item .TimeStamp = "TimeStamp";
				}
				// Items are unique by UniqueCode; a repeat aborts the whole save with a
				// duplicate-code message.
				if (!items.Contains(item.UniqueCode))
				{
					items.Add (item);
				}
				else
				{
					throw new Exception("编码" + item.ItemCode + "重复！");
				}
			}
			savingItems = items;
		}
	}
	#endregion
}
