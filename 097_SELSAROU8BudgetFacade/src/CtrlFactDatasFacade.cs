/*
 * Reads, pulls and saves actual figures for budget control tables, and lists the plans a user may
 * pull figures for. DrawFactDataFromGL walks every control account, builds a draw request per
 * mapping entry, runs it against that account's ledger through the U8 control component and merges
 * all results by caliber key into one XML table. The public methods report failure as a string
 * starting with "Err:" instead of throwing, except the item and report queries, which rethrow.
 * GetItemsByCaliber and GetItemsByCaliber872 share one permission filter: department-keyed lookups
 * are trimmed by department rights, other lookups by the user's plan list.
 */
namespace SELSARO.U8.Budget.Facade
{
	using System;
	using System.Collections;
	using U8BGControl;

	using SELSARO.U8.Budget.SystemFramework;
	using SELSARO.U8.Budget.BO;
	using SELSARO.U8.Budget.Rules;
	using SELSARO.U8.Budget.Access;
	using System.Collections.Generic;
	

	/// <summary>
	/// 预算控制表数据抽取
	/// </summary>
	public class CtrlFactDatasFacade:FacadeBase 
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="objLogin">登录对象</param>
		public CtrlFactDatasFacade(LoginData objLogin):base(objLogin) 
		{

		}

		/// <summary>
		/// 从数据库加载数据
		/// </summary>
		/// <param name="cItemCode">方案编码</param>
		/// <param name="cTargetGroup">抽取指标组</param>
		/// <returns>表格XML</returns>
		public	string GetFactDataFromDB(string cItemCode,string cTargetGroup)
		{
			// Any failure, including one in the rules layer, comes back as an "Err:"-prefixed
			// message, so callers must test the prefix instead of catching.
			try
			{
				CtrlFactDatasRules ctfRules=new CtrlFactDatasRules(GetLoginData());
				return ctfRules.GetFactDataFromDB(cItemCode,cTargetGroup);
			}
			catch(Exception ex)
			{
				return "Err:" + ex.Message;
			}
		}

