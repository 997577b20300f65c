/*
 * Serves the control service over COM: it decides whether a budget cell falls under control,
 * returns stored audit XML and fetches balance values. Init builds the shared login once, and
 * setUserInfo must come after it because it writes into that login. Both IsCtrlByCtrlCaliberGroup
 * methods load or derive rows of caliber codes. A cell is controlled when any one row matches all
 * three caller key/code pairs, as tested by IsCtrlByCtrlCaliberGroupSub. Fetch parses an XML
 * request and builds its own login. It expands each caliber through GetRightArchiveCodes and sums
 * one evaluated expression per code combination. Results come back as strings: "true", "false" or
 * decimal text.
 */
using System;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

using Utility = SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 系统服务的对象COM对象的接口类：仅仅给控制服务提供调用
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("e7a1b208-06e8-45e0-8bcd-fcab8ba7ee3f")]
	public class U8BGControlServiceInterface
	{
		#region 变量
		/// <summary>
		/// Built by Init and handed to every access and rules object used by the control checks;
		/// setUserInfo dereferences it, so Init must run first.
		/// </summary>
		private LoginData login;
		/// <summary>
		/// Login used to parse and evaluate Fetch expressions; SetfetchLogin fills it only while it
		/// is null, so connection values from later Fetch requests are not applied.
		/// </summary>
		private LoginData fetchLogin;
		/// <summary>
		/// Lazy cache filled once by GetArchives and indexed by budget archive key in
		/// GetRightArchiveCodes.
		/// </summary>
		private ArchiveCollection mArchives;
		/// <summary>
		/// Lazy cache filled by GetArchiveConts using the ctrlAccountID current at first fill;
		/// later changes to ctrlAccountID do not reload it.
		/// </summary>
		private CtrlContradistinguish_MasterCollection mArchiveConts;
		private CtrlAccountCollection mCtrlAccounts;
		/// <summary>
		/// Default detail rows derived from forms, keyed like hashCtrlRuleMaster as
		/// "itemCode#targetGroupCode".
		/// </summary>
		private Hashtable hashDefaultCaliberGroup = new Hashtable();
		/// <summary>
		/// Range group masters keyed by group code; a null lookup result is stored too, so later
		/// calls with that code throw without querying again.
		/// </summary>
		private Hashtable hashCaliberGroup = new Hashtable();
		private Hashtable hashCaliberGroup_Detail = new Hashtable();
		/// <summary>
		/// Rules masters keyed by "itemCode#targetGroupCode", for example item "A01" and group "T1"
		/// give "A01#T1"; null results are cached as well.
		/// </summary>
		private Hashtable hashCtrlRuleMaster = new Hashtable();
		/// <summary>
		/// Set by each Fetch request, in Guid string form, and read by GetArchiveConts as the
		/// control account filter.
		/// </summary>
		private string ctrlAccountID = "";
		#endregion

		#region COM接口

		public U8BGControlServiceInterface()
		{
		}

		/// <summary>
		/// 控制服务登录
		/// </summary>
		/// <param name="cOleDBConnStr"></param>
		/// <param name="server"></param>
		/// <param name="accountID"></param>
		/// <param name="yearID"></param>
		public void Init(string cOleDBConnStr, string server, string accountID, string yearID)
		{
			// Only the first call configures the login; later calls with other parameters leave it
			// unchanged.
			if(login == null)
			{
				Utility.LogFile.WriteLog("login:ok");
				login = new SELSARO.U8.Budget.SystemFramework.LoginData();
				// The OLE DB string is converted first because the server, account and year
				// lookups below all read the converted string.
				login.AccountDatabaseConnectionString = login.GetSqlConnStr(cOleDBConnStr);
				// An empty server, account or year argument means the value is looked up from the
				// connection string instead.
				if(server == "")
					login.Server = SELSARO.U8.Budget.SystemFramework.LoginData.GetServerName(login.AccountDatabaseConnectionString);
				else
					login.Server = server;
			
				if(accountID == "")
					login.AccountID = SELSARO.U8.Budget.SystemFramework.LoginData.GetAccID(login.AccountDatabaseConnectionString);
				else
					login.AccountID = accountID;

				login.DataSource = login.AccountID;

				if(yearID == "")
				{
					login.YearID = SELSARO.U8.Budget.SystemFramework.LoginData.GetYear(login.AccountDatabaseConnectionString);
					// OpDate is always the last day of the chosen year; a year value Y gives
					// "Y-12-31".
					login.OpDate = login.YearID + "-12-31";
				}
				else
				{
					login.YearID = yearID;
					login.OpDate = login.YearID + "-12-31";
				}
			}

		}

		//设置用户信息
		public void setUserInfo(string UserID, string Password, bool isU8Login)
		{
			login.UserID = UserID;
			login.Password = Password;
			// Auth data is fetched only after UserID and Password are set, since it is read from
			// the same login object.
			login.LoginAuthData = BudgetAuthDataManager.getAuthData(this.login);
		}


		//控制口径组合同
		public string IsCtrlByCtrlCaliberGroup(string cCode,string cCaliberKey1,string cCaliberCode1,string cCaliberKey2,string cCaliberCode2,string cCaliberKey3,string cCaliberCode3)
		{
			//根据当前指标组获得控制口径范围组的编码
			if(cCode != "")
			{
				//根据当前指标组的控制口径范围组的编码，获得相应的范围组主表
				CtrlRulesCaliberGroup_MasterAccess objAccess = new CtrlRulesCaliberGroup_MasterAccess(login, null);
				Utility.LogFile.WriteLog("objMasterAccess:ok");
				// Unlike IsCtrlByCtrlCaliberGroup2, this version queries the master and details on
				// every call, with no caching.
				CtrlRulesCaliberGroup_Master objMaster = objAccess.GetCtrlRulesCaliberGroup_Master(cCode);
				Utility.LogFile.WriteLog("objMaster:ok");
				// A missing master means the group code no longer resolves, so the call fails with
				// a retry message rather than returning a result.
				if(objMaster == null)
				{
					throw new Exception("控制口径范围组已经被修改，请重试！");
				}
				bool isCtrl = false;
				//根据控制口径组编号以及控制口径编码获得范围组子表
				CtrlRulesCaliberGroup_DetailAccess objSubAccess = new CtrlRulesCaliberGroup_DetailAccess(login, null);
				CtrlRulesCaliberGroup_DetailCollection objSubs = objSubAccess.GetCtrlRulesCaliberGroup_Detail(cCode);

				//循环范围组子表
				foreach(CtrlRulesCaliberGroup_Detail objDetail in objSubs)
				{
					// A row qualifies only when all three key/code pairs match it; the first
					// qualifying row ends the loop. With keys (Dept, Proj, "") and row codes (D1,
					// P1, ""), the input Dept=D1, Proj=P1, ""="" returns "true".
					if(IsCtrlByCtrlCaliberGroupSub(cCaliberKey1,cCaliberCode1,objMaster,objDetail)
						&& IsCtrlByCtrlCaliberGroupSub(cCaliberKey2,cCaliberCode2,objMaster,objDetail)
						&& IsCtrlByCtrlCaliberGroupSub(cCaliberKey3,cCaliberCode3,objMaster,objDetail))
					{
						isCtrl = true;
						break;
					}
				}	

				// Lower-casing gives the COM caller "true" or "false" rather than "True" or
				// "False".
				return isCtrl.ToString().ToLower();
			}
			else//范围组为空时该单元格可控
			{
				// An empty group code means the cell has no range limit, so it is always reported
				// as controllable.
				return "true";
			}
		}

		public string GetCtrlAuditInfo(string cAccountID, string cSysId, string cPKID)
		{
			CtrlAuditInfo objCtrlAuditInfo = new CtrlAuditInfo();
			objCtrlAuditInfo.AccountId = cAccountID;
			objCtrlAuditInfo.SysId = cSysId;
			objCtrlAuditInfo.PKID = cPKID;
			CtrlAuditInfoCollection objCtrlAuditInfos = new CtrlAuditInfoRules(login, null).GetCtrlAuditInfos(objCtrlAuditInfo);
			if(objCtrlAuditInfos.Count > 0)
				return((CtrlAuditInfo)objCtrlAuditInfos.Values[0]).AuditInfoXml;
			return "false";
		}
        /// <summary>
        /// 控制口径组合同2
        /// </summary>
        /// <param name="cCode"></param>
        /// <param name="cItemCode"></param>
        /// <param name="cTargetGroupCode"></param>
        /// <param name="cCaliberKey1"></param>
        /// <param name="cCaliberCode1"></param>
        /// <param name="cCaliberKey2"></param>
        /// <param name="cCaliberCode2"></param>
        /// <param name="cCaliberKey3"></param>
        /// <param name="cCaliberCode3"></param>
        /// <returns></returns>
        public string IsCtrlByCtrlCaliberGroup2(string cCode,string cItemCode,string cTargetGroupCode,string cCaliberKey1,string cCaliberCode1,string cCaliberKey2,string cCaliberCode2,string cCaliberKey3,string cCaliberCode3)
        {
            //根据当前指标组获得控制口径范围组的编码
            if (cCode != "")
            {
                //根据当前指标组的控制口径范围组的编码，获得相应的范围组主表
                CtrlRulesCaliberGroup_Master objMaster = new CtrlRulesCaliberGroup_Master();
                // Cached per group code for the object's lifetime, so edits to the range group
                // made after the first lookup are not seen by this instance.
                if (!this.hashCaliberGroup.ContainsKey(cCode))
                {
                    CtrlRulesCaliberGroup_MasterAccess objAccess = new CtrlRulesCaliberGroup_MasterAccess(login, null);
                    objMaster = objAccess.GetCtrlRulesCaliberGroup_Master(cCode);
                    this.hashCaliberGroup.Add(cCode, objMaster);
                }
                else
                {
                    objMaster = (CtrlRulesCaliberGroup_Master)this.hashCaliberGroup[cCode];
                }
                if(objMaster == null)
                {
                    throw new Exception("控制口径范围组已经被修改，请重试！");
                }
                bool isCtrl = false;
                
                CtrlRulesCaliberGroup_DetailCollection objSubs = new CtrlRulesCaliberGroup_DetailCollection();
                //根据控制口径组编号以及控制口径编码获得范围组子表
                if (!this.hashCaliberGroup_Detail.ContainsKey(cCode))
                {
                    CtrlRulesCaliberGroup_DetailAccess objSubAccess = new CtrlRulesCaliberGroup_DetailAccess(login, null);
                    objSubs = objSubAccess.GetCtrlRulesCaliberGroup_Detail(cCode);
                    this.hashCaliberGroup_Detail.Add(cCode, objSubs);
                }
                else
                {
                    objSubs = (CtrlRulesCaliberGroup_DetailCollection)this.hashCaliberGroup_Detail[cCode];
                }
                //循环范围组子表
                foreach(CtrlRulesCaliberGroup_Detail objDetail in objSubs)
                {
                    if(IsCtrlByCtrlCaliberGroupSub(cCaliberKey1,cCaliberCode1,objMaster,objDetail)
                        && IsCtrlByCtrlCaliberGroupSub(cCaliberKey2,cCaliberCode2,objMaster,objDetail)
                        && IsCtrlByCtrlCaliberGroupSub(cCaliberKey3,cCaliberCode3,objMaster,objDetail))
                    {
                        isCtrl = true;
                        break;
                    }
                }	
                return isCtrl.ToString().ToLower();
            }
            else//范围组为空时解析控制规则
            {
                CtrlRulesMaster objCtrlRulesMaster = new CtrlRulesMaster();
                // When there is no range group, the rule is found by item and target group, and
                // that pair forms the cache key for both the rule and its derived default rows.
                string hashKey = cItemCode + "#" + cTargetGroupCode;
                if (!this.hashCtrlRuleMaster.Contains(hashKey))
                {
                    CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(login, null);
                    objCtrlRulesMaster = objCtrlRulesMasterAccess.GetCtrlRulesMaster(cItemCode,cTargetGroupCode);
                    this.hashCtrlRuleMaster.Add(hashKey, objCtrlRulesMaster);
                }
                else
                {
                    objCtrlRulesMaster = (CtrlRulesMaster)this.hashCtrlRuleMaster[hashKey];
                }
                CtrlRulesCaliberGroup_DetailCollection objSubs = new CtrlRulesCaliberGroup_DetailCollection();
                //没有规则时解析指标组时间状态的默认范围
                if (!this.hashDefaultCaliberGroup.Contains(hashKey))//不包含默认口径范围
                {
                    if (objCtrlRulesMaster != null)
                    {
                        CtrlVersionAccess objCtrlVersionAccess = new CtrlVersionAccess(login, null);
                        CtrlVersionCollection objCtrlVersions = objCtrlVersionAccess.GetCtrlVersions();
                        // The first entry of the version collection supplies the version used to
                        // find forms.
                        string cVersionCode = ((CtrlVersion)objCtrlVersions.Values[0]).VersionCode;
                        //根据预算项目编码 和 版本编码  解析预算表
                        TargetAccess objTargetAccess = new TargetAccess(login, null);
                        TargetGroup objTargetGroup = objTargetAccess.GetTargetGroup(objCtrlRulesMaster.TargetGroup);
                        string hashTargetGroupCode = "";
                        //获得所有的指标编码
                        foreach (BudgetTarget objBudgetTarget in objTargetGroup.Targets)
                        {
                            // Picks the first target whose code starts with "12" and whose third
                            // character is not "1". For example "1220" is chosen and "1210"
                            // skipped. A code shorter than three characters makes Substring throw.
                            // If nothing matches, an empty target code is passed on.
                            if (objBudgetTarget.Code.Substring(0, 2) == "12" && objBudgetTarget.Code.Substring(2, 1) != "1")
                            {
                                hashTargetGroupCode = objBudgetTarget.Code;
                                break;
                            }
                        }
                        FormConstituteCollection objFormConstituteCollection = new FormConstituteCollection();
                        using (FormAccess objFormAccess = new FormAccess(login, null))
                        {
                            objFormConstituteCollection = objFormAccess.GetFormConstituteByItem(objCtrlRulesMaster.ItemCode, hashTargetGroupCode, "", cVersionCode);
                        }
                        // Returning here skips the cache write, so the form lookup is repeated on
                        // every call for this key until forms exist.
                        if (objFormConstituteCollection.Count < 1)
                        {
                            return "false";//单元格根据规则筛选完为空则不可控
                        }
                        else
                        {
                            foreach(FormConstitute objFormConstitute in objFormConstituteCollection)
                            {
                                // Each form gives one detail row, holding the form's codes for
                                // whichever calibers the rule names in slots 1 to 3; rule slots
                                // with an empty key are not filled.
                                CtrlRulesCaliberGroup_Detail objDetail = new CtrlRulesCaliberGroup_Detail();
                                //当前预算表所指定口径值
                                foreach(FormCaliber objFormCaliber in objFormConstitute.Calibers)
                                {
                                    if(objCtrlRulesMaster.CaliberKey1 == objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey1!="")
                                    {
                                        objDetail.CaliberCode1 = objFormCaliber.CaliberCode;
                                    }
                                    if (objCtrlRulesMaster.CaliberKey2 == objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey2 != "")
                                    {
                                        objDetail.CaliberCode2 = objFormCaliber.CaliberCode;
                                    }
                                    if (objCtrlRulesMaster.CaliberKey3 == objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey3 != "")
                                    {
                                        objDetail.CaliberCode3 = objFormCaliber.CaliberCode;
                                    }
                                }
                                //若包含则不添加
                                if (!objSubs.Contains("#" + objDetail.CaliberCode1 + "#" + objDetail.CaliberCode2 + "#" + objDetail.CaliberCode3))
                                    objSubs.Add(objDetail);
                            }
                        }
                        this.hashDefaultCaliberGroup.Add(hashKey, objSubs);
                    }
                    
                }
                else//hash中存储有该种情况的控制范围
                {
                    objSubs = (CtrlRulesCaliberGroup_DetailCollection)this.hashDefaultCaliberGroup[hashKey];
                }
                if (objCtrlRulesMaster == null)
                {
                    return "false";
                }
                bool isCtrl = false;
                // A master is built from the rule's keys so IsCtrlByCtrlCaliberGroupSub can map
                // caller keys onto the derived row codes, just as it does for a stored range
                // group.
                CtrlRulesCaliberGroup_Master objMaster = new CtrlRulesCaliberGroup_Master();
                objMaster.CaliberKey1 = objCtrlRulesMaster.CaliberKey1;
                objMaster.CaliberKey2 = objCtrlRulesMaster.CaliberKey2;
                objMaster.CaliberKey3 = objCtrlRulesMaster.CaliberKey3;
                //循环范围组子表
                foreach(CtrlRulesCaliberGroup_Detail objDetail in objSubs)
                {
                    if(IsCtrlByCtrlCaliberGroupSub(cCaliberKey1,cCaliberCode1,objMaster,objDetail)
                        && IsCtrlByCtrlCaliberGroupSub(cCaliberKey2,cCaliberCode2,objMaster,objDetail)
                        && IsCtrlByCtrlCaliberGroupSub(cCaliberKey3,cCaliberCode3,objMaster,objDetail))
                    {
                        isCtrl = true;
                        break;
                    }
                }	
                return isCtrl.ToString().ToLower();
            }
        }

		/// <summary>
		/// Returns true only when the key equals at least one master key and the code equals the
		/// row code in one of those matching slots. With master keys (Dept, Proj, "") and row (D1,
		/// P1, ""), the pair Dept/D1 gives true, Dept/D2 gives false and Cust/anything gives false.
		/// An empty key with an empty code passes against an empty third slot.
		/// </summary>
		private bool IsCtrlByCtrlCaliberGroupSub(string cCaliberKey, string cCaliberCode,CtrlRulesCaliberGroup_Master objMaster,CtrlRulesCaliberGroup_Detail objDetail)
		{
			bool isMatchedKey = false;
			bool isMatchedCode = false;

			if(cCaliberKey == objMaster.CaliberKey1)
			{
				isMatchedKey = true;
				if(cCaliberCode == objDetail.CaliberCode1)
				{
					isMatchedCode =  true;
				}
			}
			if(cCaliberKey == objMaster.CaliberKey2)
			{
				isMatchedKey = true;
				if(cCaliberCode == objDetail.CaliberCode2)
				{
					isMatchedCode =  true;
				}
			}
			if(cCaliberKey == objMaster.CaliberKey3)
			{
				isMatchedKey = true;
				if(cCaliberCode == objDetail.CaliberCode3)
				{
					isMatchedCode =  true;
				}
			}
			if(isMatchedKey)
			{
				return isMatchedCode;
			}
			else
			{
				return false;
			}	
		}

		/// <summary>
		/// Maps one budget caliber key and code to control-archive key/code pairs through the
		/// mapping masters whose BudgetArchiveKey equals the key. An unmapped key yields an empty
		/// collection, which Fetch then replaces with a blank placeholder.
		/// </summary>
		private FormCaliberCollection GetRightArchiveCodes(string key, string code)
		{
			FormCaliberCollection objs = new FormCaliberCollection();

			// The last-level budget items for the key are passed to each detail collection, which
			// resolves the given code into control archive codes.
			CaliberItemCollection mCIs = new CtrlContradistinguishRules(login, null).GetBudgetLastItems(key);

			if(GetArchiveConts().ContainBudgetKey(key))
			{
				foreach(CtrlContradistinguish_Master m in GetArchiveConts())
				{
					//如果预算档案主体key正确
					if(m.BudgetArchiveKey == key)
					{
						// A non-blank code expands to its mapped codes. A blank or whitespace code
						// instead adds one pair with an empty code for each matching master.
						if(code.Trim().Length >0)
						{
							ArrayList _arrs = m.CtrlContradistinguish_DetailCollection.GetRightArchiveCodes(mCIs, GetArchives()[key], code);
							foreach(string str in _arrs)
							{
								FormCaliber fCaliber = new FormCaliber();
								fCaliber.CaliberKey = m.CtrlArchiveKey ;
								fCaliber.CaliberCode = str;

								//防止档案编码重复
								if(!objs.Contains(fCaliber))objs.Add(fCaliber);
							}
						}
						else
						{
							FormCaliber fCaliber = new FormCaliber();
							fCaliber.CaliberKey = m.CtrlArchiveKey ;
							fCaliber.CaliberCode = "";

							//防止档案编码重复
							if(!objs.Contains(fCaliber))objs.Add(fCaliber);
						}
					}
				}
			}

			return objs;
		}


		private ArchiveCollection GetArchives()
		{
			if(mArchives == null) 
			{
				mArchives = new CaliberArchiveAccessFactory(login, null).GetArchives();
			}
			return mArchives;
		}

		/// <summary>
		/// Loaded once; an empty result raises AppException 9999 instead of returning an empty
		/// list.
		/// </summary>
		private CtrlAccountCollection GetCtrlAccounts()
		{
			if(mCtrlAccounts == null) 
			{
				mCtrlAccounts = new SELSARO.U8.Budget.Access.CtrlAccountAccess(this.login, null).GetCtrlAccounts();

				if(mCtrlAccounts.Count == 0)
				{
					throw new AppException("没有定义控制账套不允许抽取数据",9999);
				}
			}
			return mCtrlAccounts;
		}

		/// <summary>
		/// Loads the mapping masters for the current control account, then attaches each master's
		/// detail rows, so later callers can use m.CtrlContradistinguish_DetailCollection without
		/// another query.
		/// </summary>
		private CtrlContradistinguish_MasterCollection GetArchiveConts()
		{
			if(mArchiveConts == null) 
			{
				mArchiveConts = new CtrlContradistinguish_MasterAccess(login, null).GetCtrlContradistinguish_Masters(this.ctrlAccountID);
				
				foreach(CtrlContradistinguish_Master m in mArchiveConts)
				{
					m.CtrlContradistinguish_DetailCollection = new CtrlContradistinguish_DetailAccess(login, null).GetCtrlContradistinguish_Details(m.ID);
				}
			}
			return mArchiveConts;
		}

		#endregion

		#region  抽取

		/// <summary>
		/// Returns the sum, as a decimal string, of one balance expression per combination of
		/// mapped caliber codes; every XML element read below must be present, because
		/// SelectSingleNode returns null for a missing one and InnerText then throws.
		/// </summary>
		public string Fetch(string fetchXml)
		{
			decimal retValue = 0;

			ArrayList exprs = new ArrayList();
			ArrayList xRights = new ArrayList();
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading the request XML fetches no external DTDs or entities.
			doc.XmlResolver = null;
			doc.LoadXml(fetchXml);
			XmlElement root = doc.DocumentElement;

			string oleDBConnStr = root.SelectSingleNode("OleDBConnStr").InnerText;

			// Parsing through Guid rejects a malformed ID with FormatException and turns a valid
			// one into the standard hyphenated form.
			this.ctrlAccountID = new Guid(root.SelectSingleNode("CtrlAccountID").InnerText).ToString() ;

			string server	= root.SelectSingleNode("ServerName").InnerText;
			string fetchType= root.SelectSingleNode("FunctionName").InnerText;
			string targetGroupType= root.SelectSingleNode("TargetGroupType").InnerText;
			string accountID= root.SelectSingleNode("AccID").InnerText;
			string accountYear= root.SelectSingleNode("AccYear").InnerText;
			string subjectCode= root.SelectSingleNode("SubjectCode").InnerText;
			string direction= root.SelectSingleNode("Direction").InnerText;
			string period= root.SelectSingleNode("Period").InnerText;

			SetfetchLogin(oleDBConnStr,server,accountID,accountYear);

			FactFetchStructure fetchStruct = new FactFetchStructure();
			fetchStruct.CaliberKey1 = root.SelectSingleNode("CaliberKey1").InnerText ;
			fetchStruct.CaliberKey2 = root.SelectSingleNode("CaliberKey2").InnerText ;
			fetchStruct.CaliberKey3 = root.SelectSingleNode("CaliberKey3").InnerText;
			fetchStruct.CaliberCode1 = root.SelectSingleNode("CaliberCode1").InnerText;
			fetchStruct.CaliberCode2 = root.SelectSingleNode("CaliberCode2").InnerText;
			fetchStruct.CaliberCode3 = root.SelectSingleNode("CaliberCode3").InnerText;
			//转换
			if(fetchType == "QC")
			{
				// "QC" is replaced by a type-specific function name. Any target group type other
				// than 1, 2 or 3 returns "0" before any fetch runs.
				switch(targetGroupType)
				{
					case "1" :
						fetchType = "QCEX";
						break;
					case "2":
						fetchType = "SQCEX";
						break;
					case "3":
						fetchType = "WQCEX";
						break;
					default:
						return "0";
				}
			}

			FormCaliberCollection c1s = new FormCaliberCollection();
			FormCaliberCollection c2s = new FormCaliberCollection();
			FormCaliberCollection c3s = new FormCaliberCollection();
			//如果取数口径1不为空
			if(fetchStruct.CaliberKey1 != "")
			{
				c1s = GetRightArchiveCodes(fetchStruct.CaliberKey1, fetchStruct.CaliberCode1);
			}
			//如果取数口径2不为空
			if(fetchStruct.CaliberKey2 != "")
			{
				c2s = GetRightArchiveCodes(fetchStruct.CaliberKey2, fetchStruct.CaliberCode2);
			}
			//如果取数口径3不为空
			if(fetchStruct.CaliberKey3 != "")
			{
				c3s = GetRightArchiveCodes(fetchStruct.CaliberKey3, fetchStruct.CaliberCode3);
			}

			// An empty caliber list gets one blank pair so the nested loops still run. The loop
			// count is the product of the three sizes; for example, 2, 3 and 0 mapped codes give
			// 2×3×1 = 6 evaluations.
			if(c1s.Count == 0)c1s.Add(new FormCaliber("",""));
			if(c2s.Count == 0)c2s.Add(new FormCaliber("",""));
			if(c3s.Count == 0)c3s.Add(new FormCaliber("",""));

			foreach(FormCaliber c1 in c1s)
			{
				foreach(FormCaliber c2 in c2s)
				{
					foreach(FormCaliber c3 in c3s)
					{
						// The argument list is positional for GetYEExprString: subject, period,
						// direction, account, year, the three control codes, then fixed blanks and
						// "Y" flags. Inserting or removing an entry shifts every later argument.
						exprs = new ArrayList();
						xRights = new ArrayList();

						fetchStruct.CtrlCaliberCode1 = c1.CaliberCode;
						fetchStruct.CtrlCaliberCode2 = c2.CaliberCode;
						fetchStruct.CtrlCaliberCode3 = c3.CaliberCode;
						exprs.Add(subjectCode);
						exprs.Add(period);
						exprs.Add(direction);
						exprs.Add(accountID);
						exprs.Add(accountYear);
						exprs.Add(fetchStruct.CtrlCaliberCode1);
						exprs.Add(fetchStruct.CtrlCaliberCode2);
						exprs.Add(fetchStruct.CtrlCaliberCode3);
						exprs.Add("");
						exprs.Add("Y");			
						exprs.Add("");		
						exprs.Add("");		
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("");
						exprs.Add("Y");
						//权限参数不需操作
						xRights.Add(c1.CaliberKey);
						xRights.Add(c2.CaliberKey);
						xRights.Add(c3.CaliberKey);

						// The expression text is built with the control login, while parsing and
						// evaluation below use fetchLogin.
						fetchStruct.Expr = new SELSARO.U8.Budget.Rules.Calc.FetchCalc(login, null).GetYEExprString(exprs,xRights);

						fetchStruct.Expr = fetchType + "(\"" + fetchStruct.Expr + "\")";

						// Each comma becomes a quote-comma-quote, so QCEX("a,b") turns into
						// QCEX("a","b"); a comma inside any value would split that value as well.
						fetchStruct.Expr = fetchStruct.Expr.Replace(",","\",\"");

						this.fetchLogin.GetExpr().Parse(fetchStruct.Expr);
						Utility.LogFile.WriteLog("余额取数开始========================================");
						Utility.LogFile.WriteLog("取数口径类型1：" + c1.CaliberKey);
						Utility.LogFile.WriteLog("取数口径值1：" + fetchStruct.CtrlCaliberCode1);
						Utility.LogFile.WriteLog("取数口径类型2：" + c2.CaliberKey);
						Utility.LogFile.WriteLog("取数口径值2：" + fetchStruct.CtrlCaliberCode2);
						Utility.LogFile.WriteLog("取数口径类型3：" + c3.CaliberKey);
						Utility.LogFile.WriteLog("取数口径值3：" + fetchStruct.CtrlCaliberCode3);
						Utility.LogFile.WriteLog("取数公式：" + fetchStruct.Expr);
						// Results add up across all combinations, so the logged result after each
						// pass is the running total, not that combination's own value.
						retValue += this.fetchLogin.GetExpr().ToDecimal();
						Utility.LogFile.WriteLog("服务器：" + this.fetchLogin.Server);
						Utility.LogFile.WriteLog("帐套号：" + this.fetchLogin.AccountID);
						Utility.LogFile.WriteLog("帐套年度：" + this.fetchLogin.YearID);
						Utility.LogFile.WriteLog("取数结果：" + retValue.ToString());
						Utility.LogFile.WriteLog("余额取数结束========================================");
					}
				}
			}
			return retValue.ToString();
		}

		/// <summary>
		/// Mirrors Init for the fetch login, with the same empty-string lookups and year-end
		/// OpDate, and runs only while fetchLogin is null.
		/// </summary>
		private void SetfetchLogin(string oleDBConnStr,string server,string accountID,string yearID)
		{
			if(this.fetchLogin == null)
			{
				this.fetchLogin = new LoginData();
				this.fetchLogin.AccountDatabaseConnectionString = this.fetchLogin.GetSqlConnStr(oleDBConnStr);
				if(server == "")
					this.fetchLogin.Server = LoginData.GetServerName(this.fetchLogin.AccountDatabaseConnectionString);
				else
					this.fetchLogin.Server = server;
			
				if(accountID == "")
					this.fetchLogin.AccountID = LoginData.GetAccID(this.fetchLogin.AccountDatabaseConnectionString);
				else
					this.fetchLogin.AccountID = accountID;

				this.fetchLogin.DataSource = this.fetchLogin.AccountID;

				if(yearID == "")
				{
					this.fetchLogin.YearID = LoginData.GetYear(this.fetchLogin.AccountDatabaseConnectionString);
					this.fetchLogin.OpDate = this.fetchLogin.YearID + "-12-31";
				}
				else
				{
					this.fetchLogin.YearID = yearID;
					this.fetchLogin.OpDate = this.fetchLogin.YearID + "-12-31";
				}
			}
		}
		#endregion

	}

}
