/*
 * Serves a header/detail credit voucher to a task-driven UI: it loads, creates, browses, saves,
 * audits, submits and deletes vouchers, and it recomputes derived money fields while the user
 * edits. Most task methods read parameters from task, call a freshly built CreditBF through BF,
 * put the returned dataset back into data, and write the header and detail XML into the task
 * result through SetDataToResult. Assigning data re-attaches the column-change handlers, so the
 * Rule methods keep native prices, line money, header totals and the amounts in words consistent
 * with each edit. Most tasks catch their errors, add them to TaskResult under TransferedErrName
 * and still return OK. The bFirst/bLast position flags, the navigation FilterString and the
 * per-row cellEditCache are shared between calls.
 */
using System;
using UpperCaseConvert = SelsaRo.U8.EX.Framework.Rule.UpperCaseConvert;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Client.Rule.Interfaces;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Client.Enum;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Framework.VoucherCode;
namespace SelsaRo.U8.IM.Client.Controllers
{
	/// <summary>
	/// Summary description for CreditCardController.
	/// </summary>
	public class CreditCard:IMControllerBase
	{

		#region "构造函数"
		
		public CreditCard()
		{
		}

		#endregion

		#region "常量"

		#endregion

		#region "变量"

		/// <summary>
		/// The voucher every task works on: table CreditHeader (one row, index 0, is assumed
		/// throughout) and table CreditDetail. Assign it through the data property, not directly,
		/// so the change handlers follow the new tables.
		/// </summary>
		private SelsaRo.U8.IM.Framework.DataModle.Credit _data;
		/// <summary>
		/// Filter passed to BF by GetNext, GetPrevious, GetFirst and GetLast. It is set in
		/// Initialize and by Filter; Delete and Refresh fall back to the last voucher with an empty
		/// filter instead.
		/// </summary>
		string FilterString;
		/// <summary>
		/// Holds the GetVoucherCodeState result computed in Initialize; the value published as
		/// VOUCHERCODECANMODIFY comes from CcodeCanModify instead.
		/// </summary>
		bool CodeCanModify;
		/// <summary>
		/// Navigation position flags sent to the UI by AddVoucherPositionToResult. The move tasks
		/// set them on success and on failure; Initialize and Filter reset both to false.
		/// </summary>
		bool bFirst, bLast;
		/// <summary>
		/// Backing value for CcodeCanModify, filled by SetCodeSetUp. It keeps its default false
		/// when the setup value is none of the enum cases tested there.
		/// </summary>
		bool _ccodeCanModify;

		#endregion