		/// <summary>
		/// 从帐套获取控制表数据
		/// </summary>
		/// <param name="cItemCode">方案编码</param>
		/// <param name="cTargetGroup">抽取指标组</param>
		/// <returns>表格XML</returns>
		public	string DrawFactDataFromGL(string cItemCode,string cTargetGroup)
		{
            try
            {
				// The fresh collection is replaced by the facade's result on the next line; only
				// the loaded control accounts are used.
				CtrlAccountCollection ctrlcollection=new CtrlAccountCollection();
				CtrlAccountFacade facade=new CtrlAccountFacade(this.GetLoginData());
				ctrlcollection=facade.GetCtrlAccounts();
				
				ArrayList arlList=new ArrayList();
				
				// One rules instance serves every account in the loop, so its caliber tables are
				// emptied at the end of each account.
				using(CtrlFactDatasRules rules=new CtrlFactDatasRules(this.GetLoginData()))
				{
					foreach(CtrlAccount ctrlAccount in ctrlcollection)
					{
						//按档案对照查询受控科目
						SubjectContradistinguish_MasterCollection scmColl					= new SubjectContradistinguish_MasterAccess(GetLoginData()).GetSubjectContradistinguish_Master(ctrlAccount.AccountID,cItemCode,cTargetGroup);
						SubjectContradistinguish_MasterCollection scmCollAuxilliaryCalibers	= new SubjectContradistinguish_MasterAccess(GetLoginData()).GetSubjectContradistinguish_Master(ctrlAccount.AccountID,cItemCode,cTargetGroup);

						// Each mapping entry is drawn on its own, so one account with three
						// entries adds three result collections to arlList.
						string sDrawXml="";
						if (scmColl.Count > 0)
						{
							foreach(SubjectContradistinguish_Master cm in scmColl)
							{
								//--	处理多个反抽科目或辅助项编码的情况
								SubjectContradistinguish_MasterCollection scmCollByDraw	= new SubjectContradistinguish_MasterCollection();
								
								// cm为当前正在处理的科目或辅助项对照项
								// 这里只Add当前处理的cm
								scmCollByDraw.Add(cm);

								sDrawXml=rules.InitDrawXml(scmCollByDraw, ctrlAccount.AccountID);
								// The rules layer signals an incomplete mapping with the literal
								// string "false"; throwing here ends the whole draw with that
								// message as the "Err:" text.
								if(sDrawXml=="false")
								{
									throw new Exception("档案对照不完整，无法完成实际数抽取操作！");					
								}
								sDrawXml=GetFactDataFromGL(sDrawXml,ctrlAccount.ConnString);
								CtrlFactDatasCellDetailCollection scmColl2=rules.InitCtrlFactDatasCellDetailCollection(sDrawXml);
								// Each entry's result is kept as a separate collection; rows for
								// the same calibers across entries and accounts are summed later.
								arlList.Add(rules.GetDrawResultString(scmColl2,scmCollAuxilliaryCalibers));
							}
						}		

						//--	从帐套抽取结果处理完毕后本次帐套控制数据的配置完成
						//--	重新初始化Hashtable
						rules.hashCodeAuxillaryCalibers.Clear();
						rules.hsahTypeAuxillaryCalibers.Clear();

						rules.hashCodeBudgetCalibers.Clear();
						rules.hsahTypeBudgetCalibers.Clear();
						//--	End 重新初始化Hashtable
					}

					// Merges all drawn collections into one, summing rows that share the same
					// three caliber key/code pairs.
					CtrlFactDatasCellDetailCollection result=SubCtrlFactDatasCellDetailCollectionArrayList(arlList);

					if(result.Count>0)
					{
						return result.GetXmlForSmall();
					}
					else
					{
						// No merged rows gives null, distinct from both XML and an "Err:" message.
						return null;
					}
				}

			}
			catch(Exception ex)
			{
				return "Err:" + ex.Message;
			}
		}
		
