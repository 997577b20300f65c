/*
 * Builds an XML request for extracting actual figures from control-rule caliber settings, reads
 * the extracted XML back into summed detail rows, and loads, filters and saves the stored
 * fact-data rules for an item and target group. InitDrawXmlRealization expands each subject
 * mapping into the combinations of archive codes that the saved fact data allows, and records the
 * budget codes of each emitted row in hashSubjectCalibers by row number.
 * InitCtrlFactDatasCellDetailCollection needs that numbering, and GetDrawResultString needs the
 * archive-key map filled while codes were resolved, so both depend on earlier calls on the same
 * instance. The hashtables are lookup caches shared by these methods; only hashSubjectCalibers is
 * reset, at the start of each InitDrawXmlRealization call.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using System.Collections;
using System.Collections.Generic;
using System.Xml ;
using System.Xml.Schema ;

namespace SELSARO.U8.Budget.Rules
{	
	public class CtrlFactDatasRules : RulesBase
	{
		/// <summary>
		/// Created on first use by GetCtrlContradistinguish_Details; maps a contradistinguish
		/// master ID to all of its detail rows so each master is read from the database once per
		/// instance.
		/// </summary>
		private Hashtable mContDetails;

		/// <summary>
		/// Maps "CaliberType#CaliberCode" to the detail collection found for that budget code, so
		/// GetAuxillaryCaliberCode can skip the lookup on later calls. Entries are added only when
		/// at least one detail was found.
		/// </summary>
		public Hashtable hashCodeAuxillaryCalibers=new Hashtable();
		/// <summary>
		/// Maps "cAccountID#CaliberType" to the contradistinguish master loaded by
		/// GetAuxillaryCaliberType. Its CtrlArchiveKey becomes the CaliberKeyN text of the
		/// generated XML and decides how display codes are trimmed.
		/// </summary>
		public Hashtable hsahTypeAuxillaryCalibers=new Hashtable();
		/// <summary>
		/// Maps "CaliberType#archive code" to the budget caliber code that produced that archive
		/// code; the first mapping added wins. InitDrawXmlRealization uses it to rebuild keys in
		/// the form stored in the saved fact data.
		/// </summary>
		public Hashtable hashCodeBudgetCalibers=new Hashtable();
		/// <summary>
		/// Reverse map from a CtrlArchiveKey to its budget caliber type, filled by
		/// GetAuxillaryCaliberType and read by GetDrawResultString to turn extracted keys back into
		/// budget types.
		/// </summary>
		public Hashtable hsahTypeBudgetCalibers=new Hashtable();

		/// <summary>
		/// Keyed by the 1-based number of each DataRow written by InitDrawXmlRealization; each
		/// value is an ArrayList holding the three "Code" attribute values of that row.
		/// </summary>
		public Hashtable hashSubjectCalibers=new Hashtable();

		public CtrlFactDatasRules(LoginData objLogin,TransactionWrapper objTrans = null):base(objLogin,objTrans)
		{
			
		}
		/// <summary>
		/// 取取数规则
		/// </summary>
		/// <returns></returns>
		public string GetFactDataFromDB(string cItemCode,string cTargetGroup)
		{
			try
			{
				// The cell structure holds every stored fact-data cell for the item and target
				// group; the loop below keeps only cells whose calibers appear in the caliber
				// group details.
				CtrlFactDatasCellStructure ctrlFactDatasCellStructure=new CtrlFactDatasAccess(GetLoginData(),Transaction).GetCtrlFactDatasCellStructureFromDB(cItemCode,cTargetGroup);
				CtrlRulesCaliberGroup_DetailCollection ctrlRulesCaliberGroup_DetailCollection=new CtrlCaliberGroupAddRules(
					base.GetLoginData(),base.Transaction).GetCaliberGroupDetails(cItemCode,cTargetGroup);
				// The rules master gives the three caliber keys, in order, that the caliber group
				// keys are built from.
				CtrlRulesMaster ctrlRulesMaster=new CtrlRulesMasterAccess(base.GetLoginData(),base.Transaction).GetCtrlRulesMaster(cItemCode,cTargetGroup);

					//过滤控制规则口径辅助项
				for(int i=(ctrlFactDatasCellStructure.CtrlFactDatasCellDetails.Count-1);i>=0;i--)
				{
					// Walks from the last index down so that removing the current entry does not
					// shift the entries still to be visited; the detail is fetched again by its
					// RowID.
					CtrlFactDatasCellDetail ctrlFactDatasCellDetail=(CtrlFactDatasCellDetail)ctrlFactDatasCellStructure.CtrlFactDatasCellDetails[
						((CtrlFactDatasCellDetail)ctrlFactDatasCellStructure.CtrlFactDatasCellDetails.Values[i]).RowID];
					
					// A part stays empty when the master key for that position is empty or matches
					// none of the cell's three keys.
					string tempStrKey="";
					string tempStrKey1="";
					string tempStrKey2="";
					string tempStrKey3="";

					// A cell may hold the master's keys in any of its three slots; each master key
					// is looked up in all three, and a later match overwrites an earlier one.
					if(ctrlRulesMaster.CaliberKey1!="")
					{
						if(ctrlFactDatasCellDetail.CaliberKey1==ctrlRulesMaster.CaliberKey1)
							tempStrKey1=ctrlFactDatasCellDetail.CaliberCode1;
						if(ctrlFactDatasCellDetail.CaliberKey2==ctrlRulesMaster.CaliberKey1)
							tempStrKey1=ctrlFactDatasCellDetail.CaliberCode2;
						if(ctrlFactDatasCellDetail.CaliberKey3==ctrlRulesMaster.CaliberKey1)
							tempStrKey1=ctrlFactDatasCellDetail.CaliberCode3;

					}
					if(ctrlRulesMaster.CaliberKey2!="")
					{
						if(ctrlFactDatasCellDetail.CaliberKey1==ctrlRulesMaster.CaliberKey2)
							tempStrKey2=ctrlFactDatasCellDetail.CaliberCode1;
						if(ctrlFactDatasCellDetail.CaliberKey2==ctrlRulesMaster.CaliberKey2)
							tempStrKey2=ctrlFactDatasCellDetail.CaliberCode2;
						if(ctrlFactDatasCellDetail.CaliberKey3==ctrlRulesMaster.CaliberKey2)
							tempStrKey2=ctrlFactDatasCellDetail.CaliberCode3;

					}
					if(ctrlRulesMaster.CaliberKey3!="")
					{
						if(ctrlFactDatasCellDetail.CaliberKey1==ctrlRulesMaster.CaliberKey3)
							tempStrKey3=ctrlFactDatasCellDetail.CaliberCode1;
						if(ctrlFactDatasCellDetail.CaliberKey2==ctrlRulesMaster.CaliberKey3)
							tempStrKey3=ctrlFactDatasCellDetail.CaliberCode2;
						if(ctrlFactDatasCellDetail.CaliberKey3==ctrlRulesMaster.CaliberKey3)
							tempStrKey3=ctrlFactDatasCellDetail.CaliberCode3;

					}
					// Example: master keys "A", "" and "C" with a cell holding key "C" code "x" in
					// slot 1 and key "A" code "y" in slot 2 gives "#y##x".
					tempStrKey="#"+tempStrKey1+"#"+tempStrKey2+"#"+tempStrKey3;

					// Cells whose key is not a member of the caliber group collection are dropped
					// from the structure before it is serialised.
					if(!ctrlRulesCaliberGroup_DetailCollection.Contains(tempStrKey))
					{
						ctrlFactDatasCellStructure.CtrlFactDatasCellDetails.Remove(((CtrlFactDatasCellDetail)ctrlFactDatasCellStructure.CtrlFactDatasCellDetails.Values[i]).RowID);
					}

				}
				return ctrlFactDatasCellStructure.GetXml ();
			}
			catch(Exception ex)
			{
				throw ex;
			}			
		}

		/// <summary>
		/// 保存取数规则
		/// </summary>
		/// <returns></returns>
		public string SaveFactDatas(string cItemCode,string cTargetGroup,CtrlFactDatasCollection objCtrlFactDatasCollection)
		{
			// Opens and begins the transaction held by RulesBase, so the delete and the insert
			// below commit or roll back together.
			Transaction.Open();
			Transaction.Begin();

			try
			{
				// The old rows for the item and target group are deleted first, so the update
				// writes the new collection into an empty set instead of adding to the previous
				// rules.
				new CtrlFactDatasAccess(GetLoginData(),Transaction).Delete(cItemCode,cTargetGroup);
				new CtrlFactDatasAccess(GetLoginData(),Transaction).Update(objCtrlFactDatasCollection);
				Transaction.Commit();

				return "true";
			}
			catch
			{
				// Any failure in the delete or update rolls both back, and the caller receives a
				// new exception carrying only the fixed message.
				Transaction.RollBack();
				throw new Exception("保存失败！");
			}
			finally
			{
				// Runs after either path, so the connection is closed whether or not the save
				// succeeded.
				Transaction.Close();
			}	
		}

		public CtrlFactDatasCellDetailCollection GetDrawResultString(CtrlFactDatasCellDetailCollection objs,SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollectionCopy)
		{
			try
			{		
				// Changes the details in place and returns the same collection; each of the three
				// caliber slots is handled the same way.
				foreach(CtrlFactDatasCellDetail one in objs)
				{
					// A non-empty key is an archive key from the extracted XML and is replaced by
					// its budget type from hsahTypeBudgetCalibers; a key missing from that map
					// becomes null, as the Hashtable indexer returns null.
					if(one.CaliberKey1!="")	
					{
						one.CaliberKey1=(string)hsahTypeBudgetCalibers[one.CaliberKey1];
					}
					else//口径取空值时的特殊处理
					{
						// An empty key comes from a slot whose caliber type was cleared in
						// InitDrawXmlRealization because the subject mapping fixed a code. Type
						// and code are restored from the mapping whose SubjectCode equals
						// ItemCode, and the last match wins. Objects already passed through
						// InitDrawXmlRealization have that type blanked, so they could never match
						// here.
						foreach(SubjectContradistinguish_Master one2 in objSubjectContradistinguish_MasterCollectionCopy)
						{
							if(one2.SubjectCode==one.ItemCode)
							{
								if(one2.CaliberType1!="" && one2.CaliberCode1!="")
								{
									one.CaliberKey1=one2.CaliberType1;
									one.CaliberCode1=one2.CaliberCode1;
								}
							}
						}
                    }
					// Same translation or fallback as slot 1, using the second type and code.
					if(one.CaliberKey2!="")	
					{
						one.CaliberKey2=(string)hsahTypeBudgetCalibers[one.CaliberKey2];
					}
					else//口径取空值时的特殊处理
					{
						foreach(SubjectContradistinguish_Master one2 in objSubjectContradistinguish_MasterCollectionCopy)
						{
							if(one2.SubjectCode==one.ItemCode)
							{
								if(one2.CaliberType2!="" && one2.CaliberCode2!="")
								{
									one.CaliberKey2=one2.CaliberType2;
									one.CaliberCode2=one2.CaliberCode2;
								}
							}
						}
					}

					// Same translation or fallback as slot 1, using the third type and code.
					if(one.CaliberKey3!="")	
					{
                        one.CaliberKey3=(string)hsahTypeBudgetCalibers[one.CaliberKey3];
					}
					else//口径取空值时的特殊处理
					{
						foreach(SubjectContradistinguish_Master one2 in objSubjectContradistinguish_MasterCollectionCopy)
						{
							if(one2.SubjectCode==one.ItemCode)
							{
								if(one2.CaliberType3!="" && one2.CaliberCode3!="")
								{
									one.CaliberKey3=one2.CaliberType3;
									one.CaliberCode3=one2.CaliberCode3;
								}
							}
						}
					}
				}

				return objs;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 初始化明细集合
		/// </summary>
		/// <returns></returns>
		public CtrlFactDatasCellDetailCollection InitCtrlFactDatasCellDetailCollection(string sDrawXml)
		{
			try
			{
				// Rows are parsed one DataRow node at a time, and rows with identical calibers are
				// summed into one detail.
				CtrlFactDatasCellDetailCollection details=new CtrlFactDatasCellDetailCollection();
				
				System.Xml.XmlDocument xd=new XmlDocument();
				xd.LoadXml( sDrawXml );
				System.Xml.XmlElement xeRoot = xd.DocumentElement;

				//添加一个Hashtable帮助确定去除重复
				Hashtable htCode=new Hashtable();

				// Must count rows in document order, because row N reads its budget codes from
				// entry N that InitDrawXmlRealization stored for the N-th DataRow it wrote.
				int countForSubject=0;//1:计算口径的时候用，2.因为科目重复造成但口径不重复的时候有用
				
				foreach (System.Xml.XmlNode xnRow in xeRoot.ChildNodes)
				{
					countForSubject++;
					CtrlFactDatasCellDetail ctrlFactDatasCellDetail=new CtrlFactDatasCellDetail();					

					ctrlFactDatasCellDetail.ItemCode=Convert.ToString(xnRow.SelectSingleNode("Code").InnerText);
					ctrlFactDatasCellDetail.CaliberKey1=Convert.ToString(xnRow.SelectSingleNode("CaliberKey1").InnerText);
					ctrlFactDatasCellDetail.CaliberKey2=Convert.ToString(xnRow.SelectSingleNode("CaliberKey2").InnerText);
					ctrlFactDatasCellDetail.CaliberKey3=Convert.ToString(xnRow.SelectSingleNode("CaliberKey3").InnerText);

					// The three values are the "Code" attributes of the generated request, so the
					// details carry budget codes rather than the archive codes returned in the
					// result.
					ArrayList tempArr=(ArrayList)hashSubjectCalibers[countForSubject];
					ctrlFactDatasCellDetail.CaliberCode1=Convert.ToString(tempArr[0]);
					ctrlFactDatasCellDetail.CaliberCode2=Convert.ToString(tempArr[1]);
					ctrlFactDatasCellDetail.CaliberCode3=Convert.ToString(tempArr[2]);

					//周期类型
					string tempStr=Convert.ToString(xnRow.SelectSingleNode("PeriodType").InnerText);
					// Period holds the number of periods per year: 月 (month) gives 12, 季 (quarter)
					// 4 and 年 (year) 1; any other text stops the whole parse.
					if(tempStr=="月")
						ctrlFactDatasCellDetail.Period=12;
					else if(tempStr=="季")
						ctrlFactDatasCellDetail.Period=4;
					else if(tempStr=="年")
						ctrlFactDatasCellDetail.Period=1;
					else
						throw new Exception("抽取回来的结果中周期类型只能是[月]或[季]或[年]");

					//科目方向
					tempStr=Convert.ToString(xnRow.SelectSingleNode("Direction").InnerText);
					// Here 贷 is stored as 1 and 借 as 2, while InitDrawXmlRealization wrote those
					// words from a CtrlDirection of 1 and 0.
					if(tempStr=="贷")
						ctrlFactDatasCellDetail.Direction=1;
					else if(tempStr=="借")
						ctrlFactDatasCellDetail.Direction=2;
					else
						throw new AppException("抽取回来的结果中科目方向只能是[借]或[贷]"); 



					// countForPeriod numbers the PeriodN nodes consecutively while i jumps through
					// the twelve slots of PeriodList.
					int countForPeriod=0;
					for(int i=1;i<=12;i++)
					{
						countForPeriod++;
						XmlNode xnPeriodRow=xnRow.SelectSingleNode("Period"+countForPeriod.ToString());

						if(countForPeriod==1)
						{
							// Only the first period reads both target codes: '1211' into dValue1
							// and '1221' into dValue2; the casts expect PeriodList to already hold
							// a CtrlFactDatasTargetGroup at every slot reached.
							XmlNode xnChild_debit=xnPeriodRow.SelectSingleNode("FactValue[@TargetCode='1211']");
							// The text goes through double and the "f8" format, so values are
							// rounded to eight decimals; for example "12.345678912" becomes
							// 12.34567891.
							decimal decimalValue_debit=Convert.ToDecimal(Convert.ToDouble(xnChild_debit.InnerText).ToString("f8"));
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).TargetCode1="1211";
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue1=decimalValue_debit;
							
							XmlNode xnChild_credit=xnPeriodRow.SelectSingleNode("FactValue[@TargetCode='1221']");
							decimal decimalValue_credit=Convert.ToDecimal(Convert.ToDouble(xnChild_credit.InnerText).ToString("f8"));
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).TargetCode2="1221";
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue2=decimalValue_credit;

						}
						//要判断周期的类型
						else
						{
							// Later periods carry only the '1221' value, stored in dValue2.
							XmlNode xnChild_credit=xnPeriodRow.SelectSingleNode("FactValue[@TargetCode='1221']");
							decimal decimalValue_credit=Convert.ToDecimal(Convert.ToDouble(xnChild_credit.InnerText).ToString("f8"));
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).TargetCode2="1221";
							((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue2=decimalValue_credit;

						}
						// Together with the loop's i++ this steps i by 12/Period: monthly visits
						// slots 1 to 12, quarterly visits 1, 4, 7 and 10 reading Period1 to
						// Period4, and yearly visits only slot 1.
						i=i+12/ctrlFactDatasCellDetail.Period-1;
					}

					// ItemCode is not part of the key, so rows for different subject codes with
					// the same six caliber parts are merged, and the first row's ItemCode is kept.
					string strKey=ctrlFactDatasCellDetail.CaliberKey1+"#"+ctrlFactDatasCellDetail.CaliberCode1+"#"+
						ctrlFactDatasCellDetail.CaliberKey2+"#"+ctrlFactDatasCellDetail.CaliberCode2+"#"+
						ctrlFactDatasCellDetail.CaliberKey3+"#"+ctrlFactDatasCellDetail.CaliberCode3;
					CtrlFactDatasCellDetail ctrlFactDatasCellDetail2=(CtrlFactDatasCellDetail)htCode[strKey];
					// The first row with a key becomes the stored detail; later rows add their
					// values into it.
					if(ctrlFactDatasCellDetail2==null)
					{
						htCode.Add(strKey,ctrlFactDatasCellDetail);
					}
					else
					{						
						countForPeriod=0;
						// Repeats the period walk from the parsing loop and adds the new row's
						// values into the matching slots of the stored detail, both values for the
						// first slot and dValue2 for the others.
						for(int i=1;i<=12;i++)
						{
							countForPeriod++;

							if(countForPeriod==1)
							{
								((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue1=((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue1+((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue1;
								((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue2=((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue2+((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue2;
							}
							else
							{
								((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue2=((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail2.PeriodList[i-1]).dValue2+((CtrlFactDatasTargetGroup)ctrlFactDatasCellDetail.PeriodList[i-1]).dValue2;

							}
							i=i+12/ctrlFactDatasCellDetail.Period-1;
						}

					}

				}

				// RowIDs 1 to n follow the Hashtable's enumeration order, which need not match the
				// order of rows in the input.
				int num=0;
				foreach(CtrlFactDatasCellDetail r in htCode.Values)
				{
					num++;
					r.RowID=num.ToString();
					details.Add(r);
				}

				return details;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 生成取数用的XML
		/// </summary>
		/// <returns></returns>
		public string InitDrawXml(SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollection,string cAccountID)
		{
			// Returns the text "false" when InitDrawXmlRealization gives null, that is when some
			// subject ends up with no codes for a caliber type that is still set.
			XmlDocument xd=InitDrawXmlRealization(objSubjectContradistinguish_MasterCollection,cAccountID);

			if(xd==null)
				return "false";
			else
				return xd.InnerXml;
		}

		public XmlDocument InitDrawXmlRealization(SubjectContradistinguish_MasterCollection objSubjectContradistinguish_MasterCollection,string cAccountID)
		{
			// Cleared on every call so that row numbers start again at 1 for the document built
			// here.
			hashSubjectCalibers=new Hashtable();
			
			XmlDocument xd=new XmlDocument();
			// The gb2312 declaration is kept in InnerXml, which InitDrawXml returns.
			xd.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><DataTable/>");

			int count=0;//1:计算口径的时候用，2.因为科目重复造成但口径不重复的时候有用

			// Caches the smallest control period per "ItemCode#TargetGroup" so the rule tables are
			// read only once per pair in this call.
			Hashtable hashMonth_ArchiveCode=new Hashtable();

			string strExceptionText="在把口径类型和口径明细并转换为科目体系时发生意外错误！需要重新保存控制规则。";

			// Each subject mapping is expanded into one DataRow per allowed combination of its
			// three calibers.
			foreach(SubjectContradistinguish_Master one in objSubjectContradistinguish_MasterCollection)
			{
				ArrayList arrFirst=new ArrayList();
				ArrayList arrSecond=new ArrayList();
				ArrayList arrThird=new ArrayList();

				ArrayList arrFirstCode=new ArrayList();
				ArrayList arrSecondCode=new ArrayList();
				ArrayList arrThirdCode=new ArrayList();

				Hashtable htFirstCodeMaster=new System.Collections.Hashtable();
				Hashtable htSecondCodeMaster=new System.Collections.Hashtable();
				Hashtable htThirdCodeMaster=new System.Collections.Hashtable();

				ArrayList AuxiCaliberCodes=new ArrayList();

				//获取第一个辅助口径类型的口径类型编码

				if(one.CaliberType1!="")
				{
					// When the mapping itself carries a code for this slot, the slot is treated as
					// having no type: the type is cleared on the passed object and the slot
					// contributes a single empty choice.
					if(one.CaliberCode1!="")
					{
						one.CaliberType1="";						
					}
					else
					{
						// With a type but no code, every budget code saved in the fact data for
						// this item and target group is expanded into its archive codes.
						CtrlFactDatasCollection ctrlFactDatasCollection=new CtrlFactDatasAccess(this.GetLoginData(),null).GetCtrlFactDatass(one.ItemCode,one.TargetGroup);
						Hashtable ht=new Hashtable();

						foreach(CtrlFactDatas one2 in ctrlFactDatasCollection)
						{
						
							if(one2.CaliberKey1==one.CaliberType1)
							{
								// ht keeps each distinct saved code so it is expanded only once,
								// even when many saved rows repeat it.
								if(!ht.Contains(one2.CaliberCode1))
								{
									ht.Add(one2.CaliberCode1,one2.CaliberCode1);

									// Resolves the budget code into archive codes and, as a side
									// effect, fills hashCodeBudgetCalibers and, when the type is
									// new, hsahTypeBudgetCalibers.
									AuxiCaliberCodes=GetAuxillaryCaliberCode(cAccountID,one.CaliberType1,one2.CaliberCode1);

									if(AuxiCaliberCodes!=null && AuxiCaliberCodes.Count>0)
									{
										for(int i=0;i<AuxiCaliberCodes.Count;i++)
										{
											string tempStr=(string)AuxiCaliberCodes[i];
											// arrFirst may hold repeats when two budget codes
											// share an archive code; htFirstCodeMaster keeps the
											// first budget code seen for each archive code.
											arrFirst.Add(tempStr);
											if(!htFirstCodeMaster.Contains(tempStr))
												htFirstCodeMaster.Add(tempStr,one2.CaliberCode1);
										}
									}
								}

							}
							else
							{
								// Every saved row must use this type in its first caliber slot;
								// any other row makes the whole build fail with code 99.
								throw new AppException(strExceptionText,99);
							}
						}
					}
				}
				// Slot 2 follows the same rules as slot 1, using the second type and code.
				if(one.CaliberType2!="")
				{
					if(one.CaliberCode2!="")
					{
						one.CaliberType2="";
					}
					else
					{
						CtrlFactDatasCollection ctrlFactDatasCollection=new CtrlFactDatasAccess(this.GetLoginData(),null).GetCtrlFactDatass(one.ItemCode,one.TargetGroup);
						Hashtable ht=new Hashtable();

						foreach(CtrlFactDatas one2 in ctrlFactDatasCollection)
						{
							if(one2.CaliberKey2==one.CaliberType2)
							{
								if(!ht.Contains(one2.CaliberCode2))
								{
									ht.Add(one2.CaliberCode2,one2.CaliberCode2);

									AuxiCaliberCodes=GetAuxillaryCaliberCode(cAccountID,one.CaliberType2,one2.CaliberCode2);

									if(AuxiCaliberCodes!=null && AuxiCaliberCodes.Count>0)
									{
										for(int i=0;i<AuxiCaliberCodes.Count;i++)
										{
											arrSecond.Add((string)AuxiCaliberCodes[i]);
											
											string tempStr=(string)AuxiCaliberCodes[i];
											if(!htSecondCodeMaster.Contains(tempStr))
												htSecondCodeMaster.Add(tempStr,one2.CaliberCode2);

										}
									}
								}
							}
							else
							{
								throw new AppException(strExceptionText,99);
							}
						}
					}
				}
				// Slot 3 follows the same rules as slot 1, using the third type and code.
				if(one.CaliberType3!="")
				{
					if(one.CaliberCode3!="")
					{
						one.CaliberType3="";
					}
					else
					{
						CtrlFactDatasCollection ctrlFactDatasCollection=new CtrlFactDatasAccess(this.GetLoginData(),null).GetCtrlFactDatass(one.ItemCode,one.TargetGroup);
						Hashtable ht=new Hashtable();

						foreach(CtrlFactDatas one2 in ctrlFactDatasCollection)
						{
							if(one2.CaliberKey3==one.CaliberType3)
							{
								if(!ht.Contains(one2.CaliberCode3))
								{
									ht.Add(one2.CaliberCode3,one2.CaliberCode3);

									AuxiCaliberCodes=GetAuxillaryCaliberCode(cAccountID,one.CaliberType3,one2.CaliberCode3);

									if(AuxiCaliberCodes!=null && AuxiCaliberCodes.Count>0)
									{
										for(int i=0;i<AuxiCaliberCodes.Count;i++)
										{
											arrThird.Add((string)AuxiCaliberCodes[i]);
											
											string tempStr=(string)AuxiCaliberCodes[i];
											if(!htThirdCodeMaster.Contains(tempStr))
												htThirdCodeMaster.Add(tempStr,one2.CaliberCode3);
										}
									}
								}
							}
							else
							{
								throw new AppException(strExceptionText,99);
							}							
						}
					}
				}

				//保留口径的编码
				arrFirstCode=(ArrayList)arrFirst.Clone();
				// The Code lists keep the untouched archive codes for lookups, while arrFirst,
				// arrSecond and arrThird are rewritten below for display.
				arrSecondCode=(ArrayList)arrSecond.Clone();
				arrThirdCode=(ArrayList)arrThird.Clone();

				string preStr;
				// A slot without a type gets one empty entry in both lists so the nested loops
				// still run once; a slot with a type but no codes stays empty.
				if(arrFirst.Count==0)
				{
					if(one.CaliberType1=="")
					{
						arrFirst.Add("");//为了以下循环至少有一次
						arrFirstCode.Add("");
					}
				}
				else
				{
					preStr="";
					// The trimming rule depends on the control archive key of this type, which is
					// known only if GetAuxillaryCaliberType loaded it earlier.
					if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType1))
					{
						preStr=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType1]).CtrlArchiveKey;
					}
					else
					{
						preStr="";
					}

					for(int i=0;i<arrFirst.Count;i++)
					{
						// With a two-character archive key each apostrophe becomes "@", so
						// "01'0102" reads "01@0102"; otherwise only the text after the last
						// apostrophe is kept, giving "0102".
						if(preStr.Length==2)
						{
							//有特殊情况不明白，暂行办法如下
							arrFirst[i]=Convert.ToString(arrFirst[i]).Replace("'","@");
						}
						else
						{
							int index=((string)arrFirst[i]).LastIndexOf("'");
							if(index!=-1)
							{
								arrFirst[i]=((string)arrFirst[i]).Substring(index+1,((string)arrFirst[i]).Length-index-1);
							}
						}
					}

				}

				// Slot 2 gets the same placeholder and trimming as slot 1.
				if(arrSecond.Count==0)
				{
					if(one.CaliberType2=="")
					{
						arrSecond.Add("");//为了以下循环至少有一次
						arrSecondCode.Add("");
					}
				}
				else
				{
					preStr="";
					if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType2))
					{
						preStr=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType2]).CtrlArchiveKey;
					}
					else
					{
						preStr="";
					}

					for(int i=0;i<arrSecond.Count;i++)
					{
						if(preStr.Length==2)
						{
							//有特殊情况不明白，暂行办法如下
							arrSecond[i]=Convert.ToString(arrSecond[i]).Replace("'","@");
						}
						else
						{
							int index=((string)arrSecond[i]).LastIndexOf("'");
							if(index!=-1)
							{
								arrSecond[i]=((string)arrSecond[i]).Substring(index+1,((string)arrSecond[i]).Length-index-1);
							}
						}
					}
				}


				// Slot 3 gets the same placeholder and trimming as slot 1.
				if(arrThird.Count==0)
				{
					if(one.CaliberType3=="")
					{
						arrThird.Add("");//为了以下循环至少有一次
						arrThirdCode.Add("");
					}
				}
				else
				{
					preStr="";
					if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType3))
					{
						preStr=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType3]).CtrlArchiveKey;
					}
					else
					{
						preStr="";
					}

					for(int i=0;i<arrThird.Count;i++)
					{
						if(preStr.Length==2)
						{
							//有特殊情况不明白，暂行办法如下
							arrThird[i]=Convert.ToString(arrThird[i]).Replace("'","@");
						}
						else
						{
							int index=((string)arrThird[i]).LastIndexOf("'");
							if(index!=-1)
							{
								arrThird[i]=((string)arrThird[i]).Substring(index+1,((string)arrThird[i]).Length-index-1);
							}
						}
					}
				}
				//反解后从这开始了
				if(arrFirst.Count==0 || arrSecond.Count==0 || arrThird.Count==0)
				{
					// An empty list means a type that is still set produced no codes; the whole
					// document is dropped, including rows already written for earlier subjects.
					return null;
				}

				// The filter is built from the types after clearing, so a slot cleared above is
				// compared as empty on both sides.
				Hashtable htFiltrateCaliber=GetHtFiltrateCaliber(one.ItemCode,one.TargetGroup,one.CaliberType1,one.CaliberType2,one.CaliberType3);

				// Goes through every combination of the three lists, so a mapping with 3, 2 and 1
				// codes produces 6 candidate rows before filtering.
				for(int i=0;i<arrFirst.Count;i++)
				{
					for(int j=0;j<arrSecond.Count;j++)
					{
						for(int k=0;k<arrThird.Count;k++)
						{
							// Builds
							// ItemCode#TargetGroup#Type1#Budget1#Type2#Budget2#Type3#Budget3,
							// turning each archive code back into its budget code so the key
							// matches those from GetHtFiltrateCaliber; an empty slot yields "##",
							// and an empty third slot ends in "#".
							string tempStr=one.ItemCode+"#"+one.TargetGroup+"#";

							tempStr=tempStr+one.CaliberType1+"#";
							if((string)arrFirstCode[i]=="")
							{
								tempStr=tempStr+"#";
							}
							else
							{
								tempStr=tempStr+(string)hashCodeBudgetCalibers[one.CaliberType1+"#"+(string)arrFirstCode[i]]+"#";
							}
				
							tempStr=tempStr+one.CaliberType2+"#";
							if((string)arrSecondCode[j]=="")
							{
								tempStr=tempStr+"#";
							}
							else
							{
								tempStr=tempStr+(string)hashCodeBudgetCalibers[one.CaliberType2+"#"+(string)arrSecondCode[j]]+"#";
							}

							tempStr=tempStr+one.CaliberType3+"#";
							if((string)arrThirdCode[k]!="")
							{
								tempStr=tempStr+(string)hashCodeBudgetCalibers[one.CaliberType3+"#"+(string)arrThirdCode[k]];
							}

							// Only combinations that match a saved fact-data row, or the all-empty
							// key when none are saved, produce a DataRow.
							if(htFiltrateCaliber.Contains(tempStr))
							{
								XmlElement xeFactDatas=xd.CreateElement( "DataRow" );
								xd.DocumentElement.AppendChild(xeFactDatas);

								XmlElement xeChild_Code=xd.CreateElement("Code");
								xeFactDatas.AppendChild(xeChild_Code);
								xeChild_Code.InnerText=one.SubjectCode;
								xeChild_Code.Attributes.Append(xd.CreateAttribute("ItemCode"));
								xeChild_Code.Attributes["ItemCode"].InnerText=one.ItemCode;
				
								XmlElement xeChild_TargetGroup=xd.CreateElement("TargetGroup");
								xeFactDatas.AppendChild(xeChild_TargetGroup);
								// The group's TargetType is read again for every row written.
								TargetAccess acc=new TargetAccess(base.GetLoginData(),null);
								int instr=acc.GetTargetGroup(one.TargetGroup).TargetType ;
								xeChild_TargetGroup.InnerText=Convert.ToString(instr);
								xeChild_TargetGroup.Attributes.Append(xd.CreateAttribute("Group"));
								xeChild_TargetGroup.Attributes["Group"].InnerText=one.TargetGroup;

								XmlElement xeChild_Direction=xd.CreateElement("Direction");
								xeFactDatas.AppendChild(xeChild_Direction);
								int i_Direction=one.CtrlDirection;
								// Only CtrlDirection values 0 and 1 are accepted; anything else
								// aborts the build.
								if(i_Direction==1)
									xeChild_Direction.InnerText="贷";
								else if(i_Direction==0)
									xeChild_Direction.InnerText="借";
								else
									throw new AppException("科目方向只能是[借]或[贷]");

								XmlElement xeChild_PeriodType=xd.CreateElement("PeriodType");
								xeFactDatas.AppendChild(xeChild_PeriodType);
								int smallerPeriod=0;

								// The smallest period comes from the rule details of the item and
								// target group and is computed once per pair, then reused from the
								// cache.
								if(hashMonth_ArchiveCode.Contains (one.ItemCode+"#"+one.TargetGroup))
								{
									smallerPeriod=Convert.ToInt32 (hashMonth_ArchiveCode[one.ItemCode+"#"+one.TargetGroup]);
								}
								else
								{
								
									CtrlRulesMasterAccess ctrlRulesMasterAccess=new CtrlRulesMasterAccess(base.GetLoginData(),null);
									CtrlRulesMaster ctrlRulesMaster=ctrlRulesMasterAccess.GetCtrlRulesMaster(one.ItemCode,one.TargetGroup);
									CtrlRulesDetailAccess ctrlRulesDetailAccess=new CtrlRulesDetailAccess(base.GetLoginData(),null);
									CtrlRulesDetailCollection ctrlRulesDetailCollection=ctrlRulesDetailAccess.GetCtrlRulesDetails(ctrlRulesMaster.ID);

									smallerPeriod=Convert.ToInt32 (new ControlRuleAddAccess(base.GetLoginData(),null).GetSmallerPeriod(ctrlRulesDetailCollection));

									hashMonth_ArchiveCode.Add(one.ItemCode+"#"+one.TargetGroup,smallerPeriod);
								}
								
								// 0, 1 and 2 become 月, 季 and 年, the same words
								// InitCtrlFactDatasCellDetailCollection expects when reading
								// results back.
								if(smallerPeriod==0)
									xeChild_PeriodType.InnerText="月";
								else if(smallerPeriod==1)
									xeChild_PeriodType.InnerText="季";
								else if(smallerPeriod==2)
									xeChild_PeriodType.InnerText="年";
								else
									throw new Exception("周期类型只能是[月]或[季]或[年]");
								
								XmlElement xeChild_CaliberKey1=xd.CreateElement("CaliberKey1");
								xeFactDatas.AppendChild(xeChild_CaliberKey1);
								// The key is empty when no contradistinguish master was cached for
								// this type, as for a slot whose type was cleared.
								if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType1))
								{
									xeChild_CaliberKey1.InnerText=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType1]).CtrlArchiveKey;
								}
								else
								{
									xeChild_CaliberKey1.InnerText="";
								}
								XmlElement xeChild_CaliberCode1=xd.CreateElement("CaliberCode1");
								xeFactDatas.AppendChild(xeChild_CaliberCode1);
								// The element text is the trimmed display code, the "…Attr"
								// attribute the raw archive code, and "Code" the budget code it
								// came from.
								xeChild_CaliberCode1.InnerText=(string)arrFirst[i];
								XmlAttribute att1=xd.CreateAttribute("CaliberCode1Attr");
								att1.Value=(string)arrFirstCode[i];
								xeChild_CaliberCode1.Attributes.Append(att1);
								att1=xd.CreateAttribute("Code");
								// The map is empty only when the slot has the placeholder, whose
								// "Code" is then empty.
								if(htFirstCodeMaster.Count==0)
									att1.Value="";
								else
									att1.Value=htFirstCodeMaster[(string)arrFirstCode[i]].ToString();
								xeChild_CaliberCode1.Attributes.Append(att1);

								XmlElement xeChild_CaliberKey2=xd.CreateElement("CaliberKey2");
								xeFactDatas.AppendChild(xeChild_CaliberKey2);
								if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType2))
								{
									xeChild_CaliberKey2.InnerText=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType2]).CtrlArchiveKey;
								}
								else
								{
									xeChild_CaliberKey2.InnerText="";
								}
								XmlElement xeChild_CaliberCode2=xd.CreateElement("CaliberCode2");
								xeFactDatas.AppendChild(xeChild_CaliberCode2);
								xeChild_CaliberCode2.InnerText=(string)arrSecond[j];
								XmlAttribute att2=xd.CreateAttribute("CaliberCode2Attr");
								att2.Value=(string)arrSecondCode[j];
								xeChild_CaliberCode2.Attributes.Append(att2);
								att2=xd.CreateAttribute("Code");
								if(htSecondCodeMaster.Count==0)
									att2.Value="";
								else
									att2.Value=htSecondCodeMaster[(string)arrSecondCode[j]].ToString();
								xeChild_CaliberCode2.Attributes.Append(att2);

								XmlElement xeChild_CaliberKey3=xd.CreateElement("CaliberKey3");
								xeFactDatas.AppendChild(xeChild_CaliberKey3);
								if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+one.CaliberType3))
								{
									xeChild_CaliberKey3.InnerText=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+one.CaliberType3]).CtrlArchiveKey;
								}
								else
								{
									xeChild_CaliberKey3.InnerText="";
								}

								XmlElement xeChild_CaliberCode3=xd.CreateElement("CaliberCode3");
								xeFactDatas.AppendChild(xeChild_CaliberCode3);
								xeChild_CaliberCode3.InnerText=(string)arrThird[k];
								XmlAttribute att3=xd.CreateAttribute("CaliberCode3Attr");
								att3.Value=(string)arrThirdCode[k];
								xeChild_CaliberCode3.Attributes.Append(att3);
								att3=xd.CreateAttribute("Code");
								if(htThirdCodeMaster.Count==0)
									att3.Value="";
								else
									att3.Value=htThirdCodeMaster[(string)arrThirdCode[k]].ToString();
								xeChild_CaliberCode3.Attributes.Append(att3);

								// The three "Code" values are saved in the order rows are
								// appended, so entry N always describes the N-th DataRow of this
								// document.
								ArrayList arrThree=new ArrayList();
								arrThree.Add(att1.Value);
								arrThree.Add(att2.Value);
								arrThree.Add(att3.Value);

								count++;//为了后面计算口径的时候用
								hashSubjectCalibers.Add(count,arrThree);

							}
						}
					}
				}
			}
			// Returns the document even when no row passed the filter, leaving just the empty
			// root.
			return xd;
		}

		/// <summary>
		/// 获得辅助口径明细
		/// </summary>
		/// <param name="cAccountID"></param>
		/// <param name="CaliberType"></param>
		/// <param name="CaliberCode"></param>
		/// <returns></returns>
		private ArrayList GetAuxillaryCaliberCode(string cAccountID,string CaliberType,string CaliberCode)
		{
			// Cached details for this type and code are turned into their archive codes, and each
			// archive code not yet mapped is mapped back to this budget code.
			if(hashCodeAuxillaryCalibers.Contains(CaliberType+"#"+CaliberCode))
			{
				CtrlContradistinguish_DetailCollection ctrlContradistinguish_DetailCollection=(CtrlContradistinguish_DetailCollection)hashCodeAuxillaryCalibers[CaliberType+"#"+CaliberCode];
				ArrayList arrAuxiCodes=new ArrayList();
				for(int i=0;i<ctrlContradistinguish_DetailCollection.Count;i++)
				{
					arrAuxiCodes.Add( ((CtrlContradistinguish_Detail)ctrlContradistinguish_DetailCollection.Values[i]).CtrlArchiveCode);
				}

				for(int i=0;i<arrAuxiCodes.Count;i++)
				{
					if(!hashCodeBudgetCalibers.Contains(CaliberType+"#"+(string)arrAuxiCodes[i]))
					{
						hashCodeBudgetCalibers.Add(CaliberType+"#"+(string)arrAuxiCodes[i],CaliberCode);
					}
				}
				return arrAuxiCodes;
				
			}
			else
			{
				// With the master already known, details are filtered by budget code; an empty
				// result returns an empty list and is not cached, so it is looked up again next
				// time.
				if(hsahTypeAuxillaryCalibers.Contains(cAccountID+"#"+CaliberType))
				{
					
					CtrlContradistinguish_Master ctrlContradistinguish_Master=(CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+CaliberType];

					CtrlContradistinguish_DetailCollection ctrlContradistinguish_DetailCollection=GetCtrlContradistinguish_Details(ctrlContradistinguish_Master.ID,CaliberCode);

					if(ctrlContradistinguish_DetailCollection.Count<1)
					{
						return new ArrayList();
					}
					else
					{
						// Caches the non-empty detail set so the first branch answers later calls
						// for the same type and code.
						hashCodeAuxillaryCalibers.Add(CaliberType+"#"+CaliberCode,ctrlContradistinguish_DetailCollection);

						ArrayList arrAuxiCodes=new ArrayList();
						for(int i=0;i<ctrlContradistinguish_DetailCollection.Count;i++)
						{
							arrAuxiCodes.Add( ((CtrlContradistinguish_Detail)ctrlContradistinguish_DetailCollection.Values[i]).CtrlArchiveCode);
						}

						for(int i=0;i<arrAuxiCodes.Count;i++)
						{
							if(!hashCodeBudgetCalibers.Contains(CaliberType+"#"+(string)arrAuxiCodes[i]))
							{
								hashCodeBudgetCalibers.Add(CaliberType+"#"+(string)arrAuxiCodes[i],CaliberCode);
							}
						}
						return arrAuxiCodes;
					}
				}
				else
				{
					//维护父子口径子的话走如下递归			
					if(GetAuxillaryCaliberType(cAccountID,CaliberType)!=null)
					{
						// GetAuxillaryCaliberType has just cached the master on success, so this
						// call takes the branch above and recursion goes at most one level deep;
						// an unknown type returns an empty list.
						return GetAuxillaryCaliberCode(cAccountID,CaliberType,CaliberCode);
					}
					else
					{
                        return new ArrayList();
					}

				}
			}
		}

		/// <summary>
		/// 获得控制系统辅助口径
		/// </summary>
		/// <returns></returns>
		private string GetAuxillaryCaliberType(string cAccountID,string CaliberType)
		{
			try
			{
				// Records the archive-key-to-type mapping for GetDrawResultString before returning
				// the cached key.
				if(hsahTypeAuxillaryCalibers.Contains (cAccountID+"#"+CaliberType))
				{
					string tempStr=((CtrlContradistinguish_Master)hsahTypeAuxillaryCalibers[cAccountID+"#"+CaliberType]).CtrlArchiveKey;
					if(!hsahTypeBudgetCalibers.Contains (tempStr))
					{
						hsahTypeBudgetCalibers.Add (tempStr,CaliberType);
					}
					return tempStr;
				}

				// Loads the master for this account and type; a found master is cached both ways
				// and its archive key returned, otherwise null is returned and nothing is cached.
				CtrlContradistinguish_Master ctrlContradistinguish_Master=new CtrlContradistinguish_MasterAccess(base.GetLoginData(),null).
					GetCtrlContradistinguish_MasterBudget(cAccountID,"",CaliberType);

				if(ctrlContradistinguish_Master!=null)
				{
					hsahTypeAuxillaryCalibers.Add(cAccountID+"#"+CaliberType,ctrlContradistinguish_Master);

					if(!hsahTypeBudgetCalibers.Contains (ctrlContradistinguish_Master.CtrlArchiveKey))
					{
						hsahTypeBudgetCalibers.Add (ctrlContradistinguish_Master.CtrlArchiveKey,CaliberType);
					}

					return ctrlContradistinguish_Master.CtrlArchiveKey;
				}

				return null;
			}
			catch(Exception ex)
			{
				throw ex;
			}		
		}

		/// <summary>
		/// 过滤口径
		/// </summary>
		/// <returns></returns>
		private Hashtable GetHtFiltrateCaliber(string cItemCode,string cTargetGroup,string cKey1,string cKey2,string cKey3)
		{
			// Builds the set of caliber keys present in the saved fact data for the item and
			// target group, in the same layout as the keys built in InitDrawXmlRealization.
			Hashtable ht=new Hashtable();

			CtrlFactDatasAccess ctrlFactDatasAccess=new CtrlFactDatasAccess(base.GetLoginData(),null);
			CtrlFactDatasCollection ctrlFactDatasCollection=ctrlFactDatasAccess.GetCtrlFactDatass(cItemCode,cTargetGroup);
			
			//判断ctrlFactDatasCollection是否为空，如果其中有成员则可以进去匹配，否则不用执行代码了
			if(ctrlFactDatasCollection.Count>0)
			{
				string strResult="";
				foreach(CtrlFactDatas one in ctrlFactDatasCollection)
				{
					strResult=cItemCode+"#"+cTargetGroup+"#";

					// A slot whose type is empty contributes "##" whatever the saved row holds, so
					// saved values in that slot are ignored.
					if(cKey1=="")
					{
						strResult=strResult+"##";
					}
					else
					{
						strResult=strResult+one.CaliberKey1+"#";
						strResult=strResult+one.CaliberCode1+"#";
					}
	
					if(cKey2=="")
					{
						strResult=strResult+"##";
					}
					else
					{
						strResult=strResult+one.CaliberKey2+"#";
						strResult=strResult+one.CaliberCode2+"#";
					}

					if(cKey3=="")
					{
						// Only one "#" here, since the third slot is last and has no trailing
						// separator.
						strResult=strResult+"#";
					}
					else
					{
						strResult=strResult+one.CaliberKey3+"#";
						strResult=strResult+one.CaliberCode3;
					}

					if(!ht.Contains(strResult))
					{
						ht.Add(strResult,"");
					}
				}
			}

			// With no saved rows the set holds only the all-empty key
			// "ItemCode#TargetGroup######", so only a subject with all three types empty gets a
			// row.
			if(ht.Count==0)
			{
				ht.Add(cItemCode+"#"+cTargetGroup+"######","");
			}

			return ht;

		}

		//获得预算口径明细
		private CtrlContradistinguish_DetailCollection GetCtrlContradistinguish_Details(string masterID,string BudgetArchiveCode)
		{
			// All details of a master are read once and kept in mContDetails; each call returns a
			// new collection holding only the details whose BudgetArchiveCode equals the given
			// code, empty when none match.
			if(mContDetails==null)mContDetails=new Hashtable();
			CtrlContradistinguish_DetailCollection allColl;
			if(mContDetails.Contains(masterID))
			{
				allColl=(CtrlContradistinguish_DetailCollection)mContDetails[masterID];
			}
			else
			{
				allColl = new CtrlContradistinguish_DetailAccess(base.GetLoginData(),null).GetCtrlContradistinguish_Details(masterID);
				mContDetails.Add(masterID,allColl);
			}
			CtrlContradistinguish_DetailCollection coll=new CtrlContradistinguish_DetailCollection();
			foreach(CtrlContradistinguish_Detail bo in allColl)
			{
				if(bo.BudgetArchiveCode==BudgetArchiveCode)coll.Add(bo);
			}
			return coll;
		}
	}
}
