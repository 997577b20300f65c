/*
 * Validates and saves budget control rules, each of which ties a budget item and a target group to
 * control calibers, per-account subject mappings and controlling systems, and provides lookups
 * used while editing those rules. Update parses three XML payloads and runs a chain of checks.
 * Each check throws an Exception with a user-facing message at its first violation. If all checks
 * pass, Update writes through ControlRuleAddAccess inside one serializable transaction and commits
 * only when the write returns "true". The checks compare the rule with rules of items that have
 * shorter or longer codes in the same tree, with subject mappings of other item trees, and with
 * the systems that already control related items. GetCaliberName caches caliber items per caliber
 * type in CaliberKeyHash, so lookups are reused for the life of the instance. MutiSetCtrlObject
 * applies one set of controlling systems to many rules and reports a failure as a returned message
 * instead of throwing.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Summary description for ControlRuleAddRules.
	/// </summary>
	public class ControlRuleAddRules:RulesBase
	{
		/// <summary>
		/// Maps a caliber type key to the CaliberItemCollection loaded for it. GetCaliberName fills
		/// this lazily and this class only ever adds to it, so one instance keeps every loaded
		/// type.
		/// </summary>
		public Hashtable CaliberKeyHash = new Hashtable();

		/// <summary>
		/// Both arguments go to RulesBase, and every method here reads the login data and the
		/// Transaction back from it.
		/// </summary>
		public ControlRuleAddRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{
		}
        /// <summary>
        /// 检验该项目的指标组是否已经定义为其他的控制规则。
        /// </summary>
		public string Contains(string itemCode,string targetGroup)
		{
			// Runs the lookup inside the current transaction and returns the data layer's string
			// unchanged.
			ControlRuleAddAccess objAccess = new ControlRuleAddAccess(this.GetLoginData(),this.Transaction);
			return objAccess.Contains(itemCode,targetGroup);
		}
		/// <summary>
		/// The arguments are XML for the rule parameters, the per-account subject mappings and the
		/// controlling-system details. The method returns "true" on success, or the data layer's
		/// own result string after a rollback. A failed check surfaces as an exception after the
		/// rollback.
		/// </summary>
		public string Update(string cCtrlRuleParaXML,string cSubjectContradistinguishXML,string strCtrlObjectsXml)
		{
			this.Transaction.Open();
			// Serializable isolation stops other transactions from changing or adding rows that
			// match what the checks read until commit, so the checks still hold when the write
			// runs.
			this.Transaction.Begin(IsolationLevel.Serializable);
			try
			{
                CtrlRulePara objCtrlRulePara = new CtrlRulePara();

				SubjectContradistinguishPacketCollection objSubjectContradistinguishPacketCollection = new SubjectContradistinguishPacketCollection();
                // All three payloads are parsed inside the try before any check runs, so malformed
                // XML also takes the rollback-and-close path.
                objSubjectContradistinguishPacketCollection.ReadXml(cSubjectContradistinguishXML);

                CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection = new CtrlRule_CtrlObjectDetailCollection();
                objCtrlRule_CtrlObjectDetailCollection.ReadXml(strCtrlObjectsXml);

                objCtrlRulePara.ReadXml(cCtrlRuleParaXML);

				// Checks run in this order: name, currency, one rule per type per item, duplicate
				// item and target group, caliber groups, tree-wide calibers and subjects, then
				// systems. The first one that throws stops all later ones.
				CheckRuleName(objCtrlRulePara);

                CheckItemCurrency(objCtrlRulePara);

				CheckItemAndTargetGroup(objCtrlRulePara);

				CheckItemAndTargetGroupForSame(objCtrlRulePara);

				CheckCtrlCaliberGroup(objCtrlRulePara);

				CheckCtrlCaliberGroupAndSubjectForItemTree(objCtrlRulePara,objSubjectContradistinguishPacketCollection);

				// Only the item code and target group are passed here, together with the parsed
				// system details, not the full rule.
				CheckSystemCtrlForItemTree(objCtrlRulePara.ItemCode,objCtrlRulePara.TargetGroup,objCtrlRule_CtrlObjectDetailCollection);

				ControlRuleAddAccess objAccess = new ControlRuleAddAccess(this.GetLoginData(),this.Transaction);
                // The result is compared with "true" exactly. Any other string, such as an error
                // text from the data layer, is rolled back and returned to the caller.
                string result = objAccess.Update(objCtrlRulePara, objSubjectContradistinguishPacketCollection, objCtrlRule_CtrlObjectDetailCollection, false);
				if(result == "true")
				{
					this.Transaction.Commit();
					return "true";
				}
				else
				{
					this.Transaction.RollBack();
					return result;
				}
			}
			catch(Exception ex)
			{
				// The transaction is rolled back before the exception is rethrown. The finally
				// block closes the transaction on every path, including a successful commit.
				this.Transaction.RollBack();
				throw ex;
			}
			finally
			{
				this.Transaction.Close();
			}
		}

		/// <summary>
		/// Called once for each packet that holds at least one subject with CtrlDataType "1". It
		/// checks an entry caliber when four things hold: the caliber belongs to the item's form
		/// constitutes, its key is one of the rule's control keys, its key and code are non-empty,
		/// and some "1" subject in the packet has the same caliber type with an empty caliber code.
		/// Such a caliber must get at least one code from GetRightArchiveCodes for this packet's
		/// account, otherwise the method throws.
		/// </summary>
		private void CheckCtrlContradistinguishForBalance(CtrlRulePara objCtrlRulePara,SubjectContradistinguishPacket  objSubjectContradistinguishPacket)
		{
			string AccountID = objSubjectContradistinguishPacket.AccountID;

			CtrlVersionCollection objCtrlVersionCollection = new CtrlVersionAccess(this.GetLoginData(),this.Transaction).GetCtrlVersions();
			// The version code comes from the first entry of the control version collection.
			string cVersion = ((CtrlVersion)objCtrlVersionCollection.Values[0]).VersionCode;
			//找出收入、支出指标组中最大的那一个指标组
			string cTargetGroup = "";
			TargetGroup objTargetGroup = new TargetAccess(this.GetLoginData(),this.Transaction).GetTargetGroup(objCtrlRulePara.TargetGroup);
			// Picks the first target whose code starts with "12" and whose third character is not
			// "1". For example "122…" is taken and "121…" is skipped. If no target matches, the
			// empty string is passed on as the target code.
			foreach(BudgetTarget objBudgetTarget in objTargetGroup.Targets)
			{
				if(objBudgetTarget.Code.Substring(0,2) == "12")
				{
                    if (objBudgetTarget.Code.Substring(2, 1) != "1")//收入支出数中应已经除去了主指标
                    {
                        cTargetGroup = objBudgetTarget.Code;
                        break;
                    }
				}
			}

			FormConstituteCollection objFormConstituteCollection = new FormConstituteCollection();
			using(FormAccess objFormAccess = new FormAccess(this.GetLoginData(),this.Transaction))
			{
				// Loads the form constitutes for the item, the chosen target and the version. The
				// next call adds the upper-level caliber constitutes, so parent calibers are
				// checked too.
				objFormConstituteCollection = objFormAccess.GetFormConstituteByItem(objCtrlRulePara.ItemCode,cTargetGroup,"",cVersion);

				objFormConstituteCollection = objFormAccess.AddUpperCaliberConsititues(objFormConstituteCollection);
			}
			if(objFormConstituteCollection.Count > 0)
			{
				// Holds calibers that have already passed, so each one is verified once even if it
				// appears under several constitutes or matches several balance subjects.
				// ArrayList.Contains decides this through the caliber's Equals.
				ArrayList objCaliberArrayList = new ArrayList();

					CtrlContradistinguishRules objCtrlContradistinguishRules = new CtrlContradistinguishRules(this.GetLoginData(),this.Transaction);

				foreach (FormConstitute eachFormConstitute in objFormConstituteCollection)
				{
					foreach (FormCaliber eachFormCaliber in eachFormConstitute.Calibers)
					{
						string cTitle = string.Empty;
						// Only the caliber key is compared with the rule's three control keys. An
						// entry caliber with any other key is ignored whatever its code.
						if(objCtrlRulePara.CaliberKey1 == eachFormCaliber.CaliberKey || objCtrlRulePara.CaliberKey2 == eachFormCaliber.CaliberKey || objCtrlRulePara.CaliberKey3 == eachFormCaliber.CaliberKey)//考察该录入口径是否是控制口径
						{//该录入口径是控制口径 
							if(objCaliberArrayList.Contains(eachFormCaliber))
							{
								continue;
							}

							foreach(SubjectContradistinguish objSubjectContradistinguish in objSubjectContradistinguishPacket.SubjectContradistinguishCollection)
							{
								if(objSubjectContradistinguish.CtrlDataType == "1")//该科目状态是余额
								{
									// && binds tighter than ||, so each type/code pair is its own
									// alternative, and all of them are guarded by the non-empty
									// key and code test. Example: entry caliber key "K" with code
									// "01" against a subject with CaliberType2 "K" and an empty
									// CaliberCode2 matches, so
									// GetRightArchiveCodes("K","01",AccountID) must return at
									// least one code.
									if(eachFormCaliber.CaliberKey != "" && eachFormCaliber.CaliberCode != "" &&
										(eachFormCaliber.CaliberKey == objSubjectContradistinguish.CaliberType1 && objSubjectContradistinguish.CaliberCode1 == "" ||
										eachFormCaliber.CaliberKey == objSubjectContradistinguish.CaliberType2 && objSubjectContradistinguish.CaliberCode2 == "" ||
										eachFormCaliber.CaliberKey == objSubjectContradistinguish.CaliberType3 && objSubjectContradistinguish.CaliberCode3 == ""))
									{//录入口径有值，且余额科目中与其口径类型相同的口径值为全部
										if(objCtrlContradistinguishRules.GetRightArchiveCodes(eachFormCaliber.CaliberKey,eachFormCaliber.CaliberCode,AccountID).Count < 1)//该录入点的口径在余额科目的对照中没有找到[明细 && 期中]的最小上级口径，不符合当前的控制口径规则
										{											
											throw new Exception("科目["+objSubjectContradistinguish.SubjectCode+"]的数据类型是“余额”，项目的录入点的口径[口径类型："+eachFormCaliber.CaliberKey+"，口径值："+eachFormCaliber.CaliberCode+"]及其上级口径应该进行档案对照！");
										}
										
										// The caliber is recorded only after it passes, so a
										// failing caliber throws before it is ever recorded.
										objCaliberArrayList.Add(eachFormCaliber);
									}
								}
							}

						}

					}
				}
			}

		}
        /// <summary>
        /// 目前是固定指标组为金额类型，查询存货档案方式
        /// </summary>   
		private void CheckItemCurrency(CtrlRulePara objCtrlRulePara)
		{
            // The item is read in the current transaction. When it is null the currency test is
            // skipped entirely.
            Item objItem = new ItemAccess(this.GetLoginData(), this.Transaction).GetItem(objCtrlRulePara.ItemCode);

			if(objItem!=null)//如果预算项目不存在，异常就能被检测
            {
				// Target group "003" is refused only when the item's ForeignCurrency is exactly
				// the empty string.
				if(objItem.ForeignCurrency == "" && objCtrlRulePara.TargetGroup=="003")
				{
					throw new Exception("当前项目没有外币属性，不能设置对外币指标组的控制！");
				}
			}

		}

		/// <summary>
		/// A rule name may repeat only on a rule for the same item and target group, which is the
		/// case when an existing rule is saved again. A name used by any other pair throws with
		/// that pair in the message.
		/// </summary>
		private void CheckRuleName(CtrlRulePara objCtrlRulePara)
		{

			CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(this.GetLoginData(),this.Transaction);
			CtrlRulesMaster objCtrlRulesMaster = objCtrlRulesMasterAccess.GetCtrlRulesMasterByName(objCtrlRulePara.CtrlRuleName);
			if(objCtrlRulesMaster != null)
			{
				if(objCtrlRulesMaster.ItemCode!=objCtrlRulePara.ItemCode || objCtrlRulePara.TargetGroup != objCtrlRulesMaster.TargetGroup)
				{
					throw new Exception("控制规则的名称与（预算项目["+objCtrlRulesMaster.ItemCode+"]+指标组["+objCtrlRulesMaster.TargetGroup+"]）的控制规则名称相同，请修改！");
				}
			}
		}
		/// <summary>
		/// 系统控制原则：正向控制
		/// 若上级已经由总帐控制，则下级不能由其他系统控制

		/// 反向控制：
		/// 若上下级已经由总帐控制，则不能由其他系统控制
		/// </summary>
		private bool CheckSystemCtrlForItemTree(string cItemCode,string cTargetGroup,CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection)
		{
			//需要判断预算项目的上下级是否已经受其他系统控制
			Hashtable targetObjectsHashtable=new Hashtable();
			// inGL and otherSys record which kind of system the first loop has seen so far. The
			// list must be all "GL" or all non-"GL" in any order: [X, GL] throws at GL and [GL, X]
			// throws at X.
			Hashtable genJournalHashtable=new Hashtable();
			bool inGL=false;
			bool otherSys=false;

			// 若上级已经由总帐控制，则下级不能由其他系统控制
			foreach (CtrlRule_CtrlObjectDetail eachCtrlRule_CtrlObjectDetail in objCtrlRule_CtrlObjectDetailCollection)
			{
				if(eachCtrlRule_CtrlObjectDetail.SysId=="GL")
				{
					inGL=true;
					if(otherSys)
						throw new Exception("同一预算项目不能对总帐和其他业务系统同时控制，请修改！");
					// For every "GL" detail, this asks which related items are controlled in that
					// detail's account, with bMark false. Any item returned makes the method throw
					// with the item names listed.
					ItemCollection objItemCollection = this.GetCtrlingSysItemsInTree(cItemCode,cTargetGroup,eachCtrlRule_CtrlObjectDetail.CtrlAccountId,"GL",false);
					if(objItemCollection.Count > 0)
					{
						string strErrorSubjectCode=string.Empty;
                        foreach (Item EachItem in objItemCollection)
						{
                            strErrorSubjectCode = strErrorSubjectCode + EachItem.ItemName + "(" + EachItem.ItemCode + ")、";
						}
						// Drops the trailing "、". Count > 0 guarantees at least one separator
						// exists, so "A(01)、B(0101)、" becomes "A(01)、B(0101)".
						strErrorSubjectCode=strErrorSubjectCode.Remove(strErrorSubjectCode.Length-1,1);
						throw new Exception("当前预算项目的上级或者项目["+strErrorSubjectCode+"]已经在其他业务系统中控制，不能再在总帐系统中控制！");
					}
				}
				else
				{
					otherSys=true;
					if(inGL)
						throw new Exception("同一预算项目不能对总帐和其他业务系统同时控制，请修改！");
				}
			}

			// 若上下级已经由总帐控制，则不能由其他系统控制
			foreach (CtrlRule_CtrlObjectDetail eachCtrlRule_CtrlObjectDetail in objCtrlRule_CtrlObjectDetailCollection)
			{
				// In the second pass every non-"GL" detail queries with bMark true, and any item
				// returned throws. A list that passes the first loop is never mixed here.
				if(eachCtrlRule_CtrlObjectDetail.SysId!="GL")
				{

					ItemCollection objItemCollection = this.GetCtrlingSysItemsInTree(cItemCode,cTargetGroup,eachCtrlRule_CtrlObjectDetail.CtrlAccountId,"GL",true);
					if(objItemCollection.Count > 0)
					{
						string strErrorSubjectCode=string.Empty;
						foreach (Item EachItem in objItemCollection)
						{
							strErrorSubjectCode=strErrorSubjectCode+EachItem.ItemName+"("+EachItem.ItemCode+")"+"、";
						}
						strErrorSubjectCode=strErrorSubjectCode.Remove(strErrorSubjectCode.Length-1,1);
						throw new Exception("当前预算项目的上级或者下级项目["+strErrorSubjectCode+"]已经在总帐系统中控制，不能再在其他业务系统中控制！");
					}
				}
			}
			// The method either returns true or throws; it never returns false. Both calls in this
			// class ignore the returned value.
			return true;
		}

		/// <summary>
		/// Applies only to new rules (empty Stamp): an item may have at most one amount-like
		/// rule (types 1 and 3 count together) and at most one quantity rule, and an effective
		/// control version must exist.
		/// </summary>
		private bool CheckItemAndTargetGroup(CtrlRulePara objCtrlRulePara)
		{
			try
			{
				bool blnAmountType = false;
				bool blnQtyType = false;
				bool blnReferenceAmountType = false;

				//获取当前项目中已经控制了的指标组类型
				CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(this.GetLoginData(),this.Transaction);

				TargetRules objTargetRules = new TargetRules(this.GetLoginData(),this.Transaction);

				CtrlRulesMasterCollection objCtrlRulesMasterCollection = objCtrlRulesMasterAccess.GetCtrlRulesMaster(objCtrlRulePara.ItemCode);
                if (objCtrlRulePara.Stamp == "")
                {
                    foreach (CtrlRulesMaster EachCtrlRulesMaster in objCtrlRulesMasterCollection)
                    {
                        // Each existing rule's target group is looked up for its TargetType. Types
                        // other than 1, 2 and 3 set no flag.
                        int intType = objTargetRules.GetTargetGroup(EachCtrlRulesMaster.TargetGroup).TargetType;
                        if (intType == 1)
                        {
                            blnAmountType = true;
                        }
                        if (intType == 2)
                        {
                            blnQtyType = true;
                        }
                        if (intType == 3)
                        {
                            blnReferenceAmountType = true;
                        }
                    }

                    //考察当前装入的指标组的类型
                    TargetGroup objTargetGroup = objTargetRules.GetTargetGroup(objCtrlRulePara.TargetGroup);
                    // Types 1 and 3 share one slot, and any other type is handled as quantity,
                    // blocked only by an existing type 2 rule. An existing type 3 rule with a new
                    // type 1 rule throws, while an existing type 1 rule with a new type 2 rule
                    // passes.
                    if (objTargetGroup.TargetType == 1 || objTargetGroup.TargetType == 3)//当前是金额类型
                    {
                        if (blnAmountType || blnReferenceAmountType)
                        {
                            throw new Exception("当前预算项目已经存在指标组为金额或者外币类型的控制规则");
                        }
                    }
                    else
                    {
                        if (blnQtyType)
                        {
                            throw new Exception("当前预算项目已经存在指标组为数量类型的控制规则");
                        }
                    }

                    //考察控制是否生效版本，没有生效版本就不能控制
                    CtrlVersionCollection objCtrlVersionCollection = new CtrlVersionAccess(this.GetLoginData(), this.Transaction).GetCtrlVersions();
                    // This version check is reached for every new rule, including the first rule
                    // on an item.
                    if (objCtrlVersionCollection.Count < 1)
                    {
                        throw new Exception("请先在控制选项中选择生效版本，然后再进行控制规则设置！");
                    }
                }
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// When a rule already exists for exactly this item and target group, only a save with a
		/// non-empty Stamp may continue. A new rule with an empty Stamp throws. A non-empty Stamp
		/// with no existing rule also passes.
		/// </summary>
		private bool CheckItemAndTargetGroupForSame(CtrlRulePara objCtrlRulePara)
		{
			try
			{
				bool blnAmountType = false;
				bool blnQtyType = false;
				bool blnReferenceAmountType = false;

				//获取当前项目中已经控制了的指标组类型
				CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(this.GetLoginData(),this.Transaction);

				TargetRules objTargetRules = new TargetRules(this.GetLoginData(),this.Transaction);

                if (objCtrlRulesMasterAccess.GetCtrlRulesMasterForCheckSame(objCtrlRulePara.ItemCode, objCtrlRulePara.TargetGroup) != null)
                {
                    if (objCtrlRulePara.Stamp == "")
                    {
                        throw new Exception("当前预算项目已经存在该指标组类型的控制规则");
                    }  
                }
				
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Every detail row that names a caliber group needs an existing group whose non-empty
		/// caliber keys equal the rule's non-empty control keys as a set. Each group code is
		/// fetched once per call and kept in objHashtable for later rows.
		/// </summary>
		private bool CheckCtrlCaliberGroup(CtrlRulePara objCtrlRulePara)
		{
			try
			{
				Hashtable objHashtable = new Hashtable();

				CtrlRulesDetailCollection objCtrlRulesDetailCollection = objCtrlRulePara.CtrlRulesDetail;
				foreach (CtrlRulesDetail eachCtrlRulesDetail in objCtrlRulesDetailCollection)
				{
					// A row is skipped when the rule has no control keys or the row has no group
					// code. If the rule has no control keys but the row still names a group, the
					// method throws.
					if((objCtrlRulePara.CaliberKey1 == "" && objCtrlRulePara.CaliberKey2 == ""  && objCtrlRulePara.CaliberKey3 == "") || eachCtrlRulesDetail.CtrlCaliberGroupCode == "")
					{
						if(eachCtrlRulesDetail.CtrlCaliberGroupCode !="")
						{
						    throw new Exception("因为您没有选择控制口径，所以请不要在控制参数明细中选择口径范围组！");
						}

						continue;
					}
					CtrlRulesCaliberGroup_Master objCtrlRulesCaliberGroup_Master;
					if(objHashtable.Contains(eachCtrlRulesDetail.CtrlCaliberGroupCode))
					{
						objCtrlRulesCaliberGroup_Master = (CtrlRulesCaliberGroup_Master)objHashtable[eachCtrlRulesDetail.CtrlCaliberGroupCode];
					}
					else
					{
						CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(),this.Transaction);
						objCtrlRulesCaliberGroup_Master = objCtrlRulesCaliberGroup_MasterAccess.GetCtrlRulesCaliberGroup_Master(eachCtrlRulesDetail.CtrlCaliberGroupCode);
						if(objCtrlRulesCaliberGroup_Master !=null)
						{
							objHashtable.Add(eachCtrlRulesDetail.CtrlCaliberGroupCode,objCtrlRulesCaliberGroup_Master);
						}
						else
						{
							throw new Exception("您所选择的编码为"+eachCtrlRulesDetail.CtrlCaliberGroupCode+"的口径范围组不存在或者已经被修改，请重新选择口径范围组后再保存！");
						}
					}

                    System.Collections.ArrayList objCaliberArrayList = new System.Collections.ArrayList();
					// Example: rule keys ("A","B","") give a count of 2. Group keys ("B","","A")
					// also count 2, and each key is in the list, so the row passes. Group keys
					// ("A","","") count 1 and throw.
					int ctrlCaliberCount=0,ctrlCaliberGroupCount=0;
					if(objCtrlRulePara.CaliberKey1 !="")
					{
						objCaliberArrayList.Add(objCtrlRulePara.CaliberKey1);
						ctrlCaliberCount++;
					}
					if(objCtrlRulePara.CaliberKey2 !="")
					{
						objCaliberArrayList.Add(objCtrlRulePara.CaliberKey2);
						ctrlCaliberCount++;
					}
					if(objCtrlRulePara.CaliberKey3 !="")
					{
						objCaliberArrayList.Add(objCtrlRulePara.CaliberKey3);
						ctrlCaliberCount++;
					}

					if(objCtrlRulesCaliberGroup_Master.CaliberKey1 !="")
						ctrlCaliberGroupCount++;
					if(objCtrlRulesCaliberGroup_Master.CaliberKey2 !="")
						ctrlCaliberGroupCount++;
					if(objCtrlRulesCaliberGroup_Master.CaliberKey3 !="")
						ctrlCaliberGroupCount++;

					if(ctrlCaliberCount != ctrlCaliberGroupCount)
					{
						throw new Exception("您所选择的编码为"+eachCtrlRulesDetail.CtrlCaliberGroupCode+"的口径范围组的口径与控制规则的控制口径不同，请重新选择口径范围组的口径后再保存！");
                    }
                    //判断口径范围组的口径类型的个数和其口径类型和控制规则的控制口径是否相同
					if(objCtrlRulesCaliberGroup_Master.CaliberKey1 !="" && !objCaliberArrayList.Contains(objCtrlRulesCaliberGroup_Master.CaliberKey1))
					{
						throw new Exception("您所选择的编码为"+eachCtrlRulesDetail.CtrlCaliberGroupCode+"的口径范围组的口径与控制规则的控制口径不同，请重新选择口径范围组的口径后再保存！");
					}
					if(objCtrlRulesCaliberGroup_Master.CaliberKey2 !="" && !objCaliberArrayList.Contains(objCtrlRulesCaliberGroup_Master.CaliberKey2))
					{
						throw new Exception("您所选择的编码为"+eachCtrlRulesDetail.CtrlCaliberGroupCode+"的口径范围组的口径与控制规则的控制口径不同，请重新选择口径范围组的口径后再保存！");
					}
					if(objCtrlRulesCaliberGroup_Master.CaliberKey3 !="" && !objCaliberArrayList.Contains(objCtrlRulesCaliberGroup_Master.CaliberKey3))
					{
						throw new Exception("您所选择的编码为"+eachCtrlRulesDetail.CtrlCaliberGroupCode+"的口径范围组的口径与控制规则的控制口径不同，请重新选择口径范围组的口径后再保存！");
					}

					//判断控制参数明细中口径范围组的口径类型和其口径类型和控制规则的控制口径是否相同
					SubCheckCtrlCaliberGroup(eachCtrlRulesDetail.SequenceNum,objCtrlRulesCaliberGroup_Master.CaliberKey1,objCtrlRulePara);
					SubCheckCtrlCaliberGroup(eachCtrlRulesDetail.SequenceNum,objCtrlRulesCaliberGroup_Master.CaliberKey2,objCtrlRulePara);
					SubCheckCtrlCaliberGroup(eachCtrlRulesDetail.SequenceNum,objCtrlRulesCaliberGroup_Master.CaliberKey3,objCtrlRulePara);
				}

				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// An empty key always passes. A non-empty key must equal one of the rule's three control
		/// keys, otherwise the method throws with the detail's sequence number.
		/// </summary>
		private bool SubCheckCtrlCaliberGroup(int SequenceNum,string CaliberKey,CtrlRulePara objCtrlRulePara)
		{
			if(CaliberKey!="")
			{
				if(CaliberKey == objCtrlRulePara.CaliberKey1 || CaliberKey == objCtrlRulePara.CaliberKey2 || CaliberKey == objCtrlRulePara.CaliberKey3)	
				{
					return true;
				}
				else
				{
					throw new Exception("控制参数中第"+SequenceNum.ToString()+"行的口径范围组的口径类型要包含在该控制规则的控制口径类型中，请修改！");
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the stored rule for an item and target group in the current transaction.
		/// </summary>
		public CtrlRulePara GetCtrlRulePara(string cItemCode,string cTargetGroup)
		{
			ControlRuleAddAccess objAccess = new ControlRuleAddAccess(this.GetLoginData(),this.Transaction);
			return objAccess.GetCtrlRulePara(cItemCode,cTargetGroup);
		}

		/// <summary>
		/// Runs in three phases. First, when the item tree holds rules for this target group,
		/// calibers are compared with each rule on a shorter or longer item code, and subject
		/// mappings are compared with the tree's mappings. Second, subject mappings are compared
		/// with other item trees. Third, the balance check runs for each packet that holds a "1"
		/// subject.
		/// </summary>
		public bool CheckCtrlCaliberGroupAndSubjectForItemTree(CtrlRulePara objCtrlRulePara,SubjectContradistinguishPacketCollection objSubjectContradistinguishPacketCollection)
		{
			CtrlRuleParaCollection objCtrlRuleParaCollection = this.GetCtrlRuleParasCollectionForItemTree(objCtrlRulePara.ItemCode,objCtrlRulePara.TargetGroup);
			if(objCtrlRuleParaCollection.Count > 0)
			{
				foreach (CtrlRulePara eachCtrlRulePara in objCtrlRuleParaCollection)
				{
					// Keys and names are collected side by side with empty keys skipped, so index
					// j of the key list always matches index j of the name list. The same is done
					// for the rule being saved.
					ArrayList objArrayListKeyValue = new ArrayList();
					ArrayList objArrayListKeyName = new ArrayList();

					if(eachCtrlRulePara.CaliberKey1 !="") 
					{
						objArrayListKeyValue.Add(eachCtrlRulePara.CaliberKey1);
						objArrayListKeyName.Add(eachCtrlRulePara.CaliberKey1Name);
					}
					if(eachCtrlRulePara.CaliberKey2 !="")  
					{
						objArrayListKeyValue.Add(eachCtrlRulePara.CaliberKey2);
						objArrayListKeyName.Add(eachCtrlRulePara.CaliberKey2Name);
					}
					if(eachCtrlRulePara.CaliberKey3 !="") 
					{
						objArrayListKeyValue.Add(eachCtrlRulePara.CaliberKey3);
						objArrayListKeyName.Add(eachCtrlRulePara.CaliberKey3Name);
					}

					ArrayList objThisArrayListKeyValue = new ArrayList();
					ArrayList objThisArrayListKeyName = new ArrayList();

					if(objCtrlRulePara.CaliberKey1 !="") 
					{
						objThisArrayListKeyValue.Add(objCtrlRulePara.CaliberKey1);
						objThisArrayListKeyName.Add(objCtrlRulePara.CaliberKey1Name);
					}
					if(objCtrlRulePara.CaliberKey2 !="")  
					{
						objThisArrayListKeyValue.Add(objCtrlRulePara.CaliberKey2);
						objThisArrayListKeyName.Add(objCtrlRulePara.CaliberKey2Name);
					}
					if(objCtrlRulePara.CaliberKey3 !="") 
					{
						objThisArrayListKeyValue.Add(objCtrlRulePara.CaliberKey3);
						objThisArrayListKeyName.Add(objCtrlRulePara.CaliberKey3Name);
					}

					// A shorter item code marks an upper-level item. Every key that the upper rule
					// controls must also be controlled here. For example, upper keys [A,B] against
					// this [A] throws with B's name.
					if(eachCtrlRulePara.ItemCode.Length < objCtrlRulePara.ItemCode.Length)//找到上级控制规则的控制口径
					{
						ArrayList objArrayList = new ArrayList();
						for(int j=0;j < objArrayListKeyValue.Count;j++)
						{
							if(!objThisArrayListKeyValue.Contains(objArrayListKeyValue[j]))
							{
								objArrayList.Add(objArrayListKeyName[j]);
							}
						}
						if(objArrayList.Count > 0)
						{
							string cTemp = "";
							for(int j=0;j < objArrayList.Count;j++)
							{
								cTemp = cTemp+objArrayList[j].ToString()+"、";
							}
							cTemp = cTemp.Substring(0,cTemp.Length-1);
							throw new Exception("没有选择已经在上级预算项目["+eachCtrlRulePara.ItemCode+"]中控制的口径["+cTemp+"]，请修改！");
						}

						for(int j=0;j<objArrayListKeyValue.Count;j++)
						{
							for(int i=0;i<objThisArrayListKeyValue.Count;i++)
							{
								// No upper key may be a longer extension of a key here. Upper
								// "0101" against this "01" has IndexOf 0 and is longer, so it
								// throws. Codes of equal length take neither branch.
								if(objArrayListKeyValue[j].ToString().IndexOf(objThisArrayListKeyValue[i].ToString())==0 && objArrayListKeyValue[j].ToString().Length > objThisArrayListKeyValue[i].ToString().Length)
								{
									throw new Exception("控制口径的下级口径["+objArrayListKeyName[j]+"]已经在上级预算项目["+eachCtrlRulePara.ItemCode+"]的控制规则中控制，请修改！");
								}
							}
						}
					}
					// A longer item code marks a lower-level item. Every key this rule controls
					// must also be controlled by the lower rule, and no key here may extend one of
					// its keys. This "0101" against lower "01" throws.
					if(eachCtrlRulePara.ItemCode.Length > objCtrlRulePara.ItemCode.Length)
					{
						ArrayList objThisArrayList = new ArrayList();
						for(int j=0;j < objThisArrayListKeyValue.Count;j++)
						{
							if(!objArrayListKeyValue.Contains(objThisArrayListKeyValue[j]))
							{
								objThisArrayList.Add(objThisArrayListKeyName[j]);
							}
						}
						if(objThisArrayList.Count > 0)
						{
							string cTemp = "";
							for(int j=0;j < objThisArrayList.Count;j++)
							{
								cTemp = cTemp+objThisArrayList[j].ToString()+"、";
							}
							cTemp = cTemp.Substring(0,cTemp.Length-1);
							throw new Exception("控制的口径["+cTemp+"]在下级预算项目["+eachCtrlRulePara.ItemCode+"]中不受控，请修改控制口径或者修改下级预算项目的控制口径！");
						}


						for(int j=0;j<objArrayListKeyValue.Count;j++)
						{
							for(int i=0;i<objThisArrayListKeyValue.Count;i++)
							{
								if(objThisArrayListKeyValue[i].ToString().IndexOf(objArrayListKeyValue[j].ToString())==0 && objThisArrayListKeyValue[i].ToString().Length > objArrayListKeyValue[j].ToString().Length)
								{
									throw new Exception("控制口径的上级口径["+objArrayListKeyName[j]+"]已经在下级预算项目["+eachCtrlRulePara.ItemCode+"]的控制规则中控制，请修改！");
								}
							}
						}
					}
				}
				//考察上下级之间的科目是否冲突

				//取出本项目对应的科目[收集项目的科目，该项目已经制单的科目)
				SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollection = this.GetSubjectCollectionForItemTree(objCtrlRulePara.ItemCode,objCtrlRulePara.TargetGroup);
				// Tree mappings are compared only with incoming subjects in the same account. The
				// item codes used for the level comparison come from the incoming packet rows.
				foreach(SubjectContradistinguish_Master eachSubjectContradistinguish_Master in objSubjectContradistinguish_MasterCollection)
				{
					foreach (SubjectContradistinguishPacket eachSubjectContradistinguishPacket in objSubjectContradistinguishPacketCollection)
					{
						if(eachSubjectContradistinguish_Master.AccountID == eachSubjectContradistinguishPacket.AccountID)
						{
							foreach(SubjectContradistinguish eachSubjectContradistinguish in eachSubjectContradistinguishPacket.SubjectContradistinguishCollection)
							{
								// Throws when a stored subject extends an incoming subject and the
								// stored item code is shorter. Example: stored "100101" under item
								// "01" against incoming "1001" under item "0101".
								if(eachSubjectContradistinguish_Master.SubjectCode.IndexOf(eachSubjectContradistinguish.SubjectCode) == 0 && eachSubjectContradistinguish_Master.SubjectCode.Length > eachSubjectContradistinguish.SubjectCode.Length && eachSubjectContradistinguish_Master.ItemCode.Length < eachSubjectContradistinguish.ItemCode.Length)//上级已经控制了某科目，本级不能再控制其下级科目
								{
									throw new Exception("上级预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则已经控制了科目["+eachSubjectContradistinguish.SubjectCode+"]的下级科目["+eachSubjectContradistinguish_Master.SubjectCode+"]，请修改！");
								}
								if(eachSubjectContradistinguish.SubjectCode.IndexOf(eachSubjectContradistinguish_Master.SubjectCode) == 0 && eachSubjectContradistinguish.SubjectCode.Length > eachSubjectContradistinguish_Master.SubjectCode.Length && eachSubjectContradistinguish.ItemCode.Length < eachSubjectContradistinguish_Master.ItemCode.Length)
								{
									throw new Exception("下级预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则已经控制了科目 ["+eachSubjectContradistinguish.SubjectCode+"]的上级科目["+eachSubjectContradistinguish_Master.SubjectCode+"]，请修改！");
								}
								// The same subject code on a different item is allowed only with
								// an equal CalcOperator. A different operator throws.
								if(eachSubjectContradistinguish.SubjectCode == eachSubjectContradistinguish_Master.SubjectCode && !eachSubjectContradistinguish.CalcOperator.Equals(eachSubjectContradistinguish_Master.CalcOperator) && eachSubjectContradistinguish.ItemCode != eachSubjectContradistinguish_Master.ItemCode)
								{
									throw new Exception("预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则已经设置科目 ["+eachSubjectContradistinguish.SubjectCode+"]的参照，并且其计算符“"+eachSubjectContradistinguish.CalcOperator+"”与当前的计算符“"+eachSubjectContradistinguish_Master.CalcOperator+"”不同，请修改！");
								}
							}
						}
					}
				}
				
			}
			//取出其他项目对应的科目 
			SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollectionInOtherItemTreeCheck = this.GetSubjectCollectionInOtherItemTreeCheck(objCtrlRulePara.ItemCode);
			foreach(SubjectContradistinguish_Master eachSubjectContradistinguish_Master in objSubjectContradistinguish_MasterCollectionInOtherItemTreeCheck)
			{
				foreach (SubjectContradistinguishPacket eachSubjectContradistinguishPacket in objSubjectContradistinguishPacketCollection)
				{
					if(eachSubjectContradistinguish_Master.AccountID == eachSubjectContradistinguishPacket.AccountID)
					{
						foreach(SubjectContradistinguish eachSubjectContradistinguish in eachSubjectContradistinguishPacket.SubjectContradistinguishCollection)
						{
							if(eachSubjectContradistinguish_Master.SubjectCode.IndexOf(eachSubjectContradistinguish.SubjectCode) == 0 && eachSubjectContradistinguish_Master.SubjectCode.Length > eachSubjectContradistinguish.SubjectCode.Length)
							{
								throw new Exception("控制科目["+eachSubjectContradistinguish.SubjectCode+"]的下级科目["+eachSubjectContradistinguish_Master.SubjectCode+"]已经在其他分类的预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则中控制，请修改！");
							}
							if(eachSubjectContradistinguish.SubjectCode.IndexOf(eachSubjectContradistinguish_Master.SubjectCode) == 0 && eachSubjectContradistinguish.SubjectCode.Length > eachSubjectContradistinguish_Master.SubjectCode.Length)
							{
								throw new Exception("控制科目["+eachSubjectContradistinguish.SubjectCode+"]的上级科目["+eachSubjectContradistinguish_Master.SubjectCode+"]已经在其他分类的预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则中控制，请修改！");
							}
							if(eachSubjectContradistinguish.SubjectCode == eachSubjectContradistinguish_Master.SubjectCode)
							{
								throw new Exception("控制科目["+eachSubjectContradistinguish.SubjectCode+"]已经在其他分类的预算项目["+eachSubjectContradistinguish_Master.ItemCode+"]的控制规则中控制，请修改！");
							}

						}
					}
				}
			}


			// Each packet is scanned until its first "1" subject. The balance check then runs once
			// for that packet.
			foreach(SubjectContradistinguishPacket eachSubjectContradistinguishPacket in objSubjectContradistinguishPacketCollection)
			{
				bool blnBalance = false;
				foreach(SubjectContradistinguish eachSubjectContradistinguish in eachSubjectContradistinguishPacket.SubjectContradistinguishCollection)
				{
					if(eachSubjectContradistinguish.CtrlDataType == "1")//找到的是余额类型
					{
						blnBalance = true;
						break;
					}
				}
				if(blnBalance)
				{
					this.CheckCtrlContradistinguishForBalance(objCtrlRulePara,eachSubjectContradistinguishPacket);
				}
			}

			
			// Like the other checks, this returns true or throws.
			return true;
		}

		public CtrlRuleParaCollection GetCtrlRuleParasCollectionForItemTree(string cItemCode,string cTargetGroup)
		{
			ControlRuleAddAccess objAccess = new ControlRuleAddAccess(this.GetLoginData(),this.Transaction);
			return objAccess.GetCtrlRuleParasCollectionForItemTree(cItemCode,cTargetGroup);
		}

		/// <summary>
		/// Reads outside this.Transaction by passing null. Returns "false" when no mapping exists.
		/// Otherwise it returns the collection's XML, prefixed with "HaveSomeError" when a subject
		/// code had no archive match or a non-empty caliber code got an empty name, so callers must
		/// test for the prefix before parsing.
		/// </summary>
		public string GetSubjectCollection(string cAccountID,string cItemCode,string cTargetGroup)
		{
			//通过项目和账套来取当前项目的某账套的科目对照数据
			SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollection =
                new SubjectContradistinguish_MasterAccess(this.GetLoginData(), null).GetSubjectContradistinguish_Master(cAccountID, cItemCode, cTargetGroup);
			if(objSubjectContradistinguish_MasterCollection.Count < 1)
			{
				return "false";
			}
			SubjectContradistinguishCollection objSubjectContradistinguishCollection = new SubjectContradistinguishCollection();

			bool blnMark = false;
			foreach(SubjectContradistinguish_Master eachSubjectContradistinguish_Master in objSubjectContradistinguish_MasterCollection)
			{
				SubjectContradistinguish objSubjectContradistinguish = new SubjectContradistinguish();
				objSubjectContradistinguish.AccountID=cAccountID;
				objSubjectContradistinguish.CtrlDirection=eachSubjectContradistinguish_Master.CtrlDirection.ToString();
				objSubjectContradistinguish.Explain=eachSubjectContradistinguish_Master.Explain;
				objSubjectContradistinguish.ID=eachSubjectContradistinguish_Master.ID;
				objSubjectContradistinguish.Stamp=eachSubjectContradistinguish_Master.Stamp;
				objSubjectContradistinguish.ItemCode=eachSubjectContradistinguish_Master.ItemCode;
				objSubjectContradistinguish.TargetGroup=eachSubjectContradistinguish_Master.TargetGroup;

				objSubjectContradistinguish.SubjectCode=eachSubjectContradistinguish_Master.SubjectCode;
				objSubjectContradistinguish.CalcOperator=eachSubjectContradistinguish_Master.CalcOperator;
				objSubjectContradistinguish.CtrlDataType=Convert.ToString(eachSubjectContradistinguish_Master.CtrlDataType);
				// Each mapping row creates its own archive access and fetches the code items
				// again. The subject name comes from the first item whose Code equals the subject
				// code exactly.
				U8ArchiveAccess objU8ArchiveAccess = new U8ArchiveAccess(this.GetCtrlConnStr(cAccountID));
				QueryCondition objCon = new QueryCondition("");
				ArrayList objArrayList = objU8ArchiveAccess.GetMatchedItems("Code",objCon);
				bool blnCheck=false;
				foreach(U8CodeItem IObj in objArrayList)
				{
					if(objSubjectContradistinguish.SubjectCode == IObj.Code)
					{
						objSubjectContradistinguish.SubjectName=IObj.Name;
						blnCheck=true;
						break;
					}
				}
				if(!blnCheck)
				{
					blnMark=true;
				}

				objSubjectContradistinguish.CaliberCode1=eachSubjectContradistinguish_Master.CaliberCode1;
				objSubjectContradistinguish.CaliberCode2=eachSubjectContradistinguish_Master.CaliberCode2;
				objSubjectContradistinguish.CaliberCode3=eachSubjectContradistinguish_Master.CaliberCode3;
				objSubjectContradistinguish.CaliberType1=eachSubjectContradistinguish_Master.CaliberType1;
				objSubjectContradistinguish.CaliberType2=eachSubjectContradistinguish_Master.CaliberType2;
				objSubjectContradistinguish.CaliberType3=eachSubjectContradistinguish_Master.CaliberType3;

				//口径名称
				if(objSubjectContradistinguish.CaliberCode1=="")
				{
				}
				else
				{
					// GetCaliberName returns "" for an unknown type or code, and that empty name
					// is what marks the result. An empty caliber code is never looked up and
					// leaves its name unset.
					objSubjectContradistinguish.CaliberName1 = this.GetCaliberName(objSubjectContradistinguish.CaliberType1,objSubjectContradistinguish.CaliberCode1);
					if(objSubjectContradistinguish.CaliberName1 == "")
					{
						blnMark=true;
					}
				}				
				if(objSubjectContradistinguish.CaliberCode2=="")
				{
				}
				else
				{
					objSubjectContradistinguish.CaliberName2 = this.GetCaliberName(objSubjectContradistinguish.CaliberType2,objSubjectContradistinguish.CaliberCode2);
					if(objSubjectContradistinguish.CaliberName2 == "")
					{
						blnMark=true;
					}
				}				
				if(objSubjectContradistinguish.CaliberCode3=="")
				{
				}
				else
				{
					objSubjectContradistinguish.CaliberName3 = this.GetCaliberName(objSubjectContradistinguish.CaliberType3,objSubjectContradistinguish.CaliberCode3);
					if(objSubjectContradistinguish.CaliberName3 == "")
					{
						blnMark=true;
					}
				}
				

				objSubjectContradistinguishCollection.Add(objSubjectContradistinguish);
			}
			if(!blnMark)
			{
				return objSubjectContradistinguishCollection.GetXml();
			}
			else
			{
				return "HaveSomeError"+objSubjectContradistinguishCollection.GetXml();
			}
		}

		public SubjectContradistinguish_MasterCollection GetSubjectCollectionForItemTree(string cItemCode,string cTargetGroup)
		{			
            return new SubjectContradistinguish_MasterAccess(this.GetLoginData(), null).GetSubjectContradistinguish_MasterForItemTree(cItemCode, cTargetGroup);
		}

		public SubjectContradistinguish_MasterCollection GetSubjectCollectionInOtherItemTreeCheck(string cItemCode)
		{			
            return new SubjectContradistinguish_MasterAccess(this.GetLoginData(), null).GetSubjectContradistinguish_MasterInOtherItemTree(cItemCode);
		}
		/// <summary>
		/// Builds the same rows as GetSubjectCollection, but takes each row's AccountID from its
		/// own mapping and reports no error marker. A subject without an archive match keeps its
		/// SubjectName unset, and an empty input yields an empty collection.
		/// </summary>
		private SubjectContradistinguishCollection BuildSubjectContradistinguishCollection(SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollection)
		{
			if(objSubjectContradistinguish_MasterCollection.Count < 1)
			{
				return new SubjectContradistinguishCollection();
			}
			SubjectContradistinguishCollection objSubjectContradistinguishCollection = new SubjectContradistinguishCollection();

			foreach(SubjectContradistinguish_Master eachSubjectContradistinguish_Master in objSubjectContradistinguish_MasterCollection)
			{
				SubjectContradistinguish objSubjectContradistinguish = new SubjectContradistinguish();
				objSubjectContradistinguish.AccountID=eachSubjectContradistinguish_Master.AccountID;
				objSubjectContradistinguish.CtrlDirection=eachSubjectContradistinguish_Master.CtrlDirection.ToString();
				objSubjectContradistinguish.Explain=eachSubjectContradistinguish_Master.Explain;
				objSubjectContradistinguish.ID=eachSubjectContradistinguish_Master.ID;
				objSubjectContradistinguish.Stamp=eachSubjectContradistinguish_Master.Stamp;
				objSubjectContradistinguish.ItemCode=eachSubjectContradistinguish_Master.ItemCode;
				objSubjectContradistinguish.TargetGroup=eachSubjectContradistinguish_Master.TargetGroup;

				objSubjectContradistinguish.SubjectCode=eachSubjectContradistinguish_Master.SubjectCode;
				objSubjectContradistinguish.CalcOperator=eachSubjectContradistinguish_Master.CalcOperator;
				objSubjectContradistinguish.CtrlDataType=Convert.ToString(eachSubjectContradistinguish_Master.CtrlDataType);
				U8ArchiveAccess objU8ArchiveAccess = new U8ArchiveAccess(this.GetCtrlConnStr(eachSubjectContradistinguish_Master.AccountID));
				QueryCondition objCon = new QueryCondition("");
				ArrayList objArrayList = objU8ArchiveAccess.GetMatchedItems("Code",objCon);
				bool blnMark=false;
				foreach(U8CodeItem IObj in objArrayList)
				{
					if(objSubjectContradistinguish.SubjectCode == IObj.Code)
					{
						objSubjectContradistinguish.SubjectName=IObj.Name;
						blnMark=true;
						break;
					}
				}

				objSubjectContradistinguish.CaliberCode1=eachSubjectContradistinguish_Master.CaliberCode1;
				objSubjectContradistinguish.CaliberCode2=eachSubjectContradistinguish_Master.CaliberCode2;
				objSubjectContradistinguish.CaliberCode3=eachSubjectContradistinguish_Master.CaliberCode3;
				objSubjectContradistinguish.CaliberType1=eachSubjectContradistinguish_Master.CaliberType1;
				objSubjectContradistinguish.CaliberType2=eachSubjectContradistinguish_Master.CaliberType2;
				objSubjectContradistinguish.CaliberType3=eachSubjectContradistinguish_Master.CaliberType3;

				//口径名称
				if(objSubjectContradistinguish.CaliberCode1=="")
				{
				}
				else
				{
					objSubjectContradistinguish.CaliberName1 = this.GetCaliberName(objSubjectContradistinguish.CaliberType1,objSubjectContradistinguish.CaliberCode1);
				}				
				if(objSubjectContradistinguish.CaliberCode2=="")
				{
				}
				else
				{
					objSubjectContradistinguish.CaliberName2 = this.GetCaliberName(objSubjectContradistinguish.CaliberType2,objSubjectContradistinguish.CaliberCode2);
				}				
				if(objSubjectContradistinguish.CaliberCode3=="")
				{
				}
				else
				{
					objSubjectContradistinguish.CaliberName3 = this.GetCaliberName(objSubjectContradistinguish.CaliberType3,objSubjectContradistinguish.CaliberCode3);
				}
				objSubjectContradistinguishCollection.Add(objSubjectContradistinguish);
			}
			return objSubjectContradistinguishCollection;
		}
		/// <summary>
		/// The first call for a caliber type loads all its items through the access object chosen
		/// by the factory, then caches them. Later calls for that type only read the cache. When
		/// the factory returns null, "" is returned and nothing is cached, so the next call asks
		/// the factory again.
		/// </summary>
		public string GetCaliberName(string CaliberType,string CaliberCode)
		{
			if(CaliberKeyHash.Contains(CaliberType))
			{
				if(((CaliberItemCollection)CaliberKeyHash[CaliberType]).Contain(CaliberCode))
				{
					return ((CaliberItemCollection)CaliberKeyHash[CaliberType])[CaliberCode].CaliberName;
				}
				else
				{
					return "";
				}
			}
			else
			{		
				ICaliberArchiveAccess objICaliberArchiveAccess = new CaliberArchiveAccessFactory(this.GetLoginData(),null).GetCaliberAccessInstance(CaliberType);//取得该口径类型的取值方式对象

				if(objICaliberArchiveAccess == null)
				{
					return "";
				}

				CaliberItemCollection objCaliberItemCollection=objICaliberArchiveAccess.GetCaliberItems(CaliberType);
				CaliberKeyHash.Add(CaliberType,objCaliberItemCollection);
				if(objCaliberItemCollection.Contain(CaliberCode))
				{
					return objCaliberItemCollection[CaliberCode].CaliberName;
				}
				else
				{
					return "";
				}
			}
		}
		/// <summary>
		/// Never throws. It returns the account's connection string, or text beginning "Err:" when
		/// the account is not found or the lookup fails.
		/// </summary>
		public string GetCtrlConnStr(string cAccountID)
		{
			try
			{
                CtrlAccount objCtrlAccount = new CtrlAccountAccess(this.GetLoginData(), null).GetCtrlAccount(cAccountID);

				if(objCtrlAccount != null)
				{
					return objCtrlAccount.ConnString;
				}
				return "Err:该控制账套不存在！";
			}
			catch
			{
				return "Err:获得控制账套连接字符串出错！";
			}
		}


        /// <summary>
        /// 查找某一系统已经存在的控制规则科目库
        /// </summary>
        /// <param name="cItemCode">预算项目</param>
        /// <param name="cTargetGroup">指标组</param>
        /// <param name="cAccountID">账套号</param>
        /// <param name="cSysId">业务系统</param>
        /// <param name="bMark">true:判断下级项目是否被其它系统控制；false:判断上级项目是否被其它系统控制</param>
        public ItemCollection GetCtrlingSysItemsInTree(string cItemCode, string cTargetGroup, string cAccountID, string cSysId, bool bMark)
        {
            // Reads outside this.Transaction by passing null. Per the parameter notes, bMark
            // chooses between checking lower items (true) and upper items (false).
            CtrlRule_CtrlObjectDetailAccess access = new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(), null);
            return access.GetCtrlingGLtemsInTree(cItemCode, cTargetGroup, cAccountID, cSysId, bMark);
        }



		/// <summary>
		/// Each child of xmlCtrlObject gives one detail from its CtrlAccountId and SysId. Each
		/// child of xmlCtrlRule names a rule by ItemCode and cTargetGroup. Every rule receives the
		/// same details after the system check runs. An empty accountID writes across accounts, and
		/// a non-empty one limits the write to that account. The method returns "" on success or
		/// the caught exception's message.
		/// </summary>
		public string MutiSetCtrlObject(string xmlCtrlRule,string xmlCtrlObject,string accountID)
		{
			try
			{
				string cItemCode;
                string cTargetGroup;
				CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection=new CtrlRule_CtrlObjectDetailCollection();
				System.Xml.XmlDocument xmlDoc=new System.Xml.XmlDocument();
				// With no resolver, external resources referenced by the XML, such as a DTD, are
				// not fetched while loading.
				xmlDoc.XmlResolver=null;
				xmlDoc.LoadXml(xmlCtrlObject);
				System.Xml.XmlElement objRootNode=xmlDoc.DocumentElement;
                foreach (System.Xml.XmlNode node in objRootNode.ChildNodes)
				{
					CtrlRule_CtrlObjectDetail objCtrlRule_CtrlObjectDetail=new CtrlRule_CtrlObjectDetail();
					// A missing child element makes SelectSingleNode return null, and reading
					// InnerText then throws. The outer catch turns that into the returned message.
					objCtrlRule_CtrlObjectDetail.CtrlAccountId=System.Convert.ToString(node.SelectSingleNode("CtrlAccountId").InnerText);
					objCtrlRule_CtrlObjectDetail.SysId=System.Convert.ToString(node.SelectSingleNode("SysId").InnerText);
					objCtrlRule_CtrlObjectDetailCollection.Add(objCtrlRule_CtrlObjectDetail);
				}

				xmlDoc.LoadXml(xmlCtrlRule);
				objRootNode=xmlDoc.DocumentElement;
				CtrlRulesMasterAccess CtrlRulesMasterAccess=new CtrlRulesMasterAccess(this.GetLoginData(),null);
                CtrlRulesMaster CtrlRulesMaster=new CtrlRulesMaster();
				foreach (System.Xml.XmlNode node in objRootNode.ChildNodes)
				{
					cItemCode=System.Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
					// The rule nodes must use the element names "ItemCode" and "cTargetGroup"
					// exactly.
					cTargetGroup=System.Convert.ToString(node.SelectSingleNode("cTargetGroup").InnerText);

					CtrlRulesMaster=CtrlRulesMasterAccess.GetCtrlRulesMaster(cItemCode,cTargetGroup);

					foreach(CtrlRule_CtrlObjectDetail eachCtrlRule_CtrlObjectDetail in objCtrlRule_CtrlObjectDetailCollection)
					{
						// The same detail objects are shared by every rule, so CtrlRuleId is
						// overwritten on each iteration. Each write happens before the next
						// overwrite.
						eachCtrlRule_CtrlObjectDetail.CtrlRuleId =CtrlRulesMaster.ID;
					}
					//检查系统是否能互斥

					CheckSystemCtrlForItemTree(cItemCode,cTargetGroup,objCtrlRule_CtrlObjectDetailCollection);

					if(accountID == "")
					{
						// An empty detail list deletes the existing details for the item and
						// target group instead of updating them. The branch below does the same
						// but is limited to accountID.
						if(objCtrlRule_CtrlObjectDetailCollection.Count == 0)
						{
							new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(),this.Transaction).Delete(cItemCode,cTargetGroup);
						}
						else
						{
							new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(),this.Transaction).Update(objCtrlRule_CtrlObjectDetailCollection);
						}
					}
					else
					{
						if(objCtrlRule_CtrlObjectDetailCollection.Count == 0)
						{
							new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(),this.Transaction).Delete(cItemCode,cTargetGroup,accountID);
						}
						else
						{
							new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(),this.Transaction).Update(objCtrlRule_CtrlObjectDetailCollection,accountID);
						}
					}
				}
				return"";
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}
    }
}