        /// <summary>
        /// Runs one draw request against a single account's database and returns the component's
        /// result text. A null result is treated as failure, and the component's ShareString
        /// becomes the AppException message.
        /// </summary>
        private string GetFactDataFromGL(string sDrawXml,string sConnString)
		{
			clsControlClass control=new clsControlClass(); //声明一个对象实例
			control.Initialize(sConnString);
			string sUnitTest = control.GetFactData(sDrawXml);
			if(sUnitTest == null)
			{
				throw new AppException(control.ShareString, 0);
			}
			else
			{
				return sUnitTest;
			}
		}
		/// <summary>
		/// Folds a list of result collections into one collection keyed by caliber. The first row
		/// for a key is kept as the accumulator, and later rows with that key add their period
		/// values into it, so the accumulator object is changed in place.
		/// </summary>
		private CtrlFactDatasCellDetailCollection SubCtrlFactDatasCellDetailCollectionArrayList(ArrayList objArrayList)
		{
			try
			{
				CtrlFactDatasCellDetailCollection  FactCollection=new CtrlFactDatasCellDetailCollection();
				Hashtable hash=new Hashtable();
				for(int subitem=0;subitem<objArrayList.Count;subitem++)
					{
						int iMonth;
						// The step through the twelve periods comes from the Period of the first
						// row in each collection, so each collection needs at least one row and a
						// non-zero Period.
						iMonth=((CtrlFactDatasCellDetail)((CtrlFactDatasCellDetailCollection)(objArrayList[subitem])).Values[0]).Period;

						foreach(CtrlFactDatasCellDetail factdata in (CtrlFactDatasCellDetailCollection)objArrayList[subitem])
						{
							// Example key: Organ#01#Subject#6601## for two calibers and an empty
							// third pair; rows match only when all six parts are equal.
							string key=factdata.CaliberKey1+"#"+factdata.CaliberCode1+"#"+factdata.CaliberKey2+"#"+factdata.CaliberCode2+"#"+factdata.CaliberKey3+"#"+factdata.CaliberCode3;
							if(hash.Contains(key))
							{
								CtrlFactDatasCellDetail acc=(CtrlFactDatasCellDetail)hash[key];
								int tempmonth=0;
								// Only some slots are visited: with Period 4, j is 3 and i takes
								// 1, 4, 7, 10; with Period 12 every slot is visited. On the first
								// visited slot both dValue1 and dValue2 are summed, on later ones
								// only dValue2.
								for(int i=1;i<=12;i++)
								{
									tempmonth+=1;
									if(tempmonth==1)
									{
										((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue1=((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue1+((CtrlFactDatasTargetGroup)factdata.PeriodList[i-1]).dValue1;
										((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue2=((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue2+((CtrlFactDatasTargetGroup)factdata.PeriodList[i-1]).dValue2;
									}
									else
									{
										((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue2=((CtrlFactDatasTargetGroup)acc.PeriodList[i-1]).dValue2+((CtrlFactDatasTargetGroup)factdata.PeriodList[i-1]).dValue2;
									}
									int j=12/iMonth;
									i=i+j-1;  //	从辅助账抽取数据的时候按月份有时候是从2月开始有时候是从3月开始据此修改成自动获取截止月份
								}
							}
							else
							{
								hash.Add(key,factdata);
							}
						}
					}

				// RowID runs 1..n in Hashtable enumeration order, which is unspecified, so row
				// numbers do not follow input order.
				int id=0;
				foreach(CtrlFactDatasCellDetail facts in hash.Values)
				{
					id++;
					facts.RowID=id.ToString();
					FactCollection.Add(facts);
				}
				return FactCollection;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// 保存从帐套分析出来的数据
		/// </summary>
		/// <param name="cItemCode">方案编码</param>
		/// <param name="FactDatasXML">控制表Xml</param>
		/// <returns>保存成功返回true否则返回错误信息</returns>
		public	string SaveFactDatas(string cItemCode,string FactDatasXML)
		{
			try
			{
				CtrlFactDatasCollection ctfCollection=new CtrlFactDatasCollection();
				ctfCollection.ReadXml(FactDatasXML);
				if (ctfCollection.Count>0)
				{
					// Takes three characters starting at index 5 of the first row's target code,
					// for example "ABCDEFGHIJ" gives "FGH"; a code shorter than 8 characters
					// throws and is returned as a save error.
					string strTargetCode=ctfCollection[0].TargetCode.Substring(5,3);     //截取指标类型
					
					CtrlFactDatasRules ctfRules=new CtrlFactDatasRules(this.GetLoginData());
					ctfRules.SaveFactDatas(cItemCode,strTargetCode,ctfCollection);
				}
				// An empty collection still returns "true" without saving anything.
				return "true";
			}
			catch(Exception ex)
			{
				return "Err:保存失败！(" + ex.Message + ")";
			}
		}

		/// <summary>
		/// 根据科目获取方案
		/// </summary>
		/// <param name="cCaliberKey">科目关键字</param>
		/// <param name="cCaliberCode">科目编码</param>
		/// <param name="cTargetGroup">抽取指标组</param>
		/// <returns>科目集合</returns>
		public ArrayList GetItemsByCaliber(string cCaliberKey,string cCaliberCode,string cTargetGroup)
		{
			try
			{
				ArrayList arlItems		=new ArrayList();	//返回结果
				ArrayList arlTempItems	=new ArrayList();	//  中间结果，用于方案列表中的方案是否拥有反抽数据权限
				CtrlFactDatasAccess objAccess=new CtrlFactDatasAccess(this.GetLoginData());
				arlItems		=objAccess.GetItemsByCaliber(cCaliberKey,cCaliberCode, cTargetGroup);
				//--	修改反抽列表方案权限显示情况
				using(AuthSetAccess objSetAccess=new SELSARO.U8.Budget.Access.AuthSetAccess(this.GetLoginData()))
				{
					// For a department lookup, GetAuthDataCode returns a map from plan code to
					// ModuleAuth. When the user is not top level, plans missing from the map or
					// with IsControlQuery false are dropped. Top-level users keep every plan
					// found.
					if (cCaliberKey=="Organ")
					{
						///myhash为当前部门所拥有的权限
						///将arlItems中多余的方案刨除
						///或：在arlTempItems中添加拥有权限的方案，然后使用arlTempItems替换arlItems
						Hashtable myhash	= new Hashtable();
						bool isTopLevel		= true;
					
						myhash.Add("Item", "");
						myhash.Add("Organ",cCaliberCode);
						objSetAccess.ControlType = (short)ControlType.FactAnalyticControl;
						//获取控制权限的值
						myhash=objSetAccess.GetAuthDataCode(myhash,ref isTopLevel,-1);
						if(!isTopLevel)
						{
							// Walks backwards so removals do not shift the entries still to be
							// visited.
							for(int i=arlItems.Count-1;i>=0;i--)
							{
								string ItemCode=arlItems[i].ToString();

								if (!myhash.Contains(ItemCode))
								{
									arlItems.Remove(ItemCode);
								}
								else
								{
									///也要去除在myhash中存在，但是应该是非控制状态的方案编码
									ModuleAuth aModuleAuth = (ModuleAuth)myhash[ItemCode];
									if (aModuleAuth.IsControlQuery == false)
									{
										arlItems.Remove(ItemCode);
									}
								}
							}
						}
					}
					else
					{
						// Non-department lookups keep only plans in the user's plan list, in the
						// order of arlItems, and return here without the Item loading below.
						ItemCollection ItemColl	= objSetAccess.GetItemsForOrgan(this.GetLoginData().UserID,false,true);
						for(int i=0;i<arlItems.Count;i++)
						{
							if (ItemColl.Contains((string)arlItems[i]))
								arlTempItems.Add(ItemColl[(string)arlItems[i]]);
						}
						return arlTempItems;
					}
				}


				/// 这个权限配置与设置中业务相关
				/// 管理员可以反抽所有方案的数据，其他人要经过方案授权
				for(int i=0;i<arlItems.Count;i++)
				{
					Item item=new Item();;
					ItemAccess objitemAccess=new ItemAccess(this.GetLoginData());
					item=objitemAccess.GetItem((string)arlItems[i]);
					if(item!=null)
					{
						arlTempItems.Add(item);
					}
				}
				arlItems=arlTempItems;
				return arlItems;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 根据自定义3项科目获取方案
		/// </summary>
		/// <param name="cCaliberKey1">科目1关键字</param>
		/// <param name="cCaliberCode1">科目1</param>
		/// <param name="cCaliberKey2">科目2关键字</param>
		/// <param name="cCaliberCode2">科目2</param>
		/// <param name="cCaliberKey3">科目3关键字</param>
		/// <param name="cCaliberCode3">科目3</param>
		/// <param name="cTargetGroup">抽取数据类型</param>
		/// <returns></returns>
		public ArrayList GetItemsByCaliber872(string cCaliberKey1,string cCaliberCode1,string cCaliberKey2,string cCaliberCode2,string cCaliberKey3,string cCaliberCode3,string cTargetGroup)
		{
			try
			{
				ArrayList arlItems		=new ArrayList();	//返回结果
				ArrayList arlTempItems	=new ArrayList();	//  中间结果，用于方案列表中的方案是否拥有反抽数据权限
				CtrlFactDatasAccess objAccess=new CtrlFactDatasAccess(this.GetLoginData());
				arlItems		= objAccess.GetItemsByCaliber872(cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2,cCaliberKey3,cCaliberCode3, cTargetGroup);
				using(AuthSetAccess objSetAccess=new SELSARO.U8.Budget.Access.AuthSetAccess(this.GetLoginData()))
				{
					// Any of the three keys set to Organ selects the department filter; when
					// several are, the first in order supplies the department code.
					if (cCaliberKey1=="Organ"||cCaliberKey2=="Organ"||cCaliberKey3=="Organ")
					{
						///myhash为当前部门所拥有的权限
						///将arlItems中多余的方案刨除
						///或：在arlTempItems中添加拥有权限的方案，然后使用arlTempItems替换arlItems
						Hashtable myhash	= new Hashtable();
						bool isTopLevel		= true;
					
						myhash.Add("Item", "");
						if (cCaliberKey1=="Organ")
						{
							myhash.Add("Organ",cCaliberCode1);
						}
						else if(cCaliberKey2=="Organ")
						{
							myhash.Add("Organ",cCaliberCode2);
						}
						else if(cCaliberKey3=="Organ")
						{
							myhash.Add("Organ",cCaliberCode3);
						}
						objSetAccess.ControlType = (short)ControlType.FactAnalyticControl;
						//获取控制权限的值
						myhash=objSetAccess.GetAuthDataCode(myhash,ref isTopLevel,-1);
						if(!isTopLevel)
						{
							for(int i=arlItems.Count-1;i>=0;i--)
							{
								string ItemCode=arlItems[i].ToString();

								if (!myhash.Contains(ItemCode))
								{
									arlItems.Remove(ItemCode);
								}
								else
								{
									///也要去除在myhash中存在，但是应该是非控制状态的方案编码
									ModuleAuth aModuleAuth = (ModuleAuth)myhash[ItemCode];
									if (aModuleAuth.IsControlQuery == false)
									{
										arlItems.Remove(ItemCode);
									}
								}
							}
						}
					}
					else
					{
						// Same user plan-list filter as the single-caliber lookup, returning
						// early.
						ItemCollection ItemColl	= objSetAccess.GetItemsForOrgan(this.GetLoginData().UserID,false,true);
						for(int i=0;i<arlItems.Count;i++)
						{
							if (ItemColl.Contains((string)arlItems[i]))
								arlTempItems.Add(ItemColl[(string)arlItems[i]]);
						}
						return arlTempItems;
					}
				}


				/// 这个权限配置与设置中业务相关
				/// 管理员可以反抽所有方案的数据，其他人要经过方案授权
				for(int i=0;i<arlItems.Count;i++)
				{
					Item item=new Item();
					ItemAccess objitemAccess=new ItemAccess(this.GetLoginData());
					item=objitemAccess.GetItem((string)arlItems[i]);
					if(item!=null)
					{
						arlTempItems.Add(item);
					}
				}
				arlItems=arlTempItems;
				return arlItems;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 获取控制表数据结果
		/// </summary>
		public string GetCtrlReportData(string sConsitionXml)
		{
			try
			{
				using(CtrlFactDatasAccess objAccess=new CtrlFactDatasAccess(this.GetLoginData()))
				{
					// Data-authorization arguments and the callback are attached before the query,
					// so the access layer can raise QueryEvent while building the report.
					objAccess.QueryEventArgs=BudegetDataAuthFactory.getEventArgs(this.GetLoginData(), "BudgetCellListDataAuthArgs", AuthType.Cell);
					objAccess.QueryEvent+=new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
					return objAccess.GetCtrlReportData(sConsitionXml);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Checks each '|'-separated form code in turn, for example "F01|F02". An empty input gives
		/// "false", the first result other than "true" is returned at once, and all passing gives
		/// "true".
		/// </summary>
		public string CheckOrganCaliberForChange(string strFormCodes)
		{
			string retStr = "true";
			if ("" == strFormCodes)
			{
				return "false";
			}
			else
			{
				String[] sArray=strFormCodes.Split("|".ToCharArray());
				foreach(String sList in sArray)
				{
					retStr = new CtrlFactDatasAccess(this.GetLoginData()).CheckOrganCaliberForChange(sList);
					if(retStr != "true")
						return retStr;
				}
				return retStr;
			}
		}
	}
}
