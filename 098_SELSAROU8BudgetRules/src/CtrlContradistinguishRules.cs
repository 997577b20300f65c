/*
 * Maintains mappings from budget archives to control caliber archives, stored as master and detail
 * rows, and resolves which control archive codes a budget code maps to. Saving runs in a
 * transaction: the old details are deleted, the master is updated and read back, and its ID is
 * stamped on each new detail. Reading and deleting a saved mapping pass a null transaction to the
 * access objects. Leaf caliber codes are found by code prefix, and code resolution combines them
 * with mappings and archives that two private fields cache after their first load on this
 * instance.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 规则类：预算控制规则与档案对应规则
	/// </summary>
	public class CtrlContradistinguishRules:RulesBase
	{
		/// <summary>
		/// Filled on the first call to GetArchiveConts with the account ID given then; later calls
		/// return this list whatever account ID they pass.
		/// </summary>
		private BO.CtrlContradistinguish_MasterCollection mArchiveConts = null;
		/// <summary>
		/// Filled once by GetArchives and then reused by every later call on this instance.
		/// </summary>
		private BO.ArchiveCollection mArchives = null;
		/// <summary>构造函数，获得登录信息和事务操作工具类</summary>
		/// <param name="objLogin">登录信息</param>
		/// <param name="objTrans">事务操作工具类</param>
		public CtrlContradistinguishRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{}
		/// <summary>保存预算档案与口径档案的对应关系</summary>
		/// <param name="objCtrlContradistinguish_Master">预算档案与口径档案的对应关系集合</param>
		/// <returns>成功时返回"true"</returns>
		public string SaveResult(BO.CtrlContradistinguish_Master objCtrlContradistinguish_Master)
		{
			// The single master is wrapped in a collection because the master access Update takes
			// a collection.
			BO.CtrlContradistinguish_MasterCollection ObjCtrlContradistinguish_MasterCollection = new BO.CtrlContradistinguish_MasterCollection();
			ObjCtrlContradistinguish_MasterCollection.Add(objCtrlContradistinguish_Master);

			//获取数据库连接			
			this.Transaction.Open();this.Transaction.Begin();

			try
			{
				// A non-empty ID marks a mapping saved earlier, so its old detail rows are removed
				// first and the update below writes the complete new set; an empty ID means there
				// is nothing to delete.
				if(objCtrlContradistinguish_Master.ID!="")
				{
					//删除最初的数据	
					new Access.CtrlContradistinguish_DetailAccess(this.GetLoginData(),this.Transaction).Delete(objCtrlContradistinguish_Master.ID);	
				}
								
				//创建一个访问对象master表
				Access.CtrlContradistinguish_MasterAccess objMaster_Access=new Access.CtrlContradistinguish_MasterAccess(this.GetLoginData(),this.Transaction);
				//保存到数据库BudgetArchiveCos_Master表
				objMaster_Access.Update(ObjCtrlContradistinguish_MasterCollection);
				//获取新的预算档案与口径档案的对应关系的ID
				BO.CtrlContradistinguish_Master objMaster = new Access.CtrlContradistinguish_MasterAccess(this.GetLoginData(),this.Transaction).GetCtrlContradistinguish_Master(objCtrlContradistinguish_Master.AccountID,objCtrlContradistinguish_Master.CtrlArchiveKey);
				//保存到数据库BudgetArchiveCos_Detail表
				foreach(BO.CtrlContradistinguish_Detail objDetail in objCtrlContradistinguish_Master.CtrlContradistinguish_DetailCollection)
				{
					// The master is read back by account ID and control archive key after the
					// update, so each detail gets the master's ID as stored, including one
					// assigned on insert.
					objDetail.ID = objMaster.ID;
				}
				new Access.CtrlContradistinguish_DetailAccess(this.GetLoginData(),this.Transaction).Update(objCtrlContradistinguish_Master.CtrlContradistinguish_DetailCollection);

				base.Transaction.Commit();
				// Success is reported as the string "true"; failures are rethrown after rollback.
				return "true";
			}
			catch(Exception err)
			{
				// Rollback undoes the detail delete and master update together so neither persists
				// alone.
				base.Transaction.RollBack();
				throw err;
			}
			finally
			{
				base.Transaction.Close();
			}
		}
		
		/// <summary>
		/// 获取已经保存的预算档案与口径档案的对应关系
		/// </summary>
		/// <param name="cAccountID">账套代码</param>
		/// <param name="CtrlArchiveCode">预算档案主键</param>
		/// <returns>返回预算档案与口径档案的对应关系</returns>
		public BO.CtrlContradistinguish_Master GetOldContradistinguish(string cAccountID,string CtrlArchiveCode)
		{
			try
			{BO.CtrlContradistinguish_Master objCtrlContradistinguish_Master = new BO.CtrlContradistinguish_Master();
			// Both reads here pass a null transaction rather than this object's transaction.
			objCtrlContradistinguish_Master = new Access.CtrlContradistinguish_MasterAccess(this.GetLoginData(),null).GetCtrlContradistinguish_Master(cAccountID,CtrlArchiveCode);
			// When no mapping exists the null result is returned without loading details.
			if(objCtrlContradistinguish_Master != null)
			{
				objCtrlContradistinguish_Master.CtrlContradistinguish_DetailCollection = new Access.CtrlContradistinguish_DetailAccess(this.GetLoginData(),null).GetCtrlContradistinguish_Details(objCtrlContradistinguish_Master.ID);
			}	
			return objCtrlContradistinguish_Master;
			}
			catch(SystemFramework.AppException err)
			{
				// Only AppException is caught here; other exceptions propagate directly.
				throw err;
			}
		}
		/// <summary>
		/// 删除预算档案与口径档案的对应关系
		/// </summary>
		/// <param name="cAccountID">账套代码</param>
		/// <param name="CtrlArchiveCode">预算档案主键</param>
		public string Delete(string cAccountID,string CtrlArchiveCode)
		{			
			try
			{
			// Deletes by account ID and control archive key with a null transaction.
			new Access.CtrlContradistinguish_MasterAccess(this.GetLoginData(),null).Delete(cAccountID,CtrlArchiveCode);
			return "true";
			}
			catch(SystemFramework.AppException err)
			{
				// An AppException is turned into a string starting with "Err:" instead of being
				// thrown, so callers must test the returned text; other exceptions still
				// propagate.
				return "Err:" + err.Message;
			}
		}
		/// <summary>
		/// 获取预算口径的最末级代码
		/// </summary>
		/// <param name="BudgetArchiveCode">预算档案中口径类型代码</param>
		/// <returns>返回预算口径</returns>
		public BO.CaliberItemCollection GetBudgetLastItems(string BudgetArchiveCode)
		{
			try
			{
				BO.CaliberItemCollection objResult = new BO.CaliberItemCollection();
				// Maps each caliber code to the list of items whose codes extend it.
				System.Collections.SortedList sortlst = new System.Collections.SortedList();
				//创建预算档案的口径访问类			
				Access.ICaliberArchiveAccess doc =new Access.CaliberArchiveAccessFactory(GetLoginData(),Transaction).GetCaliberAccessInstance(BudgetArchiveCode);
				// A budget archive code with no caliber access class yields an empty result.
				if(doc == null) return objResult;
				//获取预算档案中口径档案的集合
				BO.CaliberItemCollection items = doc.GetCaliberItems(BudgetArchiveCode);
				foreach(BO.CaliberItem item in items)
				{
					ArrayList arylst = new ArrayList();
					// SortedList.Add throws if two items share the same caliber code.
					sortlst.Add(item.CaliberCode,arylst);
					foreach(BO.CaliberItem item1 in items)
					{
						// An item counts as a descendant when its code starts with the outer code
						// and is not equal to it, e.g. "0101" under "01"; every pair is compared,
						// so cost grows with the square of the item count.
						if(item1.CaliberCode.IndexOf(item.CaliberCode) == 0 && item.CaliberCode != item1.CaliberCode) 
						{
							ArrayList temp = (ArrayList)sortlst[item.CaliberCode];
							temp.Add(item1);
						}
					}
				}
				System.Collections.IDictionaryEnumerator de= sortlst.GetEnumerator(); 
				while(de.MoveNext())
				{
					ArrayList temp = (ArrayList)de.Value;
					// Codes with no descendants are the leaves, e.g. {"01", "0101", "02"} yields
					// "0101" and "02", returned in the SortedList's key order.
					if(temp.Count == 0)
					{
						objResult.Add(items[de.Key.ToString()]);
					}
				}
				return objResult;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 获取预算档案中的正确档案代码
		/// </summary>
		/// <param name="key">预算口径档案主键</param>
		/// <param name="code">预算口径档案代码</param>
		/// <param name="ctrlAccountID">账套代码</param>
		/// <returns></returns>
		public BO.FormCaliberCollection GetRightArchiveCodes(string key,string code,string ctrlAccountID)
		{
			BO.FormCaliberCollection items = new BO.FormCaliberCollection();
			//预算口径的最末级代码
			BO.CaliberItemCollection budgetLastItems = this.GetBudgetLastItems(key);
			// Without a mapping whose budget archive key equals the given key, the result is
			// empty.
			if(this.GetArchiveConts(ctrlAccountID).ContainBudgetKey(key))
			{
				foreach(BO.CtrlContradistinguish_Master archiveCon in this.GetArchiveConts(ctrlAccountID))
				{
					if(archiveCon.BudgetArchiveKey==key)
					{
						if(code.Trim().Length>0)
						{
							// For a non-empty code, each mapping with this budget key converts it,
							// using the leaf items and the archive for the key, into control
							// archive codes, each returned under that mapping's control archive
							// key.
							ArrayList strings = archiveCon.CtrlContradistinguish_DetailCollection.GetRightArchiveCodes(budgetLastItems, this.GetArchives()[key], code);
							foreach(string s in strings)
							{
								BO.FormCaliber item = new BO.FormCaliber();
								item.CaliberKey = archiveCon.CtrlArchiveKey;
								item.CaliberCode = s;
								// An item is skipped when the collection already contains it.
								if(!items.Contains(item)) items.Add(item);
							}							
						}
						else
						{
							// A blank code gives one entry per matching mapping with an empty
							// caliber code.
							BO.FormCaliber item = new BO.FormCaliber();
							item.CaliberKey = archiveCon.CtrlArchiveKey;
							item.CaliberCode = "";
							if(!items.Contains(item)) items.Add(item);
						}
					}				
				}	
			}
			return items;		
		}
		private BO.ArchiveCollection GetArchives()
		{
			if(this.mArchives == null) this.mArchives = new SELSARO.U8.Budget.Access.CaliberArchiveAccessFactory(this.GetLoginData(),this.Transaction).GetArchives();
			return this.mArchives;
		}
		private BO.CtrlContradistinguish_MasterCollection GetArchiveConts(string ctrlAccountID)
		{
			if(this.mArchiveConts == null)
			{
				// The details for each master are loaded right after, so later lookups need no
				// further queries.
				this.mArchiveConts = new SELSARO.U8.Budget.Access.CtrlContradistinguish_MasterAccess(this.GetLoginData(),this.Transaction).GetCtrlContradistinguish_Masters(ctrlAccountID);
				foreach(BO.CtrlContradistinguish_Master archiveCons in this.mArchiveConts)
				{
					archiveCons.CtrlContradistinguish_DetailCollection = new SELSARO.U8.Budget.Access.CtrlContradistinguish_DetailAccess(this.GetLoginData(),this.Transaction).GetCtrlContradistinguish_Details(archiveCons.ID);
				}				
			}
			return this.mArchiveConts;
		}	
	}
}