		#region "属性"
		/// <summary>
		/// Every assignment, including the data = dsData as Credit that follows each BF call, runs
		/// InitEvents on the new tables. The value must therefore be a non-null Credit, because
		/// InitEvents reads its tables at once.
		/// </summary>
		SelsaRo.U8.IM.Framework.DataModle.Credit data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
				InitEvents();
			}
		}

		#endregion

		#region "过程"	

		#region "初始过程"
		/// <summary>
		/// Prepares the first screen. It fetches the visible voucher templates for IM28, optionally
		/// checks modify permission, then loads the voucher named by ID, the last voucher, or a
		/// blank one. Afterwards it publishes the code-edit state, the voucher XML, template info,
		/// the code-setup XML and cleared position flags. Failures are recorded as errors, never
		/// thrown.
		/// </summary>
		protected override void Initialize(TaskResult result)
		{
			Hashtable htVtid;
			try
			{ 
				//取得所有可见单据
				htVtid = Service.VoucherService.GetVoucherAllVtid(ObjectID());

				try
				{
					// Cleared first so a filter from an earlier session does not survive when the
					// result carries no FILTERSTRING.
					FilterString = "";
					if(result.Contains("FILTERSTRING"))
					{
						FilterString = TaskResult.GetProperty("FILTERSTRING").ToString();
					}
					
					// With checkauth equal to "1", the ID is checked for modify permission. A
					// denial or a failing check only adds an error; loading still goes on below.
					if(result.Contains("checkauth"))
					{
						string sCheck = result.GetProperty("checkauth").ToString();	
						if(sCheck == "1")
						{
							try
							{
								SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF voucherService = new SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF();
								LoginProductContext.SetContext(voucherService);
 
								int id = Convert.ToInt32(result.GetProperty("ID"));
								bool flag = voucherService.CheckAuth(id,ObjectID(),SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.Modify);
								if(!flag)
								{
									UFBizException bizEx = new UFBizException("","","SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
									TaskResult.AddError(TransferedErrName,bizEx.Message);
								}
							}
							catch(Exception ex)
							{
								TaskResult.AddError(TransferedErrName,ex.Message);
							}
						}
					}
					
					// Either an explicit ID is loaded, or the EnterVoucherMode option picks
					// between the last stored voucher (matched case-insensitively against
					// "thelast") and a new empty Credit with the default template id.
					if(result.Contains("ID"))
					{
						int id=Convert.ToInt32(result.GetProperty("ID"));
						data = BF.GetData(id) as Credit;
					}
					else
					{
						
						if(OptionRepManager.Option(LoginProductContext.Login.Context).EnterVoucherMode.ToLower() == "thelast")
						{
							data = BF.GetLast("",new OperationType.Browse()) as Credit;
							//设置vtid，如果当前单据id<0,则设置为-1.否则为数据库单据的vtid
							Service.VoucherService.AddToResult(result,"Vtid",GetCurrentVTID());
						}
						else
						{
							data = new Credit();
							//设置默认vtid，即设置>5的vtid
							Service.VoucherService.AddToResult(result,"Vtid",GetDefaultVTID(htVtid));
						}
						
					}                        
				
					CodeCanModify = GetVoucherCodeState();
				}
				catch(UFBizException)
				{
					// Any business error while loading leaves a blank voucher, so the XML and
					// state steps below still have tables to work on. CodeCanModify is not updated
					// on this path.
					data = new Credit();
				}                     

				// These steps need data to be set, because the code setup and the XML read its
				// header table.
				SetVoucherCodeState(result);
          
				SetDataToResult(data,result);

				Service.VoucherService.SetVoucherVtidInfoToResult(htVtid,result);

				TaskResult.Add("CCODESETXML",CCodeSetUpXml);

				// The opening voucher is reported as neither first nor last, whichever branch
				// loaded it.
				bFirst = false;
				bLast = false;
				Service.VoucherService.SetVoucherPositionToResult(result,bFirst,bLast);
			}
			catch(Exception Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
			}
		}
		/// <summary>
		/// Looks up the nested table under "SHOWTEMP" and returns its "def_id" as text. When either
		/// key is missing the result is "", which the UI receives as the Vtid.
		/// </summary>
		private string GetDefaultVTID(Hashtable htVtid)
		{
			if(htVtid.Contains("SHOWTEMP"))
			{
				Hashtable htShow=htVtid["SHOWTEMP"] as Hashtable;
				if(htShow.Contains("def_id"))
				{      
					return htShow["def_id"].ToString();
				}
			}
			return "";
		}

		#endregion

		#region  用到的数据和参数
		/// <summary>
		/// Hands the current voucher to the base controller; GetDSHeaderName and GetDSDetailName
		/// below name its two tables for the base class.
		/// </summary>
		protected override IMDataSet Data
		{
			get
			{
				return data;
			}
		}

		protected override string GetDSHeaderName()
		{
			return "CreditHeader";
		}

		protected override string GetDSDetailName()
		{
			return "CreditDetail";
		}

		/// <summary>
		/// The object id passed to the voucher, auth, enum, submit and bill-code services, so every
		/// lookup here is scoped to this voucher type.
		/// </summary>
		protected override string ObjectID()
		{
			return "IM28";
		}

		#endregion

		#region "业务属性"
		
		/// <summary>
		/// Builds a new CreditBF and sets the login context on it on every read, so each call such
		/// as BF.Save runs on its own instance and keeps no state from earlier calls.
		/// </summary>
		private CreditBF BF
		{
			get
			{
				CreditBF myBF = new CreditBF();
				LoginProductContext.SetContext(myBF);
				return myBF;
			}
		}

		#endregion

		#region "事件的处理"
		/// <summary>
		/// Removes each handler before adding it, so a table that receives the handlers again still
		/// raises each event only once, and the old tables are released from this controller.
		/// </summary>
		private void InitEvents()
		{
			data.CreditHeader.IMDataColumnChanged -= new IMDataTable.IMDataColumnChangeEventHandler(OnHeaderColumnChanged);
			data.CreditDetail.IMDataColumnChanged -= new IMDataTable.IMDataColumnChangeEventHandler(OnDetailColumnChanged);
			data.CreditHeader.IMDataColumnChanged += new IMDataTable.IMDataColumnChangeEventHandler(OnHeaderColumnChanged);
			data.CreditDetail.IMDataColumnChanged += new IMDataTable.IMDataColumnChangeEventHandler(OnDetailColumnChanged);
		}
		#endregion

		#region "数据设置到result"
		/// <summary>
		/// Turns the header and detail tables into display XML and stores them under the service's
		/// header and detail keys. Every task that replaces data calls this so the UI shows the new
		/// contents.
		/// </summary>
		private void SetDataToResult(Credit data, TaskResult result)
		{
			string hxml = UFVoucherDisplayConvertor.GetVoucherXML(data.CreditHeader);
			string bxml = UFVoucherDisplayConvertor.GetVoucherXML(data.CreditDetail);

			Service.VoucherService.AddToResult(result,Service.VoucherService.HeaderXmlStr,hxml);
			Service.VoucherService.AddToResult(result,Service.VoucherService.DetailXmlStr,bxml);			
		}
		private void SetDataToResult(Credit data)
		{
			SetDataToResult(data,TaskResult);
		}

		#endregion

		#region "引用时的兑换"
		/// <summary>
		/// Maps lower-case referable column names to the table that receives the reference result.
		/// Only the key set is used, by IsReferField, and a new table is built on every call.
		/// </summary>
		private Hashtable GetReferFillBackFields()
		{
			Hashtable map = new Hashtable();
			//键是返回的列名，值是接收返回结果的表（放在哪个表里）
			Credit c=new Credit(); 

			map.Add("caportname","CreditHeader");
			map.Add("ccreditbank","CreditHeader");
			map.Add("cpersonname","CreditHeader");
			map.Add("csportname","CreditHeader");
			map.Add("csvenname","CreditHeader");
			map.Add("cscname","CreditHeader");


			map.Add("cinvcode","CreditDetail");
			map.Add("citem_cname","CreditDetail");
			return map;
		}
		#endregion

		#region "创建"
		
		/// <summary>
		/// Gets a new voucher from BF, clears cached cell edit states so rows of the previous
		/// voucher do not carry over, snapshots the starting values, stamps the template id into
		/// ivtid, and publishes code state, XML and Vtid.
		/// </summary>
		[TaskAttribute("Create")]
		public virtual string Create()
		{
			try
			{

				try
				{
					data = BF.Create() as Credit;
					cellEditCache.Clear();
					data.setUpMemoto();
				}
				finally
				{
				}
				int iVtid = 0;
				// An empty VTID stores -1, which covers creating a voucher when no template is
				// available; any other value must convert to an integer, or the general handler
				// reports CREATEFAIL.
				if(task.GetProperty("VTID").ToString() == "")
				{//主要是处理没有任何可用单类时新增
					iVtid = -1;
				}
				else
				{
					iVtid = Convert.ToInt32(task.GetProperty("VTID"));
				}
				// Tables[0] is CreditHeader; this needs BF.Create to return at least one header
				// row.
				data.Tables[0].Rows[0]["ivtid"] = iVtid;
				SetVoucherCodeState(taskResult);
				SetDataToResult(data);
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.CREATEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		#endregion 

		#region "修改"
		/// <summary>
		/// Like Audit, UnAudit, Open, Close, AddDetail and the submit tasks: the dataset goes to BF
		/// by ref because the call may hand back another instance, and the result is cast to Credit
		/// and assigned through data so handlers and XML match it.
		/// </summary>
		[TaskAttribute("Modify")]
		public virtual string Modify()
		{
			try
			{   
				DataSet dsData=data;           
				BF.Modify(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.MODIFYFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}

		#endregion

		#region "保存"

		/// <summary>
		/// Saves through BF, republishes the saved voucher and the unchanged position flags, and
		/// logs each step so a failure can be placed between them.
		/// </summary>
		[TaskAttribute("Save")]
		public virtual string Save()
		{
			try
			{
				LogInfo.Log("Credit Control Save Begin");
				DataSet dsData=data;
				LogInfo.Log("Credit Control Save -BF.Save");
				BF.Save(ref dsData);
				data=dsData as Credit;
				LogInfo.Log("Credit Control Save -SetDataToResult");
				SetDataToResult(data);
				LogInfo.Log("Credit Control Save -AddVoucherPositionToResult");
				AddVoucherPositionToResult();
				LogInfo.Log("Credit Control Save End");
				return OK;
			}
			catch(UFBizException ex)
			{
				LogInfo.Log("Credit Control Save Err. Err  Info = " + ex.Message);
				TaskResult.AddError(TransferedErrName,ex.Message);
				return OK;
			}
			catch(Exception ex)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.SAVEFAIL",ex);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "删除"
		/// <summary>
		/// Keeps the header id before deleting, then shows the voucher after that id with no
		/// filter, else the last voucher, else a blank one. For example, deleting the only voucher
		/// falls through both lookups to a new empty Credit.
		/// </summary>
		[TaskAttribute("Delete")]
		public virtual string Delete()
		{
			try
			{    
				int id=data.CreditHeader[0].id;
				
				DataSet dsData=	data;
				BF.Delete(dsData);
				data = dsData as Credit;
				try
				{	
					data=BF.GetNext(id,"",new OperationType.Browse()) as Credit;
				}
				catch(UFBizException)
				{
					try
					{
						data=BF.GetLast("",new OperationType.Browse()) as Credit;
					}
					catch(UFBizException)
					{
						data=new Credit();
					}
				}

				SetDataToResult(data);
				AddVoucherPositionToResult();
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.DELETEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		#endregion

		#region "移动"

		/// <summary>
		/// Moves forward from the shown voucher's id inside FilterString. An empty current or empty
		/// result is reported with the CURRENTISLAST key; a UFBizException reaching the handler
		/// marks bLast and still publishes the position flags.
		/// </summary>
		[TaskAttribute("ToNext")]
		public virtual string GetNext()
		{
			try
			{
				if(data.CreditHeader.Rows.Count==0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.CURRENTISLAST");
					ex.Raise();
				}
				int id=data.CreditHeader[0].id;
				data = BF.GetNext(id,FilterString,new OperationType.Browse()) as Credit;
				if(data.CreditHeader.Rows.Count==0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.CURRENTISLAST");
					ex.Raise();
				}
				// Moving forward means the shown voucher can no longer be the first one.
				bFirst = false;
				SetDataToResult(data);
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				AddVoucherPositionToResult();
				return OK;
			}
			catch(UFBizException Err)
			{
				bLast = true;
				TaskResult.AddError(TransferedErrName,Err.Message);
				AddVoucherPositionToResult();
				return OK;
			}
			catch(Exception Err)
			{
				bLast = true;
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.GETNEXTFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				AddVoucherPositionToResult();
				return OK;
			}
		}

		/// <summary>
		/// Moves backward inside FilterString. With no voucher shown it runs GetLast instead and
		/// returns its outcome; an empty result is reported with the CURRENTISFIRST key and a
		/// handled failure sets bFirst.
		/// </summary>
		[TaskAttribute("ToPrevious")]
		public virtual string GetPrevious()
		{
			try
			{
				if(data.CreditHeader.Rows.Count==0)
				{
					GetLast();
					return OK;
				}
				int id=data.CreditHeader[0].id;
				data = BF.GetPrevious(id,FilterString,new OperationType.Browse()) as Credit;
				if(data.CreditHeader.Rows.Count==0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.CURRENTISFIRST");
					ex.Raise();
				}
				bLast = false;
				SetDataToResult(data);
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				AddVoucherPositionToResult();
				return OK;	
			}
			catch(UFBizException Err)
			{
				bFirst = true;
				TaskResult.AddError(TransferedErrName,Err.Message);
				AddVoucherPositionToResult();
				return OK;
			}
			catch(Exception Err)
			{
				bFirst = true;
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.GETPREVIOUSFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				AddVoucherPositionToResult();
				return OK;
			}
		}

		/// <summary>
		/// Loads the first voucher in FilterString and marks the position as first and not last; on
		/// any handled failure bFirst is set and the flags are published with the error.
		/// </summary>
		[TaskAttribute("ToFirst")]
		public virtual string GetFirst()
		{
			try
			{
				data=BF.GetFirst(FilterString,new OperationType.Browse()) as Credit;
				if(data.CreditHeader.Rows.Count==0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.CURRENTISFIRST");
					ex.Raise();
				}
				bFirst = true;
				bLast = false;
				SetDataToResult(data);
				AddVoucherPositionToResult();
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				
				return OK;
			}
			catch(UFBizException Err)
			{
				bFirst = true;
				TaskResult.AddError(TransferedErrName,Err.Message);
				AddVoucherPositionToResult();
				return OK;
			}
			catch(Exception Err)
			{
				bFirst = true;
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.GETFIRSTFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				AddVoucherPositionToResult();
				return OK;
			}
		}

		/// <summary>
		/// Loads the last voucher in FilterString and marks the position as last and not first; on
		/// any handled failure bLast is set.
		/// </summary>
		[TaskAttribute("ToLast")]
		public virtual string GetLast()
		{
			try
			{
				data=BF.GetLast(FilterString,new OperationType.Browse()) as Credit;
				if(data.CreditHeader.Rows.Count==0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.CURRENTISLAST");
					ex.Raise();
				}

				SetDataToResult(data);
				bLast = true;
				bFirst = false;
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				AddVoucherPositionToResult();
				return OK;
			}
			catch(UFBizException Err)
			{
				bLast = true;
				TaskResult.AddError(TransferedErrName,Err.Message);
				AddVoucherPositionToResult();
				return OK;
			}
			catch(Exception Err)
			{
				bLast = true;
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.GETLASTFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				AddVoucherPositionToResult();				
				return OK;
			}
		}

		#endregion
		
		#region "Private Functons"
		/// <summary>
		/// Only the cinvcode column, in any letter case, triggers a cell edit state refresh after a
		/// header or detail change.
		/// </summary>
		private bool IsEditControlField(FieldInfo field)
		{
			if (field.FieldName.ToLower() == "cinvcode")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Collects the fields the dataset reports as changed into a FieldInfoList, stores it under
		/// CHANGEDITEMS and raises OnNotify so the UI redraws those cells right away instead of
		/// waiting for a full XML refresh.
		/// </summary>
		private void NotifyCellChange()
		{
			FieldInfoList fields = new FieldInfoList();
			foreach (FieldInfo field in data.GetChangeFields())
			{
				fields.Add(field);
			}
			VoucherService.AddToResult(TaskResult, "CHANGEDITEMS", fields);
			OnNotify(TaskResult);
		}
/// <summary>
/// 是否是可以参照的属性
/// </summary>
/// <param name="field"></param>
/// <returns></returns>
		private bool IsReferField(FieldInfo field)
		{
			// Matching is done on the lower-cased name, so "CInvCode" and "cinvcode" both count as
			// referable.
			if(GetReferFillBackFields().Contains(field.FieldName.ToLower()))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 是否是枚举型字段
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		private bool IsEnumField(FieldInfo field)
		{
			// The six header columns whose typed text is looked up in an enum table by
			// SetEnumData, compared case-insensitively.
			string fieldName = field.FieldName.ToLower();
			if( "cpayday" == fieldName )
			{
				return true;
			}
			if( "cpaystyle" == fieldName )
			{
				return true;
			}
			if( "cbatchshipping" == fieldName )
			{
				return true;
			}
			if( "ccancel" == fieldName )
			{
				return true;
			}
			if( "cconvert" == fieldName )
			{
				return true;
			}
			if( "ctransport" == fieldName )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Enum-like fields whose unknown values are returned to the UI as flags rather than as an
		/// error. Of these four names, only cpayday and cpaystyle are also in IsEnumField, so only
		/// those two reach the flag path in HeaderPropertyChanged.
		/// </summary>
		private bool IsAddedEnumField(FieldInfo field)
		{
			string fieldName = field.FieldName.ToLower();
			if( "cpayday" == fieldName )
			{//外贸结算方式
				return true;
			}
			if( "ipayday" == fieldName )
			{//外贸结算方式id
				return true;
			}
			if( "cpaystyle" == fieldName )
			{//国内结算方式
				return true;
			}
			if( "ipaystyle" == fieldName )
			{//国内结算方式id
				return true;
			}
			return false;
		}
		#endregion
		
		#region "Audit"
		/// <summary>
		/// Audits through BF.Audit using the shared by-ref pattern and republishes the XML;
		/// failures become errors keyed AUDITFAIL unless already business errors.
		/// </summary>
		[TaskAttribute("Audit")]
		public virtual string Audit()
		{
			try
			{
				int currentid=data.CreditHeader[0].id;
				
				DataSet dsData=data;           
				BF.Audit(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.AUDITFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "UnAudit"
		/// <summary>
		/// Reverses an audit through BF.UnAudit and republishes the returned voucher.
		/// </summary>
		[TaskAttribute("UnAudit")]
		public virtual string UnAudit()
		{
			try
			{
				DataSet dsData=data;           

				BF.UnAudit(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.UNAUDITFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "Open"
		/// <summary>
		/// Calls BF.Open on the current voucher and republishes what it returns.
		/// </summary>
		[TaskAttribute("Open")]
		public virtual string Open()
		{
			try
			{
				DataSet dsData=data;           
				BF.Open(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.OPENFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "Close"
		/// <summary>
		/// Calls BF.Close on the current voucher and republishes what it returns.
		/// </summary>
		[TaskAttribute("Close")]
		public virtual string Close()
		{
			try
			{
				DataSet dsData=data;           
				BF.Close(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.CLOSEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "Cancel"
		/// <summary>
		/// Reloads the voucher with the task's id from BF, so edits held only in data are replaced
		/// by the stored version.
		/// </summary>
		[TaskAttribute("Cancel")]
		public virtual string Cancel()
		{
			try
			{
			
				int	id = Convert.ToInt32(task.GetProperty("id"));
				data = BF.GetData(id) as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.CLOSEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "Change"
		/// <summary>
		/// Runs BF.Change and republishes the result. It has no handler, so any exception reaches
		/// the caller instead of being added to TaskResult.
		/// </summary>
		[TaskAttribute("Change")]
		public virtual string Change()
		{
			
			DataSet dsData=data;           
			BF.Change(ref dsData);
			data = dsData as Credit;
			SetDataToResult(data);
			return OK;
		}
		
		#endregion

		#region "AddRow"
		/// <summary>
		/// Lets BF append a detail row and republishes the voucher.
		/// </summary>
		[TaskAttribute("AddDetail")]
		public virtual string AddDetail()
		{
			try
			{
				DataSet dsData=data;
				BF.AddDetail(ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.ADDDETAILFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "RemoveDetailRow"
		/// <summary>
		/// The task's "row" value is passed to BF.RemoveDetail as the row to remove; it must
		/// convert to an integer.
		/// </summary>
		[TaskAttribute("RemoveDetail")]
		public virtual string RemoveDetail()
		{
			try
			{
				int id=Convert.ToInt32(task["row"]);
				DataSet dsData=data;
				BF.RemoveDetail(ref dsData,id);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.REMOVEDETAILFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "参照"
		/// <summary>
		/// Reads the login, the field being referenced and the reference style from the task, then
		/// runs the reference against the current data.
		/// </summary>
		[TaskAttribute("Reference")]
		public virtual string Reference()
		{
			try
			{
				object login=task["LOGIN"];
				FieldInfo f=task["FIELDVALUE"] as FieldInfo;
				int style=Convert.ToInt32(task["STYLE"]);
				Reference(login,data,f,style); 
			
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.REFERENCEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}

		/// <summary>
		/// Builds a new wrapper per call, so the filter hook is attached once per reference. The
		/// field goes by ref and may come back holding the chosen value.
		/// </summary>
		protected virtual void Reference(object login,DataSet data,FieldInfo f,int style)
		{
			IMReferenceWrapper refer=new IMReferenceWrapper(login,data);
			      
			refer.SetExtentedFilter+=new  SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
			      
			refer.IMReference(ref f,style);
		}
		
		/// <summary>
		/// Extends the reference filter. For cpuComUnitName it limits choices to units sharing the
		/// group code of the row's current unit name and returns without adding authorization;
		/// otherwise the authorization condition is ANDed on or used alone.
		/// </summary>
		private void Refer_SetExtentedFilter(SetExtentedFilterArg e)
		{
			string sFilter,sAuth;
			switch (e.fieldInfo.FieldName)
			{
				case "cpuComUnitName":
					sFilter=data.CreditDetail.DefaultView[e.fieldInfo.Row]["cpuComUnitName"].ToString();
					// Single quotes in the name are doubled before it enters the SQL text, so a
					// name like O'Neil becomes 'O''Neil' inside the subquery.
					e.extentedFilter = "(cgroupcode = (select top 1 cgroupcode from computationunit where ccomunitname = '" +sFilter.Replace("'","''")+ "'))";
					return;
			}

			// For example, an existing filter "a=1" with authorization "b=2" becomes "(a=1 and
			// b=2)"; an empty authorization leaves "a=1" as it is.
			if(e.extentedFilter.Length > 0)
			{
				sAuth = GetAuthString(e.archiveName,e);

				if(sAuth.Trim() != "")
				{//授权不为空，则加上授权条件
					e.extentedFilter = "(" + e.extentedFilter + " and " + GetAuthString(e.archiveName,e) + ")";					

				}
			}
			else
			{
				// With no existing filter the authorization string becomes the whole filter, even
				// when it is empty.
				e.extentedFilter = GetAuthString(e.archiveName,e);
			}
		}

		private string GetAuthString(string archivename,SetExtentedFilterArg e)
		{
			return base.GetAuthString(archivename,e);

		}

		#endregion

		#region "Refresh"
		/// <summary>
		/// Reloads the voucher by the task's id; when nothing comes back it shows the last voucher
		/// with no filter instead of an empty screen.
		/// </summary>
		[TaskAttribute("Refresh")]
		public virtual string Refresh()
		{
			try
			{
				int id=Convert.ToInt32(task.GetProperty("id"));
				data = BF.GetData(id) as Credit;
				if(data.CreditHeader.Rows.Count==0)
					data=BF.GetLast("",new OperationType.Browse()) as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.DELETEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		#endregion

		#region "SetRowEditState"
		/// <summary>
		/// Replays the edit states cached for the given row, if any. ROW must be a boxed int for
		/// the cast; an uncached row sends nothing.
		/// </summary>
		[TaskAttribute("SetRowEditState")]
		public virtual void SetRowEditState()
		{
			int iRow=(int)task.GetProperty("ROW");

			if(cellEditCache.Contains(iRow))
			{
				FieldInfoList list=cellEditCache[iRow] as FieldInfoList;
				NotifyCellStateChange(list);
			}
		}

		#endregion
		
		#region "GetComboxContext"
		/// <summary>
		/// Finds the enum table for the field and returns its entries under COMBOXCONTEXT. Only
		/// cpayday entries are reordered by their leading number.
		/// </summary>
		[TaskAttribute("GetComboxContext")]
		public virtual string GetComboxContext()
		{
			string sFieldName=task.GetProperty("FIELDNAME").ToString();
			EnumService service= new EnumService();
			string sTableName=service.GetEnumTableName(ObjectID(),sFieldName);
			string[] result=service.GetComboxContext(sTableName);

			if(sFieldName.ToLower()=="cpayday")
				this.OrderStr(result);	
			taskResult.Add("COMBOXCONTEXT",result);
			return OK;
		}

		/// <summary>
		/// Sorts the array in place by the text before the first space, read as an integer. For "30
		/// days", "10 days", "20 days" the keys are 30, 10, 20; the exchange sort swaps 30/10, then
		/// 30/20, giving 10, 20, 30.
		/// </summary>
		private void OrderStr(string[] array)
		{
			// GetUpperBound(0) is the last index, so an empty array gives -1 and both loops are
			// skipped.
			int lenth=array.GetUpperBound(0);
			string[] s=new string[lenth+1];
			string temp;
			for(int i=0;i<=lenth;i++)
			{
				temp=array[i].Trim();
				if(temp.IndexOf(" ")>-1)
					s[i]=temp.Substring(0,temp.IndexOf(" ")).Trim();
				else
					s[i]=temp;
			}

			for(int i=0;i<=lenth;i++)
			{
				for(int j=i+1;j<=lenth;j++)
				{
					try
					{
						int m=Convert.ToInt32(s[i]);
						int n=Convert.ToInt32(s[j]);
						if(m>n)
						{
							ChangeStr(array,i,j);
							// The key array is swapped in step with the entries so each key stays
							// next to its entry.
							ChangeStr(s,i,j);
						}
					}
					catch
					{
						// When either key is not a number, the pair is still swapped and j is set
						// to 100, which ends the inner loop for this i whenever the array has at
						// most 100 entries.
						ChangeStr(array,i,j);
						ChangeStr(s,i,j);
						j=100;
					}
				}
			}
		}

		/// <summary>
		/// Swaps two entries of the array in place.
		/// </summary>
		private void ChangeStr(string[] array,int i,int j)
		{
			string s=array[i];
			array[i]=array[j];
			array[j]=s;
		}

		#endregion

		#region "保存到DB中"
		/// <summary>
		/// Stores the typed value into the field's enum table, then calls Remove on the service
		/// with the same table name. Both steps use names taken from the task.
		/// </summary>
		[TaskAttribute("SaveArcToDB")]
		public virtual string SaveArcToDB()
		{
			try
			{
				string sFieldName=task["fieldname"].ToString();
				string sFilterStr=task["fieldvalue"].ToString();				
				EnumService service= new EnumService();
				string sTableName=service.GetEnumTableName(ObjectID(),sFieldName);
				service.SaveArcToDB(sTableName,sFilterStr);
				service.Remove(sTableName);
				
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.SAVEARCTODBFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}


			return OK;
		}
		#endregion

		#region "Private Methods"
		/// <summary>
		/// Gets the inventory rule's edit states for the field and merges them into the row's
		/// cached list, placing each state in the header or the detail by which table has its
		/// column. Columns in neither table are dropped. The whole list is then sent to the UI.
		/// </summary>
		private void NotifyCellStateChange(FieldInfo field)
		{
			EditStateList states = invCellEditState.GetEditStates(field);
			FieldInfoList fieldEditInfoList = GetFieldEditInfoList(field);
			FieldInfo item;
			foreach (EditState state in states)
			{
				if(data.CreditHeader.Columns.Contains(state.column))
				{
					item = new FieldInfo("CreditHeader", state);
					if (fieldEditInfoList.Contains(item))
					{
						// Removing an equal entry before adding keeps a single entry per item in
						// the cached list, the newest one.
						fieldEditInfoList.Remove(item);
					}
					fieldEditInfoList.Add(item);
				}
				else if(data.CreditDetail.Columns.Contains(state.column))
				{
					item = new FieldInfo("CreditDetail", state);
					if (fieldEditInfoList.Contains(item))
					{
						fieldEditInfoList.Remove(item);
					}
					fieldEditInfoList.Add(item);
				}
			}
			NotifyCellStateChange(fieldEditInfoList);
		}

		/// <summary>
		/// The key is removed first so this TaskResult holds only the latest list under
		/// CHANGEDEDITITEMS when OnNotify runs.
		/// </summary>
		private void NotifyCellStateChange(FieldInfoList fieldEditInfoList)
		{
			if (TaskResult.Contains("CHANGEDEDITITEMS"))
			{
				TaskResult.Remove("CHANGEDEDITITEMS");
			}
			TaskResult.Add("CHANGEDEDITITEMS", fieldEditInfoList);
			OnNotify(TaskResult);
		}
		
		/// <summary>
		/// Returns the cached list for the field's row, creating and caching an empty one on a
		/// miss. Callers change the returned list itself, so their changes stay in the cache.
		/// </summary>
		private FieldInfoList GetFieldEditInfoList(FieldInfo field)
		{
			if (cellEditCache.Contains(field.Row))
			{
				return cellEditCache[field.Row] as FieldInfoList;
			}
			else
			{
				FieldInfoList cellEditInfoList = new FieldInfoList();

				cellEditCache.Add(field.Row, cellEditInfoList);
				return cellEditInfoList;
			}
		}

		/// <summary>
		/// Turns the typed enum text into its id and writes it to the header id column for the
		/// field. Empty text clears the id to DBNull and succeeds; unknown non-empty text, or any
		/// exception, returns false and writes nothing.
		/// </summary>
		private bool SetEnumData(FieldInfo field)
		{
			try
			{
				EnumService service= new EnumService();
				string sTableName=service.GetEnumTableName(ObjectID(),field.FieldName);
				string sIDField=service.GetIDField(ObjectID(),sTableName,field.FieldName);
				string sEnumID=service.GetEnumDataID(sTableName,field.FieldValue.ToString());
			
				if(sEnumID.Trim()=="")
				{
					if(field.FieldValue.ToString().Trim()=="")
					{
						data.CreditHeader.Rows[0][sIDField]=DBNull.Value;
						return true;                        
					}
					return false;
				}
				data.CreditHeader.Rows[0][sIDField]=sEnumID;
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the header's ivtid as text, or "" when it is null; the header needs a row 0.
		/// </summary>
		private string GetCurrentVTID()
		{
			if(data.CreditHeader[0].IsivtidNull())
				return "";
			else
				return data.CreditHeader[0].ivtid.ToString();
		}

		#endregion
		#region "Filter"
		/// <summary>
		/// Applies a new browse filter by loading its first match. On success the filter becomes
		/// FilterString and both position flags reset; an empty match still stores the filter and
		/// is reported as FILTERRESULTISNULL.
		/// </summary>
		[TaskAttribute("Filter")]
		public virtual string Filter()
		{
			try
			{
				string sFilterString="";
				if(task.Contains("FilterString"))
					sFilterString=task.GetProperty("FilterString").ToString();
				data = BF.GetFirst(sFilterString,new OperationType.Browse()) as Credit;

				if(data.CreditHeader.Count==0)
				{
					FilterString=sFilterString;
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.FILTERRESULTISNULL");
					ex.Raise();
				}
				bFirst = false;
				bLast = false;
				SetDataToResult(data);
				Service.VoucherService.AddToResult(taskResult,"Vtid",GetCurrentVTID());
				AddVoucherPositionToResult();
				FilterString=sFilterString;
				return OK;
			}
			catch(UFBizException Err)
			{
				// A navigation key found past the start of the lower-cased message is reported as
				// an empty filter result rather than as a first/last message.
				if(Err.Message.ToLower().IndexOf("SELSARO.U8.IM.COMMON.CURRENTISLAST".ToLower()) > 0 ||  Err.Message.ToLower().IndexOf("SELSARO.U8.IM.COMMON.CURRENTISFIRST".ToLower()) > 0)
				{
					UFBizException ex = new UFBizException(
						"","","SELSARO.U8.IM.COMMON.FILTERRESULTISNULL");
					TaskResult.AddError(TransferedErrName,ex.Message);
				}
				else
				{
					TaskResult.AddError(TransferedErrName,Err.Message);
				}
				return OK;
			}
			catch(Exception Err)
			{
				
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.FILTERFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		#endregion
		#region "表头值改变"
		/// <summary>
		/// Applies a header edit from the UI. Enum fields are mapped to ids first; referable fields
		/// run the reference; trigger fields are set through SetValue and changed cells are pushed;
		/// other fields are written directly. Editing cinvcode also refreshes the cell edit states.
		/// </summary>
		[TaskAttribute("HeaderPropertyChanged")]
		public virtual string HeaderPropertyChanged()
		{
			try
			{
				
				FieldInfo f= task.GetProperty("FIELDINFO") as FieldInfo;

				//处理枚举型
				if (this.IsEnumField(f))
				{
					
					// An unknown value on cpayday or cpaystyle sets IsAddedEnum and
					// NotThisEnumValue and returns at once; the other enum fields report
					// NOTHISENUMVALUE. A successful mapping continues below and the text itself is
					// also stored.
					if (!this.SetEnumData(f))
					{
						if( IsAddedEnumField(f))
						{
							taskResult.Add("IsAddedEnum","1");
							taskResult.Add("NotThisEnumValue","1");
							return OK;
						}
						else
						{
							UFBizException ex = new UFBizException(
								"","","SELSARO.U8.IM.COMMON.NOTHISENUMVALUE");
							ex.Raise();
						}
					}
					
				}

				//处理参照
				if(IsReferField(f))
				{
					// After the reference fills its columns, a trigger field is also set through
					// SetValue so the header rules run; NotifyCellChange pushes the filled and
					// recomputed cells.
					int style=Convert.ToInt32(task["STYLE"]);
					object login=task.GetProperty("LOGIN");
					Reference(login,data,f,style);
					if(IsTrigerEvent(f))
						data.CreditHeader[f.Row].SetValue(f.FieldName,f.FieldValue);
					NotifyCellChange(); //一定会变化的字段在这里通知UI
					return OK;
				}
					//处理重新计算的字段
				else if(IsTrigerEvent(f))
				{
					data.CreditHeader[f.Row].SetValue(f.FieldName,f.FieldValue);
					NotifyCellChange(); //一定会变化的字段在这里通知UI
				}
				else
				{
					// A value the column cannot take is replaced by DBNull, so a bad entry clears
					// the cell instead of failing the task.
					try
					{
						data.CreditHeader[0][f.FieldName]=f.FieldValue;					
					}
					catch(Exception)
					{
						data.CreditHeader[0][f.FieldName]=DBNull.Value;					
					}
				}
				if (IsEditControlField(f))
				{
					NotifyCellStateChange(f);
				}
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.CHANGEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		
		/// <summary>
		/// The nine columns whose change goes through SetValue and is followed by a changed-cell
		/// push. Unlike the other checks, names are compared case-sensitively.
		/// </summary>
		private bool IsTrigerEvent(FieldInfo field)
		{
			if(field.FieldName == "fexchrate"
				|| field.FieldName == "dcreditvaliddate"
				|| field.FieldName == "ccreditvalidsite"
				|| field.FieldName == "ccreditbank"
				|| field.FieldName == "fquantity" 
				|| field.FieldName == "fnum" 
				|| field.FieldName == "ftaxmoney"   
				|| field.FieldName == "ftaxprice" 
				|| field.FieldName == "fchangrate")
				return true;
			return false;
		}
		
		#endregion

		#region "表体值改变"
		/// <summary>
		/// Applies a detail edit: the reference runs first, edit states refresh next for cinvcode,
		/// and the value is written last, trigger fields through SetValue. A referenced field is
		/// then written with whatever the reference left in f.
		/// </summary>
		[TaskAttribute("DetailPropertyChanged")]
		public virtual string DetailPropertyChanged()
		{

			try
			{
				FieldInfo f= task.GetProperty("FIELDINFO") as FieldInfo;
				if(IsReferField(f))
				{
					int style=Convert.ToInt32(task["STYLE"]);
					object login=task.GetProperty("LOGIN");
					Reference(login,data,f,style);
					NotifyCellChange(); //一定会变化的字段在这里通知UI
				}
				
				if (IsEditControlField(f))
				{
					NotifyCellStateChange(f);
				}
				//处理重新计算的字段
				if(IsTrigerEvent(f))
				{
					data.CreditDetail[f.Row].SetValue(f.FieldName,f.FieldValue);
					NotifyCellChange(); //一定会变化的字段在这里通知UI
				}
				else
				{
					data.CreditDetail[f.Row][f.FieldName]=f.FieldValue;
				}
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.CHANGEFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
	
		#endregion

		#region "Rule"

		/// <summary>
		/// Header column rule. An exchange rate change recomputes native prices and totals with the
		/// proposed rate. A change to the valid date, site or bank rebuilds ccreditvaliddesc as the
		/// first ten characters of the date text, " IN ", then the site; a null part clears the
		/// description.
		/// </summary>
		private void OnHeaderColumnChanged(object sender, DataColumnChangeEventArgs e)
		{

			switch(e.Column.ColumnName)
			{
				case "fexchrate":
					Rule_HeaderExchRateChanged(e);
					break;
				case "dcreditvaliddate":
				case "ccreditvalidsite":
				case "ccreditbank":
					try
					{
						HeaderRow().ccreditvaliddesc = HeaderRow().dcreditvaliddate.ToString().Substring(0,10) + " IN " + HeaderRow().ccreditvalidsite;
					}
					catch(StrongTypingException)
					{
						HeaderRow().SetccreditvaliddescNull();
					}
					catch(InvalidCastException)
					{
						HeaderRow().SetccreditvaliddescNull();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// For each visible detail row the native price comes from the tax price, the proposed
		/// rate, bcal and BillPriceDgt, and the native money from quantity times that price at
		/// MoneyDec. The header native total is then the rounded sum of all line native money.
		/// </summary>
		private void Rule_HeaderExchRateChanged(DataColumnChangeEventArgs e)
		{
			foreach (DataRowView dr in data.CreditDetail.DefaultView )
			{
				try{
					DetailRow(dr.Row).fnattaxprice = (PriceRule.ExchangeMoney(DetailRow(dr.Row).ftaxprice, Convert.ToDecimal(e.ProposedValue),HeaderRow(e.Row).bcal,BillPriceDgt));
				}
				catch(StrongTypingException){
					DetailRow(dr.Row).SetfnattaxpriceNull();
					// A row whose native price could not be computed is cleared and skipped, so
					// its native money is not computed from a null price.
					continue;
				}
				catch(InvalidCastException){
					DetailRow(dr.Row).SetfnattaxpriceNull();
					continue;
				}
				try{
					DetailRow(dr.Row).fnattaxmoney = (Formula.DecimalMultiply(Convert.ToDecimal(DetailRow(dr.Row).fquantity), Convert.ToDecimal(DetailRow(dr.Row).fnattaxprice), MoneyDec));
				}
				catch(StrongTypingException){
					DetailRow(dr.Row).SetfnattaxmoneyNull();
				}
				catch(InvalidCastException){
					DetailRow(dr.Row).SetfnattaxmoneyNull();
				}
			}

			try{
				HeaderRow(e.Row).fnatsummoney = CalculateDetailMoney("fnattaxmoney");
			}
			catch(StrongTypingException){
				HeaderRow(e.Row).SetfnatsummoneyNull();
			}
			catch(InvalidCastException){
				HeaderRow(e.Row).SetfnatsummoneyNull();
			}
		}

		/// <summary>
		/// Detail column rule: quantity, pieces, tax money and tax price each recompute the fields
		/// that depend on them; other columns change nothing here.
		/// </summary>
		private void OnDetailColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			switch(e.Column.ColumnName)
			{
				case "fquantity":
					Rule_DetailQuantityChanged(DetailRow(e.Row));
					break;
				case "fnum":
					Rule_DetailNumChanged(DetailRow(e.Row));
					break;
				case "ftaxmoney":
					Rule_DetailTaxMoneyChanged(DetailRow(e.Row));
					break;
				case "ftaxprice":
					Rule_DetailTaxPriceChanged(DetailRow(e.Row));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Recomputes pieces from quantity and the conversion rate at NumDec, then tax money and
		/// native money at MoneyDec, then the header totals. Each step that hits a null or bad
		/// value clears only its own target.
		/// </summary>
		private void Rule_DetailQuantityChanged(Credit.CreditDetailRow row)
		{
			try{
				row.fnum = Formula.DecimalDivide(row.fquantity, row.fchangrate, NumDec);
			}
			catch(StrongTypingException){
				row.SetfnumNull();
			}
			catch(InvalidCastException){
				row.SetfnumNull();
			}

			try{
				row.ftaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.ftaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetftaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetftaxmoneyNull();
			}

			try{
				row.fnattaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.fnattaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetfnattaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxmoneyNull();
			}

			SetHeaderMoneyAndUpperCase(HeaderRow());
		}
		/// <summary>
		/// Recomputes quantity from pieces and the conversion rate at QtyDec, then tax money and
		/// native money from the new quantity, then the header totals.
		/// </summary>
		private void Rule_DetailNumChanged(Credit.CreditDetailRow row)
		{
			try{
				row.fquantity = Formula.DecimalMultiply(Convert.ToDecimal(row.fnum), Convert.ToDecimal(row.fchangrate), QtyDec);
			}
			catch(StrongTypingException){
				row.SetfquantityNull();
			}
			catch(InvalidCastException){
				row.SetfquantityNull();
			}

			try{
				row.ftaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.ftaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetftaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetftaxmoneyNull();
			}

			try{
				row.fnattaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.fnattaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetfnattaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxmoneyNull();
			}

			SetHeaderMoneyAndUpperCase(HeaderRow());
		}
		/// <summary>
		/// Derives the tax price from tax money and quantity at BillPriceDgt, then the native price
		/// with the header rate and bcal, then native money, then the header totals.
		/// </summary>
		private void Rule_DetailTaxMoneyChanged(Credit.CreditDetailRow row)
		{
			try{
				row.ftaxprice = Formula.DecimalDivide(Convert.ToDecimal(row.ftaxmoney), Convert.ToDecimal(row.fquantity), BillPriceDgt);
			}
			catch(StrongTypingException){
				row.SetftaxpriceNull();
			}
			catch(InvalidCastException){
				row.SetftaxpriceNull();
			}
			
			try{
				row.fnattaxprice = PriceRule.ExchangeMoney(Convert.ToDecimal(row.ftaxprice), Convert.ToDecimal(HeaderRow().fexchrate), bcal,BillPriceDgt);
			}
			catch(StrongTypingException){
				row.SetfnattaxpriceNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxpriceNull();
			}
			
			try{
				row.fnattaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.fnattaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetfnattaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxmoneyNull();
			}

			SetHeaderMoneyAndUpperCase(HeaderRow());
		}
		/// <summary>
		/// Recomputes tax money from price and quantity, the native price from the header rate and
		/// bcal, native money, then the header totals.
		/// </summary>
		private void Rule_DetailTaxPriceChanged(Credit.CreditDetailRow row)
		{
			try{
				row.ftaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.ftaxprice), Convert.ToDecimal(row.fquantity), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetftaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetftaxmoneyNull();
			}
			try{
				row.fnattaxprice = PriceRule.ExchangeMoney(Convert.ToDecimal(row.ftaxprice), Convert.ToDecimal(HeaderRow().fexchrate), bcal,BillPriceDgt);
			}
			catch(StrongTypingException){
				row.SetfnattaxpriceNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxpriceNull();
			}
			
			try{
				row.fnattaxmoney = Formula.DecimalMultiply(Convert.ToDecimal(row.fquantity), Convert.ToDecimal(row.fnattaxprice), MoneyDec);
			}
			catch(StrongTypingException){
				row.SetfnattaxmoneyNull();
			}
			catch(InvalidCastException){
				row.SetfnattaxmoneyNull();
			}

			SetHeaderMoneyAndUpperCase(HeaderRow());
		}

		/// <summary>
		/// Typed view of a detail row; any row of another table gives null.
		/// </summary>
		private Credit.CreditDetailRow DetailRow(DataRow row)
		{
			return row as Credit.CreditDetailRow;
		}
		/// <summary>
		/// Returns null only when the view has fewer entries than row; otherwise the view is
		/// indexed with row as it is.
		/// </summary>
		private Credit.CreditDetailRow DetailRow(DataSet ds,int row)
		{
			if(ds.Tables["CreditDetail"].DefaultView.Count<row)
				return null;

			return ds.Tables["CreditDetail"].DefaultView[row].Row as Credit.CreditDetailRow;
		}
		private Credit.CreditHeaderRow HeaderRow(DataRow row)
		{
			return row as Credit.CreditHeaderRow;
		}
		/// <summary>
		/// The voucher has a single header, always row 0 of CreditHeader.
		/// </summary>
		private Credit.CreditHeaderRow HeaderRow(){
			return data.CreditHeader[0];
		}
		/// <summary>
		/// Counts rows of the default view, whose default row-state filter leaves out deleted rows.
		/// </summary>
		private int DetailRowCount(DataSet ds)
		{
			return ds.Tables["CreditDetail"].DefaultView.Count;
		}

		/// <summary>
		/// Sums a detail column over visible rows; values that cannot convert, such as DBNull, are
		/// skipped. For 1.005 and 2.000 with MoneyDec 2 the sum 3.005 rounds away from zero to
		/// 3.01.
		/// </summary>
		private decimal CalculateDetailMoney(string fieldname)
		{
			decimal result =0;
			for(int i =0 ; i < data.CreditDetail.DefaultView.Count; i++)
			{
				try{
					result += Convert.ToDecimal(data.CreditDetail.DefaultView[i].Row[fieldname]);
				}
				catch(Exception){}
			}
			
			return decimal.Round(result, MoneyDec, MidpointRounding.AwayFromZero);
		}

		private void SetHeaderMoneyAndUpperCase(Credit.CreditHeaderRow row)
		{
			decimal ftaxmoney = 0;
			decimal fnattaxmoney = 0;
			for(int i = 0; i < data.CreditDetail.DefaultView.Count; i++)
			{
				try{
					// Both columns share one try, so a line whose tax money converts but native
					// money fails still counts toward the tax total.
					ftaxmoney += Convert.ToDecimal(data.CreditDetail.DefaultView[i].Row["ftaxmoney"]);
					fnattaxmoney += Convert.ToDecimal(data.CreditDetail.DefaultView[i].Row["fnattaxmoney"]);
				}
				catch(Exception){}
			}

			try{
				row.fsummoney = decimal.Round(ftaxmoney, MoneyDec, MidpointRounding.AwayFromZero);
			}
			catch(StrongTypingException){
				row.SetfsummoneyNull();
			}
			catch(InvalidCastException){
				row.SetfsummoneyNull();
			}
			
			try{
				row.fnatsummoney = decimal.Round(fnattaxmoney, MoneyDec, MidpointRounding.AwayFromZero);
			}
			catch(StrongTypingException){
				row.SetfnatsummoneyNull();
			}
			catch(InvalidCastException){
				row.SetfnatsummoneyNull();
			}

			try{
				row.fcreditmoney = decimal.Round(ftaxmoney, MoneyDec, MidpointRounding.AwayFromZero);
			}
			catch(StrongTypingException){
				row.SetfcreditmoneyNull();
			}
			catch(InvalidCastException){
				row.SetfcreditmoneyNull();
			}

			try{
				row.cchinesesummoney = UpperCaseConvert.ConvertToChinese(row.fsummoney.ToString());
			}
			catch(StrongTypingException){
				row.SetcchinesesummoneyNull();
			}
			catch(InvalidCastException){
				row.SetcchinesesummoneyNull();
			}

			// The currency code picks the English wording; an unreadable code falls back to "".
			string sexch_code;
			try{
				sexch_code = row.cexch_code;
			}catch(Exception){
				sexch_code = "";
			}
			try{
				row.cenglishsummoney = UpperCaseConvert.ConvertToEnglish(row.fsummoney.ToString(), sexch_code);
			}
			catch(StrongTypingException){
				row.SetcenglishsummoneyNull();
			}
			catch(InvalidCastException){
				row.SetcenglishsummoneyNull();
			}

			try{
				row.cenglishcreditmoney = UpperCaseConvert.ConvertToEnglish(row.fcreditmoney.ToString(), sexch_code);
			}
			catch(StrongTypingException){
				row.SetcenglishcreditmoneyNull();
			}
			catch(InvalidCastException){
				row.SetcenglishcreditmoneyNull();
			}
		}
		#endregion

		#region "参照订单生单"
		/// <summary>
		/// Sends the fixed filter for picking source orders (im23): on top of the service's base
		/// filter, only orders whose credited amounts, absolute and with null as 0, stay below
		/// their order amounts in both currencies. An order of 100 with 40 credited qualifies; one
		/// with 100 credited does not.
		/// </summary>
		[TaskAttribute("ImOrderToImCredit")]
		/// <summary>
		/// 引用紧前订单生成信用证
		/// </summary>
		/// <returns></returns>
		public virtual string ImOrderToImCredit()
		{
			string filterstr = VoucherService.GetVoucherFilterString("im23",0,1);
			filterstr += " and (abs(isnull(fcreditmoney,0))< abs(isnull(fmoney,0))) and (abs(isnull(fnatcreditmoney,0))<abs(isnull(fnatmoney,0)))";
			VoucherService.AddToResult(taskResult,"FixedFilterString",filterstr);

			return OK;
		}
		
		/// <summary>
		/// 根据源单据数据生成相应的目标单据信息
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("FillTargetData")]
		public virtual string FillTargetData()
		{
			// Fills the voucher from selected source rows. A null SOURCEDATA or any MCKEY other
			// than im23 throws instead of adding an error, and nothing in this method catches the
			// exception.
			System.Array result = task.GetProperty("SOURCEDATA") as Array;
			string mcKey = task.GetProperty("MCKEY").ToString();

			if(result == null)
			{
				throw new ApplicationException();
			}
			
			this.BeforeFillData(data,result.Length);
			
			switch(mcKey.ToLower())
			{
				case "im23":
					FillService.FillData(result, data, GenerateTypeEnum.ImOrder_To_ImCredit);
					break;
				default:
					throw new ApplicationException("no such a generate type!");
			}

			this.AfterFillData(data);
			SetDataToResult(data);
			return OK;
			
		}
		/// <summary>
		/// Deletes every visible detail row from the end, lets BF add one fresh row as a template,
		/// and clones it until there is one row per source record, each with a new guids value. For
		/// rowCount 3 the template plus two copies gives three rows; 0 or 1 leaves just the
		/// template.
		/// </summary>
		private void BeforeFillData(DataSet data2,int rowCount)
		{
			DataTable table = data2.Tables["CreditDetail"];
			while(table.DefaultView.Count>0)
			{
				// Deleting a row drops it from the default view, so the count shrinks and the loop
				// ends.
				table.DefaultView[table.DefaultView.Count-1].Row.Delete();
			}
			BF.AddDetail(ref data2);
			data= data2 as Credit;
			// tearDownMemoto runs before the clones are added; AfterFillData calls setUpMemoto
			// once filling is done.
			data.tearDownMemoto();
			table = data.Tables["CreditDetail"];
			DataRow template = table.DefaultView[0].Row;
			for (int i = 1; i < rowCount; i++)
			{
				DataRow newRow = table.NewRow();
				newRow.ItemArray = template.ItemArray;
				newRow["guids"] = System.Guid.NewGuid().ToString();
				table.Rows.Add(newRow);
			}

		}

		/// <summary>
		/// With detail rows present, totals the header and sends NoEdit for CFree1 to CFree10 using
		/// row value 1. It then snapshots the filled voucher, clears its changed-field list and
		/// assigns a new voucher code.
		/// </summary>
		private void AfterFillData(DataSet data)
		{
			//合计表头表尾
			if (DetailRowCount(data) > 0)
			{
				SetHeaderMoneyAndUpperCase( HeaderRow());
			
				FieldInfoList fieldEditInfoList = new FieldInfoList();
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree1", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree2", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree3", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree4", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree5", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree6", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree7", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree8", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree9", EditState.EditStateEnum.NoEdit)));
				fieldEditInfoList.Add(new FieldInfo("CreditDetail", new EditState(1, "CFree10", EditState.EditStateEnum.NoEdit)));
				NotifyCellStateChange(fieldEditInfoList);
			}
			this.data.setUpMemoto();
			this.data.ClearChangeFields();
			GetVocherCode();
		}

		/// <summary>
		/// Same per-row cache lookup as the field overload, keyed here by the given row number.
		/// </summary>
		private FieldInfoList GetFieldEditInfoList(int row)
		{
			if (cellEditCache.Contains(row))
			{
				return cellEditCache[row] as FieldInfoList;
			}
			else
			{
				FieldInfoList cellEditInfoList = new FieldInfoList();
				cellEditCache.Add(row, cellEditInfoList);
				return cellEditInfoList;
			}
		}
		/// <summary>
		/// Reads the header's bcal flag for the price exchange rules; DBNull or any read or
		/// conversion failure counts as false.
		/// </summary>
		private bool bcal
		{
			get
			{
				try
				{
					if (data.Tables[0].Rows[0]["bcal"] == DBNull.Value)
					{
						return false;
					}
					return Convert.ToBoolean(data.Tables[0].Rows[0]["bcal"]);
				}
				catch
				{
					return false;
				}
			}
		}
		#endregion

		#region "缓存"

		//缓存
		private IGetCellEditState invCellEditState = new InventoryRule();
		/// <summary>
		/// invCellEditState supplies states for NotifyCellStateChange, invRule supplies free item
		/// states, and cellEditCache maps a row to its FieldInfoList; the cache is cleared only in
		/// Create.
		/// </summary>
		private InventoryRule invRule = new InventoryRule();
		private Hashtable cellEditCache=new Hashtable();

		#endregion

		#region "单元格状态"

		/// <summary>
		/// Returns edit states for the header (SECTION "header" in any case) or for a detail row
		/// given by ROW, which is one-based because SetFieldEditInfoList reads row-1.
		/// </summary>
		[TaskAttribute("GetCellEditState")]
		public String GetCellEditState()
		{
			string section = task.GetProperty("SECTION").ToString();
			int row = -1;
			if(section.ToLower() == "header")
			{
				section = "CreditHeader";
			}
			else
			{
				section = "CreditDetail";
				row = (int)task.GetProperty("ROW");
			}
			FieldInfoList fieldEditInfoList = GetFieldEditInfoList(section, row);
			NotifyCellStateChange(fieldEditInfoList);
			return OK;
		}


		protected FieldInfoList GetFieldEditInfoList(string section,int row)
		{
			FieldInfoList fieldEditInfoList =new FieldInfoList();
			SetFieldEditInfoList(section,row,fieldEditInfoList);
			return fieldEditInfoList;
		}

		/// <summary>
		/// For the header, the currency rule's states for cexch_name are sent on their own list.
		/// For a detail row with an inventory code, it lists price and quantity states, free item
		/// states, the pieces state by igrouptype, a lock when binvtype is true, and always locks
		/// the unit name and conversion rate.
		/// </summary>
		private void SetFieldEditInfoList(string section,int row,FieldInfoList list)
		{
			if(section.ToLower()=="CreditHeader".ToLower())
			{
				FieldInfoList temp =new FieldInfoList();
				IGetCellEditState headCurrencyEditState = new CurrencyRule();
				EditStateList states = headCurrencyEditState.GetEditStates(new FieldInfo("CreditHeader", "cexch_name", data.Tables[0].Rows[0]["cexch_name"]));
				foreach (EditState state in states)
				{
					temp.Add(new FieldInfo("CreditHeader", state));
				}
				NotifyCellStateChange(temp);
				return;
			}

			if (section.ToLower() == "CreditDetail".ToLower())
			{
				// A row past the visible count adds nothing. Row 0 or below makes the index -1 or
				// less, and the outer catch leaves the list unchanged.
				if(data.Tables[1].DefaultView.Count<row)
				{
					return;
				}
				try
				{
					if (data.Tables[1].DefaultView[row-1].Row["cinvcode"]!=null && !(data.Tables[1].DefaultView[row-1].Row["cinvcode"].ToString().Trim()==""))
					{
						list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.Editable)));
						list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "ftaxprice", EditState.EditStateEnum.Editable)));
						list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fquantity", EditState.EditStateEnum.Editable)));
						FieldInfo f =new FieldInfo("CreditDetail", "cinvcode", row-1, data.Tables[1].DefaultView[row-1].Row["cinvcode"].ToString());
						EditStateList temp = invRule.GetFreeItemEditState(f);
						foreach (EditState state in temp)
						{
							list.Add(new FieldInfo("CreditDetail", state));
						}
						try
						{
							// igrouptype 0, or a value that cannot convert, makes pieces
							// read-only; any other value makes them editable. This entry comes
							// after the Editable one added above, so the list holds both.
							if (Convert.ToInt32((data.CreditDetail.DefaultView[row-1].Row)["igrouptype"]) == 0 || (data.CreditDetail.DefaultView[row-1].Row)["igrouptype"] == null)
							{
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.NoEdit)));
							}
							else if(Convert.ToInt32((data.CreditDetail.DefaultView[row-1].Row)["igrouptype"]) == 1)
							{
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.Editable)));
							}
							else
							{
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.Editable)));
							}
						}
						catch
						{
							list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.NoEdit)));
						}
						try
						{
							// When binvtype is true the three quantity and price columns get
							// NoEdit entries after their Editable ones; a read failure adds
							// nothing.
							if (Convert.ToBoolean((data.CreditDetail.DefaultView[row-1].Row)["binvtype"]))
							{
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fnum", EditState.EditStateEnum.NoEdit)));
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "ftaxprice", EditState.EditStateEnum.NoEdit)));
								list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fquantity", EditState.EditStateEnum.NoEdit)));
							}
						}
						catch{}
						
						list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "cpuComUnitName", EditState.EditStateEnum.NoEdit)));
						list.Add(new FieldInfo("CreditDetail", new EditState(row-1, "fchangrate", EditState.EditStateEnum.NoEdit)));
					}
				}catch{}
				return;
			}
		}
		#endregion

		#region 表头值改变


		/// <summary>
		/// Precision settings are read from the login's options on every access, so they follow the
		/// current context; MoneyDec, QtyDec, NumDec and BillPriceDgt round the rule results above.
		/// </summary>
		public int MoneyDec
		{
			get
			{
				return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iMoneyDec;
			}
		}
		public int QtyDec
		{
			get
			{
				return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec;
			}
		}
		public int NumDec
		{
			get
			{
				return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec;
			}
		}
		public int ExchRateDecDgt
		{
			get
			{
				return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iExchRateDecDgt;
			}
		}
		public int BillPriceDgt
		{
			get
			{
				return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iBillPriceDgt;
			}
		}
		#endregion

		#region "自动编码"
		/// <summary>
		/// 获取编码设置状态，例如，是否可修改，不能修改的形式是什么
		/// </summary>
		/// <returns></returns>
		private bool GetVoucherCodeState()
		{		
			//调用COM组件
			string conn = LoginProductContext.Login.ConnectionStringForCom;
			// Asks the bill code component for the code setup. AllCanModify and
			// ClassIDCodeCanModify give true, CodeClassNotSetAndCodeCanNotModify gives false, and
			// any other setup also gives true. The adaptor is disposed on leaving the using block.
			using(UFBillComponentAdaptor adp = new UFBillComponentAdaptor(conn, this.ObjectID(), data.CreditHeader))
			{
				VoucherCodeSetUpEnum setup = adp.GetVoucherCodeSetUp().SetUp;
				if(setup == VoucherCodeSetUpEnum.AllCanModify || setup == VoucherCodeSetUpEnum.ClassIDCodeCanModify)
				{
					return true;

				}
				else if(setup == VoucherCodeSetUpEnum.CodeClassNotSetAndCodeCanNotModify)
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Publishes CcodeCanModify, which loads the code setup on first use.
		/// </summary>
		private void SetVoucherCodeState(TaskResult result)
		{
			result.Add("VOUCHERCODECANMODIFY",CcodeCanModify);
		}

		/// <summary>
		/// Once set, nothing here resets it, so the code setup is read from the component once per
		/// controller instance.
		/// </summary>
		private bool _ccodeSetUpInitialized = false;

		private string _ccodeSetUpXml = string.Empty;

		/// <summary>
		/// Loads the setup lazily on first read, so callers need no separate initialization step.
		/// </summary>
		protected bool CcodeCanModify
		{
			get
			{
				if(!_ccodeSetUpInitialized)
				{
					SetCodeSetUp();
				}
				return _ccodeCanModify;
			}
		}

		/// <summary>
		/// Same lazy loading as CcodeCanModify; both values come from the same SetCodeSetUp call.
		/// </summary>
		protected string CCodeSetUpXml
		{
			get
			{
				if(!_ccodeSetUpInitialized)
				{
					SetCodeSetUp();
				}
				return _ccodeSetUpXml;
			}
		}
		/// <summary>
		/// Reads the code setup once, storing the editability flag and the setup XML and marking
		/// both as loaded.
		/// </summary>
		private void SetCodeSetUp()
		{
			string conn = LoginProductContext.Login.ConnectionStringForCom;
			using(UFBillComponentAdaptor adp = new UFBillComponentAdaptor(conn, this.ObjectID(), data.CreditHeader))
			{
				VoucherCodeSetUp setup = adp.GetVoucherCodeSetUp();
				if((setup.SetUp == VoucherCodeSetUpEnum.AllCanModify || setup.SetUp == VoucherCodeSetUpEnum.ClassIDCodeCanModify))
				{
					_ccodeCanModify = true;
				}
				else if(setup.SetUp == VoucherCodeSetUpEnum.CodeClassNotSetAndCodeCanNotModify)
				{
					_ccodeCanModify = false;
				}
				_ccodeSetUpXml = setup.SetUpXml;
				_ccodeSetUpInitialized = true;
			}
		}
		
		/// <summary>
		/// Gets a new voucher code from the bill code component for the current header and writes
		/// it to ccreditcode, then pushes the changed cells. Any failure is reported with the
		/// MODIFYFAIL key.
		/// </summary>
		[TaskAttribute("GetVoucherCode")]
		public virtual string GetVocherCode()
		{
			try
			{
				string conn = LoginProductContext.Login.ConnectionStringForCom;
				using(UFBillComponentAdaptor adp = new UFBillComponentAdaptor(conn, this.ObjectID(), data.Tables[0]))
				{
					data.Tables[0].Rows[0]["ccreditcode"] = adp.GetVoucherCode(false);
				}
				NotifyCellChange();//通知UI改变相应字段
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException ex = new UFBizException("","","SELSARO.U8.IM.COMMON.MODIFYFAIL",Err);
				TaskResult.AddError(TransferedErrName,ex.Message);
				return OK;
			}
		}
		#endregion

		/// <summary>
		/// Sends the current bFirst and bLast values to the UI.
		/// </summary>
		private void AddVoucherPositionToResult()
		{
			Service.VoucherService.SetVoucherPositionToResult(taskResult,bFirst,bLast);
		}

		#endregion
		
		#region "审核"

		#region "DoSubmit"
		/// <summary>
		/// Submits the voucher through SubmitService for IM28 with the by-ref pattern, then
		/// republishes what comes back.
		/// </summary>
		[TaskAttribute("DoSubmit")]
		public virtual string DoSubmit()
		{
			try
			{
				SubmitService locSubmitService = new SubmitService(LoginProductContext.ProductContext);
				DataSet dsData = data;
				locSubmitService.DoSubmit(this.ObjectID(), ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.DOSUBMITFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		#endregion 

		#region "UnDoSubmit"
		/// <summary>
		/// Withdraws a submission through SubmitService and republishes the returned voucher.
		/// </summary>
		[TaskAttribute("UnDoSubmit")]
		public virtual string UnDoSubmit()
		{
			try
			{
				SubmitService locSubmitService = new SubmitService(LoginProductContext.ProductContext);
				DataSet dsData = data;
				locSubmitService.UnDoSubmit(this.ObjectID(), ref dsData);
				data = dsData as Credit;
				SetDataToResult(data);
				return OK;
			}
			catch(UFBizException Err)
			{
				TaskResult.AddError(TransferedErrName,Err.Message);
				return OK;
			}
			catch(Exception Err)
			{
				UFBizException bizEx =  new UFBizException("","","SELSARO.U8.IM.COMMON.UNDOSUBMITFAIL",Err);
				TaskResult.AddError(TransferedErrName,bizEx.Message);
				return OK;
			}
		}
		#endregion 
		
		#endregion		
	}
}
