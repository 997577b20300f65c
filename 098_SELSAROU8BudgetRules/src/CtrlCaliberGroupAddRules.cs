/*
 * Saves control-rule caliber groups in one transaction, and builds the list of caliber code
 * combinations that a budget control rule needs for an item and target group. The save path
 * updates the master rows, deletes each master's detail rows by its code, then writes the new
 * details, committing only when all of these succeed. The read path takes the first control
 * version, picks one target from the target group, and loads the form constitutes for the item. It
 * then merges details from rule lines that name a caliber group with combinations built from form
 * calibers when some rule line names none, dropping repeats.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 规则类：规则口径组的添加
	/// </summary>
	public class CtrlCaliberGroupAddRules : RulesBase
	{
		/// <summary>
		/// The login data and transaction go to the base class, and every access object created
		/// below reuses that same transaction.
		/// </summary>
		public CtrlCaliberGroupAddRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{}
		
		/// <summary>
		/// 保存规则口径组
		/// </summary>
		/// <param name="objCtrlRulesCaliberGroup_MasterCollection">规则口径组主表集合</param>
		/// <param name="objCtrlRulesCaliberGroup_DetailCollection">规则口径组子表集合</param>
		/// <returns>成功时返回空串</returns>
		public string SaveCtrlCaliberGroup(BO.CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection,BO.CtrlRulesCaliberGroup_DetailCollection objCtrlRulesCaliberGroup_DetailCollection)
		{
			try
			{
				// Open and Begin must run before the access objects use the transaction; the
				// finally block closes it whether the save succeeds or fails.
				base.Transaction.Open();base.Transaction.Begin();
				
				//创建一个规则口径主表的访问对象
				Access.CtrlRulesCaliberGroup_MasterAccess objAccess1=new SELSARO.U8.Budget.Access.CtrlRulesCaliberGroup_MasterAccess(base.GetLoginData(),base.Transaction);
				//创建一个规则口径子表的访问对象
				Access.CtrlRulesCaliberGroup_DetailAccess objAccess2=new SELSARO.U8.Budget.Access.CtrlRulesCaliberGroup_DetailAccess(base.GetLoginData(),base.Transaction);
				
				//保存到数据库的BudgetCaliberGroupsMaster表
				objAccess1.Update(objCtrlRulesCaliberGroup_MasterCollection);
				//删除子表中的数据
				foreach(BO.CtrlRulesCaliberGroup_Master objCaliberGroupMaster in objCtrlRulesCaliberGroup_MasterCollection)
				{
					// Deleting the existing details of each master before the update replaces a
					// group's detail rows instead of appending to them; details of groups not in
					// the master collection are left untouched.
					objAccess2.Delete(objCaliberGroupMaster.Code);
				}
				//保存到数据库的BudgetCaliberGroupsDetail表
				objAccess2.Update(objCtrlRulesCaliberGroup_DetailCollection);
				
				// Commit happens only after the master update, the deletes and the detail writes
				// have all run; any exception rolls all of them back together.
				base.Transaction.Commit();
				// An empty string means success; failures are thrown to the caller rather than
				// returned.
				return "";
			}
			catch(Exception objError)
			{
				base.Transaction.RollBack();
				throw objError;
			}
			finally{base.Transaction.Close();}
		}
		
		/// <summary>
		/// 获取预算控制规则所要求的口径集合（在指定的版本和目标组之下）
		/// </summary>
		/// <param name="cItemCode">项目代码</param>
		/// <param name="cTargetGroup">目标组代码</param>
		/// <returns>口径集合</returns>
		public BO.CtrlRulesCaliberGroup_DetailCollection GetCaliberGroupDetails(string cItemCode,string cTargetGroup)
		{
			BO.CtrlRulesCaliberGroup_DetailCollection objCaliberGroupDetails=new BO.CtrlRulesCaliberGroup_DetailCollection();
			//设置当前查询版本为控制版本
			BO.CtrlVersionCollection objCtrlVersions=new Access.CtrlVersionAccess(this.GetLoginData(),this.Transaction).GetCtrlVersions(); 
			// The first entry of the control version list is used as the version for the form
			// query.
			string cVersionCode=((BO.CtrlVersion)objCtrlVersions.Values[0]).VersionCode;
			//获得cTargetGroup代表的目标组下第一层目标输入的顺序
			BO.TargetGroup objTargetGroup=new Access.TargetAccess(this.GetLoginData(),this.Transaction).GetTargetGroup(cTargetGroup);
			string cTargetCode="";
			foreach(BO.BudgetTarget objTarget in objTargetGroup.Targets)
			{
				// The first target whose code starts with "12" and whose third character is not
				// "1" is chosen, e.g. "1221" matches but "1211" does not; if none match, an empty
				// target code is passed on.
				if(objTarget.Code.Substring(0,2)=="12" && objTarget.Code.Substring(2,1)!="1")
				{
					cTargetCode=objTarget.Code;
					break;
				}
			}
			//获得符合业务建议要求（项目编码=cItemCode，目标=cTargetCode，版本=cVersionCode）的成型集合
			BO.FormConstituteCollection objFormConstites = new BO.FormConstituteCollection();
			Access.FormAccess objFormAccess=new Access.FormAccess(this.GetLoginData(),this.Transaction);
			try
			{
				objFormConstites=objFormAccess.GetFormConstituteByItem(cItemCode,cTargetCode,"",cVersionCode);
			}
			finally{objFormAccess.Dispose();}
			//如果没有符合要求的成型则返回的口径组明细集合为空
			if(objFormConstites.Count<1)
			{
				// With no matching form constitute the rule lines are never read and an empty
				// collection is returned.
				return objCaliberGroupDetails;
			}
			//获取符合当前项目编码和当前目标组的预算控制规则主表
			BO.CtrlRulesMaster objCtrlRulesMaster=new Access.CtrlRulesMasterAccess(this.GetLoginData(),this.Transaction).GetCtrlRulesMaster(cItemCode,cTargetGroup);
			//获取预算控制规则子表集合
			BO.CtrlRulesDetailCollection objCtrlRulesDetails=new Access.CtrlRulesDetailAccess(this.GetLoginData(),this.Transaction).GetCtrlRulesDetails(objCtrlRulesMaster.ID);
			//设置访问规则口径组子表的访问对象
			Access.CtrlRulesCaliberGroup_DetailAccess objAccess=new Access.CtrlRulesCaliberGroup_DetailAccess(this.GetLoginData(),this.Transaction);
			// Set when any rule line has no caliber group, which later triggers building
			// combinations from the forms.
			bool bLeft=false;
			foreach(BO.CtrlRulesDetail objCtrlRulesDetail in objCtrlRulesDetails)
			{
				//如果预算控制规则子表中有口径组
				if(objCtrlRulesDetail.CtrlCaliberGroupCode!="")
				{
					//在该版本下获取规则口径组子表集合
					BO.CtrlRulesCaliberGroup_DetailCollection objCaliberGroupDetails_Temp=objAccess.GetCtrlRulesCaliberGroup_Detail(objCtrlRulesDetail.CtrlCaliberGroupCode);
					//再把规则口径组子表集合转换成可在规则口径组增加界面显示的集合
					foreach(BO.CtrlRulesCaliberGroup_Detail objCaliberGroupDetail in objCaliberGroupDetails_Temp)
					{
						// The code is cleared on each row read here, so the returned row no longer
						// carries the code it was read with.
						objCaliberGroupDetail.Code="";
						// Rows are deduplicated by the key "#code1#code2#code3", e.g. codes "01",
						// "A" and "" give "#01#A#"; the first row with a given key is kept.
						if(!objCaliberGroupDetails.Contains("#"+objCaliberGroupDetail.CaliberCode1+"#"+objCaliberGroupDetail.CaliberCode2+"#"+objCaliberGroupDetail.CaliberCode3))
							objCaliberGroupDetails.Add(objCaliberGroupDetail);
					}
				}
				else
				{
					bLeft=true;
				}
			}//foreach(BO.CtrlRulesDetail objCtrlRulesDetail in objCtrlRulesDetails)
			
			//如果规则子表中有空白的规则口径组（EXCEL成型的）
			if(bLeft)
			{
				// Each form yields one new detail: a form caliber whose key equals the master's
				// first, second or third caliber key (when that key is not empty) fills that
				// position, and a position with no match keeps its default.
				foreach(BO.FormConstitute objFormConstite in objFormConstites)
				{
					BO.CtrlRulesCaliberGroup_Detail objCaliberGroupDetail_Temp=new SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_Detail();
					foreach(BO.FormCaliber objFormCaliber in objFormConstite.Calibers)
					{
						if(objCtrlRulesMaster.CaliberKey1==objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey1!="")
						{
							objCaliberGroupDetail_Temp.CaliberCode1=objFormCaliber.CaliberCode;
						}
						if(objCtrlRulesMaster.CaliberKey2==objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey2!="")
						{
							objCaliberGroupDetail_Temp.CaliberCode2=objFormCaliber.CaliberCode;
						}
						if(objCtrlRulesMaster.CaliberKey3==objFormCaliber.CaliberKey && objCtrlRulesMaster.CaliberKey3!="")
						{
							objCaliberGroupDetail_Temp.CaliberCode3=objFormCaliber.CaliberCode;
						}
					}
					// The same key check stops forms with identical combinations, or combinations
					// already taken from caliber groups, from being added twice.
					if(!objCaliberGroupDetails.Contains("#"+objCaliberGroupDetail_Temp.CaliberCode1+"#"+objCaliberGroupDetail_Temp.CaliberCode2+"#"+objCaliberGroupDetail_Temp.CaliberCode3))
						objCaliberGroupDetails.Add(objCaliberGroupDetail_Temp);
				}
			}//if(bLeft)
			return objCaliberGroupDetails;
		}
	}
}
