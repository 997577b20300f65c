/*
 * Connects the budget module to the U8 audit workflow. It decides whether workflow applies, using
 * IsFlowEnabled and, for Affirm, the audit service. It checks a user's rights against a per-action
 * flag string. It runs configurable pre-submit checks, loading their classes by reflection. It
 * moves regulate bills or budget forms forward when the final audit arrives as XML, and it reads
 * or clears a voucher's audit history. Failure text is returned through ShareString, which callers
 * read after a False, NotAccord or false result. Helper rules and access objects are created per
 * call, some with this instance's transaction and some with null.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using UFIDA.U8.Audit.ServiceProxy;


using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

using UFIDA.U8.Audit.BusinessService;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Framework.LTM.Service;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 工作流规则转换，用于预算对工作流的操作
	/// </summary>
	public class WorkFlowRules : RulesBase
	{
		/// <summary>
		/// The transaction defaults to null, so the object can be built from login data alone.
		/// </summary>
		public WorkFlowRules(SELSARO.U8.Budget.SystemFramework.LoginData objLogin, TransactionWrapper objTrans = null) : base(objLogin,objTrans)
		{
			
		}

		/// <summary>
		/// 判断是否开启工作流
		/// 是否已授权U8工作流
		/// 
		/// 2005-12-5 重构如下：使用工作流公共服务判断
		///  判断工作流是否已开启并进行有效的权限验证
		/// </summary>
		/// <param name="objectType">只有操作为提交时才需要判断工作流是否已开启并进行有效的权限验证</param>
		public bool IsStartWorkFlow(BGEnum.WorkFlowObject objectType)
		{
			// The base IsFlowEnabled flag gates everything; when it is off, the audit service is
			// never contacted.
			if(!this.IsFlowEnabled) return false;

			// Only Affirm is checked against the audit service; every other object type returns
			// false even when workflow is enabled.
			if(objectType == BGEnum.WorkFlowObject.Affirm)
			{
				AuditServiceProxy auditServiceProxy = new AuditServiceProxy();
				string systemID = "BM01";
				string serviceBillType = "BM01.Submit";
				string message = "";
				// The message filled by ref is discarded; only the boolean result is passed back.
				return auditServiceProxy.IsFlowEnabled(systemID,serviceBillType,this.GetLoginData().CalledContextObject,ref message);
			}

			return false;
		}

		/// <summary>
		/// 获得全部或部分业务单据，为工作流创建对象做准备
		/// </summary>
		/// <param name="EntityData">业务单据实体数据</param>
		/// <returns>业务单据对象集合类</returns>
		public WF_EntityCollection GetWorkFlowEntity(WF_EntityData EntityData)
		{
			
			// The empty collection is replaced by GetWF_Entitys's result; the rules object is
			// disposed when the using block ends.
			WF_EntityCollection entitys = new WF_EntityCollection();
			using(WF_EntityRules rules = new WF_EntityRules(GetLoginData(),Transaction))
			{
				entitys = rules.GetWF_Entitys(EntityData);
			}

			return entitys;
		}

		/// <summary>
		/// 判断用户是否有提交或其它工作流权限
		/// </summary>
		public BGEnum.BoolReturnValue HasWorkFlowAuth(WF_EntityData EntityData,WF_EntityData.AuthEnum auth)
		{
			WF_EntityCollection entitys = GetWorkFlowEntity(EntityData);

			// No matching entity records means the document is not in workflow, which gives
			// NotAccord rather than False.
			if(entitys.Count > 0) //当存在数据
			{
				using(WF_ActivityDefineAccess access = new WF_ActivityDefineAccess(GetLoginData(),Transaction))
				{
					string authString = access.GetWF_ActivityDefine(EntityData,GetLoginData().UserID).AuthString;
					// AuthString holds one character per permission, indexed by the numeric value
					// of AuthEnum; "1" grants that permission. Example: for an auth value of 2 and
					// AuthString "101", Substring(2,1) is "1", so the result is True. An index
					// past the end of the string throws.
					if (authString.Substring(Convert.ToInt32(auth),1) == "1")
						return BGEnum.BoolReturnValue.True;
					else
					{
						//修改工作流定义后的应对措施
						//当工作流定义中配置的的节点无此操作时，由系统进行默认处理
						if(auth == WF_EntityData.AuthEnum.Save)
							this.ShareString = string.Format(BudgetResMgr.GetResString("WorkFlow.001"),BudgetResMgr.GetResString("System.Toolbar.Edit"));
						else if(auth == WF_EntityData.AuthEnum.Submit)
							this.ShareString = string.Format(BudgetResMgr.GetResString("WorkFlow.001"),BudgetResMgr.GetResString("System.Toolbar.Submit"));
						else
							this.ShareString = string.Format(BudgetResMgr.GetResString("WorkFlow.001"),BudgetResMgr.GetResString("WorkFlow.002"));
						// Before False is returned, ShareString holds WorkFlow.001 filled with the
						// denied action's label: the edit label for Save, the submit label for
						// Submit, and WorkFlow.002 for anything else.
						return BGEnum.BoolReturnValue.False;
					}
				}
			}
			else
			{
				this.ShareString = BudgetResMgr.GetResString("WorkFlow.003");
				return BGEnum.BoolReturnValue.NotAccord;
			}
		}
		public void SendWorkFlowMessage(WF_EntityData EntityData,BGEnum.WorkFlowObject ObjID)
		{
			// The factory chooses a sender by the enum member's name; the entity data is sent as
			// its XML form.
			ISendMessage sender = SendMessageFactory.GetInstance(ObjID.ToString());
			sender.SendEvent(EntityData.GetXml());
		}
		
		public void DelWorkFlowActivitys()
		{
		}
		
		/// <summary>
		/// 与最终审核操作相关方法：对预算控制单审核或预算统计的审核
		/// </summary>
		/// <param name="entityData">实体数据xml格式</param>
		public bool FinallAuditSetup(string entityData)
		{
			WF_EntityData data = new WF_EntityData();
			// The XML from the workflow is parsed into a fresh WF_EntityData, so the document type
			// can only be learned from its fields.
			data.ReadXml(entityData);

			//因为并不知道工作流传入的id是哪一种的id，故先根据分析出的类型实体进行查询
			if(Convert.ToString(data.Regulate).Length>0)
			{
				// Both access objects here get a null transaction instead of this instance's
				// Transaction.
				using(RegulatebillAccess access = new RegulatebillAccess(this.GetLoginData(),null))
				{
					

					Regulatebill regulate = access.GetRegulatebill(data.Regulate);
					// A bill in CheckDo moves to Done, and a bill in any other state moves to
					// Check. The original submitter is kept, and the current user name and time
					// are written.
					if(regulate.State == Convert.ToInt32(BGEnum.RegulateState.CheckDo))
						access.UpdateBillState(regulate.BillCode,Convert.ToInt32(BGEnum.RegulateState.Done).ToString(),regulate.Submit,this.GetLoginData().UserName,DateTime.Now.ToString());
					else
						access.UpdateBillState(regulate.BillCode,Convert.ToInt32(BGEnum.RegulateState.Check).ToString(),regulate.Submit,this.GetLoginData().UserName,DateTime.Now.ToString());
				}
			}else
			{
				using(MakingServiceAccess access = new MakingServiceAccess(this.GetLoginData(),null))
				{
					// State 1 sets the form to CheckDo; any other value sets Check. Both record
					// the remark and the current user name.
					if (data.State == 1)
						access.SetMakingPerson(data.Version,data.Form,data.Organ,Convert.ToString(data.Remark),BGEnum.FormStatusEnum.CheckDo,this.GetLoginData().UserName);
					else
						access.SetMakingPerson(data.Version,data.Form,data.Organ,Convert.ToString(data.Remark),BGEnum.FormStatusEnum.Check,this.GetLoginData().UserName);
				}
			}
			// Returns true whenever no exception was thrown on either path.
			return true;
		}

		/// <summary>
		/// 根据用户和工作流类型取出实体数据实体数据
		/// </summary>
		public ArrayList GetEntityDataByUser(string userID,BGEnum.WorkFlowObject objectType,string strWF_ObjectKey)
		{
			ArrayList EntityDataList = new ArrayList();

			//取当前工作流类型下对应的实体名
			using(WF_ObjectKeyAccess keyAccess = new WF_ObjectKeyAccess(GetLoginData(),Transaction))
			{
				// Object keys are looked up by the workflow type's enum name. If strWF_ObjectKey
				// is not among them, the empty list is returned without querying entities.
				WF_ObjectKeyCollection objs = keyAccess.GetWF_ObjectKeys(Convert.ToString(objectType));
				if(!objs.Contains(strWF_ObjectKey))
					return EntityDataList;
				else
				{
					using(WF_EntityAccess access = new WF_EntityAccess(GetLoginData(),Transaction))
					{
						EntityDataList = access.GetEntityDataByUser(userID,Convert.ToString(objectType),strWF_ObjectKey);
					}
				}
			}


			return EntityDataList;
		}

		/// <summary>
		/// 进行提交检查
		/// </summary>
		/// <returns></returns>
		public bool SubmitCheck(WF_EntityData EntityData)
		{
			// Conditions attached to the activity run in collection order; the first failing one
			// sets ShareString and ends the method with false.
			using(WF_ActivityRules rules = new WF_ActivityRules(GetLoginData(),Transaction))
			{
				WF_ActivityConditionCollection conditions = rules.GetWF_ActivityCondition(EntityData.ActivityID);
				foreach(WF_ActivityCondition activityCondition in conditions)
				{
					// A new condition access object is created for each condition.
					WF_Condition condition = new WF_ConditionAccess(GetLoginData(),Transaction).GetWF_Condition(activityCondition.ConditionID);
					
					//创建实例
					string Bin = this.GetLoginData().GetU8BMBinPath();
					// The condition's assembly is loaded from the U8 budget bin folder, and its
					// class is looked up by the stored class name.
					Assembly assembly = Assembly.LoadFrom(Bin + "\\" + condition.AssemblyName);
					Type classType = assembly.GetType(condition.ClassName);
					object[] object1 = new object[]{GetLoginData(),Transaction};
					object[] param = object1;
					object obj;

					// Only the first constructor from reflection decides the arguments: one
					// parameter gets the login data alone, any other count gets login data plus
					// transaction.
					if (GetConstructorParamCount(classType) == 1)
					{
						object[] objcet2 = new object[]{GetLoginData()};
						param = objcet2;
					}

					obj = Activator.CreateInstance(classType,param);

					//动态创建方法信息
					string[] sMethodPara = null;
					MethodInfo method;
					// A non-empty Parameter is a comma-separated list, and the method is found by
					// name with that many string parameters. Example: "Version,Organ" selects a
					// two-string overload. With no parameters, lookup is by name only, which
					// throws AmbiguousMatchException when overloads exist.
					if (condition.Parameter.ToString().Length > 0)
					{
						sMethodPara = condition.Parameter.Split(',');
						Type[] typeArr = new Type[sMethodPara.Length];
						for(int i=0;i<typeArr.Length;i++)
						{
							typeArr.SetValue(typeof(string),i);
						}
						method = classType.GetMethod(condition.Method,typeArr);
					}
					else
					{
						method = classType.GetMethod(condition.Method);
					}
			
					//调用方法
					object value = null;
					if (condition.Parameter.ToString().Length > 0)
					{
						object[] obj1 = new object[sMethodPara.Length];
						// Each listed name is read as a public property of EntityData and passed
						// in that order. A name containing "()" after its first character leaves
						// that argument null.
						for (int i=0;i<sMethodPara.Length;i++)
						{
								//如果该方法都是业务单据的属性名，就递归调用该业务单据的属性
								if (sMethodPara[i].IndexOf("()") > 0)
								{
									string sNew = sMethodPara[i].TrimEnd(')','(');
								}
								else
								{
									//如果该方法不是方法，就调用该属性取值
									obj1[i] = EntityData.GetType().GetProperty(sMethodPara[i]).GetValue(EntityData,null);
								}
						}
						value = method.Invoke(obj,obj1);
					}
					else
					{
						value = method.Invoke(obj,null); //返回标记：True：通过检查 false：没通过检查 
					}
					//条件判断
			
					if (Type.GetTypeCode(value.GetType()) == TypeCode.Boolean)
					{
						if (!System.Convert.ToBoolean(value))
						{
							this.ShareString = BudgetResMgr.GetResString("WorkFlow.004",condition.ConditionName); 
							return false;
						}
					}
					else
					{
						if (value.ToString().Length > 0)  //没有通过检查
						{
							this.ShareString = BudgetResMgr.GetResString("WorkFlow.004",condition.ConditionName);
							this.ShareString = this.ShareString + "\n\r" + value.ToString(); 
							return false;
						}
					}
				}
			}
					
				
			//全都检查通过
			return true;
		}

		/// <summary>
		/// 创建业务单据对象集合并保存
		/// </summary>
		/// <param name="EntityData">业务单据实体数据</param>
		public void AddRegulateEntitys(WF_EntityData EntityData)
		{
			using(WF_EntityRules rule = new WF_EntityRules(GetLoginData(),null))
			{
				// The entities built from the data are saved only when at least one was created;
				// this rules object gets a null transaction.
				WF_EntityCollection entitys = rule.CreateEntitys(EntityData);
				if(entitys.Count>0)
					rule.Update(entitys,true);
			}
			return;
		}

		/// <summary>
		/// 获取工作流单据执行状态列表
		/// </summary>
		/// <param name="voucherId">表头ID-账套中的唯一ID</param>
		/// <param name="voucherType">单据类型ID-整个产品唯一的ID</param>
		public DataSet GetWorkFlowStateList(string voucherId,string voucherType)
		{
			// When workflow is off, the result is a DataSet holding one table with no columns and
			// no rows.
			if(!this.IsFlowEnabled)
			{
				DataSet dsNotHas = new DataSet();
				dsNotHas.Tables.Add();
				return dsNotHas;
			}

			// Audit items for the voucher are read through ManualAudit, built on the caller's U8
			// context.
			AuditContext auditcontext = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(this.GetLoginData().CalledContextObject);
			ManualAudit ma = new UFIDA.U8.Audit.BusinessService.ManualAudit(auditcontext);
			System.Collections.Generic.List<AuditItemInfo> auditItemsInfo = null;
			auditItemsInfo = ma.GetAuditedItemsByVoucher(voucherId, voucherType);

			DataSet ds = new DataSet();
			DataTable dt = new System.Data.DataTable();
			// The columns are untyped, and each item's date is stored as text through ToString.
			dt.Columns.Add("OperationDate");
			dt.Columns.Add("TaskName");
			dt.Columns.Add("OperatorName");
			dt.Columns.Add("action");
			dt.Columns.Add("Opinion");
			foreach(AuditItemInfo aItem in auditItemsInfo)
			{
				DataRow dr = dt.NewRow();
				dr["OperationDate"]=aItem.OperationDate.ToString();
				dr["TaskName"]=aItem.TaskName;
				dr["OperatorName"]=aItem.OperatorName;
				string act="";
				// Action codes 0 to 8 map to fixed labels; any other code gets the label for no
				// task item.
				switch(aItem.Action)
				{
						//     提交
					case 0:
						act="提交";
						break;
						//     同意。
					case 1:
						act="同意";
						break;
						//     不同意。
					case 2:
						act="不同意";
						break;
						//     转签。
					case 3:
						act="转签";
						break;
						//     打回。
					case 4:
						act="打回";
						break;
						//     撤销。
					case 5:
						act="撤销";
						break;
						//     退回。
					case 6:
						act="退回";
						break;
						//     弃审。
					case 7:
						act="弃审";
						break;
						//     打回后提交。
					case 8:
						act="打回后重新提交";
						break;

						//     没有任务项
						//     表示没有需要处理的任务项，在流程图上应该显示为未作处理
					default:
						act="没有任务项未作处理";
						break;
				}
				dr["action"]=act;
				dr["Opinion"]=aItem.Opinion;
				dt.Rows.Add(dr);
			}
			ds.Tables.Add(dt);
			return ds;
		}
		/// <summary>
		/// 判断是否要进入工作流执行界面
		/// <returns>true 已经提交或已执行工作流 false 调用初始化提交或初始化执行工作流，需要进行单据分析</returns>
		/// </summary>
		public bool GetIntoWorkFlowState(string voucherId,string voucherType)
		{
			if(!this.IsFlowEnabled)
			{
				return false;
			}
			
			AuditContext auditcontext = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(this.GetLoginData().CalledContextObject);
			// Unlike GetWorkFlowStateList, this method throws AppException when the context cannot
			// be built.
			if(auditcontext==null)
				throw new AppException("不能连接工作流，如果为调试状态，关闭IsFlowEnabled属性",0);
			ManualAudit ma = new UFIDA.U8.Audit.BusinessService.ManualAudit(auditcontext);
			System.Collections.Generic.List<AuditItemInfo> auditItemsInfo = null;
			auditItemsInfo = ma.GetAuditedItemsByVoucher(voucherId, voucherType);
			int submitCount=0,unsubmitCount=0;
			foreach(AuditItemInfo aItem in auditItemsInfo)
			{
				if(aItem.Action==0)//提交
					submitCount++;
				if(aItem.Action==5)//撤销
					unsubmitCount++;
			}
			// Counts submit (0) and withdraw (5) actions. Example: submit, withdraw, submit gives
			// 2 and 1, so true; submit, withdraw gives 1 and 1, so false; no submits gives false.
			if(submitCount==unsubmitCount || submitCount==0)
				return false;
			return true;

		}

		/// <summary>
		/// 删除工作流单据执行状态
		/// </summary>
		/// <param name="voucherID">表头ID-账套中的唯一ID</param>
		/// <param name="voucherCode">单据编号</param>
		/// <param name="voucherType">单据类型ID-整个产品唯一的ID</param>
		/// <returns></returns>
		public bool DelWorkFlowStateList(string voucherID,string voucherCode, string voucherType)
		{
			UFLTMService service = new UFLTMService();
			try
			{
				// The LTM service is started on the account database connection before the
				// unaudit, and the finally block calls Finish even when UnAudit throws.
				service.Start(this.GetLoginData().AccountDatabaseConnectionString);
				AuditContext auditcontext = UFIDA.U8.Audit.BusinessService.Utility.BuildContext(this.GetLoginData().CalledContextObject);
				ManualAudit ma = new UFIDA.U8.Audit.BusinessService.ManualAudit(auditcontext);
				// The account id and year come from the built audit context, and UnAudit's result
				// is returned unchanged.
				bool bl = ma.UnAudit(voucherID, voucherCode, voucherType, auditcontext.AccountId, auditcontext.Year.ToString());

				return bl;	
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				service.Finish();
			}
				
		}
		private void GetFullWF_EntityData(WF_EntityData EntityData)
		{
			if (EntityData.Regulate.ToString().Length>0)
			{

			}
			
		}

		/// <summary>
		/// Returns the parameter count of the first public constructor reflection lists; a type
		/// with no public constructor makes c[0] throw.
		/// </summary>
		private int GetConstructorParamCount(Type type)
		{
			System.Reflection.ConstructorInfo [] c = type.GetConstructors();

			return c[0].GetParameters().Length;
		}
	}
}
