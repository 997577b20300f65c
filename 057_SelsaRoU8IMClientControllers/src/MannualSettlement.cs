/*
 * Handles the manual settlement screen's tasks, each dispatched by the name in its TaskAttribute.
 * The settlement list and fee list travel between the front end and the SettlementCR rule class as
 * strings, and the edited settlement list is returned in TaskResult. Reference opens an archive
 * reference with an extended filter. Settlement validates the list and then passes it to the
 * server facade together with values kept in State. Each task puts a UFBizException's message into
 * TaskResult under TransferedErrName and returns that name; any other exception is first wrapped
 * in a UFBizException with a task-specific message key.
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.IM.Common;
using static SelsaRo.U8.IM.Common.OperationType;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Client.Rule;
using System;
using LogInfo = SelsaRo.U8.IM.Common.LogInfo;
using System.IO;
using System.Text;
using System.Data;
using System.Collections;
namespace SelsaRo.U8.IM.Client.Controllers
{
	/// <summary>
	/// 系统名称:核算系统
	/// 功能描述:手工结算
	/// </summary>
	public class MannualSettlement:IMControllerBase
	{
		public MannualSettlement()
		{
		}
		/// <summary>
		/// 前台传入参数
		/// </summary>
		/// <param name="result"></param>
		protected override void Initialize(TaskResult result){
			base.Initialize(result);
		}

		/// <summary>
		/// Builds a new SettlementBF on every access and sets the login product context on it
		/// before returning, so each BF call works on a fresh facade instance.
		/// </summary>
		private SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF
		{
			get
			{
				SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF ibf = new SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF();
				LoginProductContext.SetContext(ibf);
				return ibf;
			}
		}
		
		/// <summary>
		/// Appends one line stamped with the current time to the file, written as UTF-16
		/// (Encoding.Unicode), and swallows any exception. The buffer size equals the content
		/// length, so an empty fileContent gives zero, which StreamWriter rejects, and nothing is
		/// written.
		/// </summary>
		private void SaveToFile(string fileName, string fileContent)
		{
			try
			{
				StreamWriter sr = new StreamWriter(fileName, true,
					System.Text.Encoding.Unicode, fileContent.ToString().Length);
				sr.WriteLine(System.DateTime.Now + ":\t" + fileContent);
				sr.Flush();
				sr.Close();
			}
#pragma warning disable
			catch (Exception e)
			{
				string s = e.ToString();
			}
#pragma warning restore
		}
		/// <summary>
		/// 分摊
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Apportion")]
		public virtual string Apportion()
		{
			try
			{
				//从Task中获取前台传过来的值
				string ssettlelist = Convert.ToString(base.Task["ssettlelist"]);
				string sfeelist =	Convert.ToString(base.Task["sfeelist"]);
				// The value is converted to a 16-bit integer and then widened to int. A value
				// outside that range throws OverflowException and is reported under
				// ManualApporFail.
				int itype  = Convert.ToInt16(base.Task["itype"]);

				SettlementCR cr = new SettlementCR();
				// Apportion rewrites ssettlelist in place, and sumExpense then totals the
				// apportioned list, so the two calls must run in this order. sfeelist is passed by
				// value, so the value echoed back is the one received.
				cr.Apportion(ref ssettlelist, sfeelist, itype, false);
				cr.sumExpense(ref ssettlelist);
				base.TaskResult.Add("ssettlelist",ssettlelist);
				base.TaskResult.Add("sfeelist",sfeelist);			

				return "OK";
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ManualApporFail", e);
				base.TaskResult.AddError(TransferedErrName,exception.Message);
				return TransferedErrName;
			}
		}
		/// <summary>
		/// 单据参照
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Reference")]
		public virtual string Reference()
		{
			try
			{
				// A new empty DataSet is handed to the reference wrapper, along with the login
				// object, field and style read from the task.
				object login = task["LOGIN"];
				FieldInfo field = task["FIELDVALUE"] as FieldInfo;
				int style = Convert.ToInt32(task["STYLE"]);
				DataSet ds = new DataSet();

				Reference(login, ds, field, style);
				return "OK";
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ReferenceFail", e);
				base.TaskResult.AddError(TransferedErrName, exception.Message);
				return TransferedErrName;
			}
		}

		/// <summary>
		/// The filter handler is subscribed before IMReference is called so that it is already in
		/// place during that call.
		/// </summary>
		protected virtual void Reference(object login, DataSet data, FieldInfo f, int style)
		{
			IMReferenceWrapper wp = new IMReferenceWrapper(login, data);
			wp.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
			wp.IMReference(ref f, style);
		}

		/// <summary>
		/// Builds the reference filter from a leading "1=1", so each optional part can start with "
		/// and ". Example: archive "Inventory", filter "a=1" and auth "b=2" give " 1=1  and
		/// bpurchase=1  and a=1 and b=2". The archive name is compared case-insensitively, and an
		/// auth string of only whitespace adds nothing.
		/// </summary>
		private void Refer_SetExtentedFilter(SetExtentedFilterArg e)
		{
			string auth = GetAuthString(e.archiveName, e);
			auth = auth.Trim() == "" ? "" : " and " + auth;
			string purchase = e.archiveName.ToLower() == "inventory" ? " and bpurchase=1 " : "";
			string extend = e.extentedFilter.Length > 0 ? " and " + e.extentedFilter : "";
			e.extentedFilter = " 1=1 " + purchase + extend + auth;
		}

		/// <summary>
		/// Passes straight through to the base class's authority filter.
		/// </summary>
		private string GetAuthString(string archivename, SetExtentedFilterArg e)
		{
			return base.GetAuthString(archivename, e);
		}
		/// <summary>
		/// 取数命令
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("GetReturnData")]
		public virtual string GetReturnData()
		{
			try
			{
		
				// Returns values that earlier steps left in State; the "simfee" property is
				// exposed to the front end as "feedata".
				base.TaskResult.Add("coldata",State.GetProperty("coldata"));
				base.TaskResult.Add("feedata",State.GetProperty("simfee"));			
				return "OK";
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", e);
				base.TaskResult.AddError(TransferedErrName,exception.Message);
				return TransferedErrName;
			}
		}

		/// <summary>
		/// 匹配实现
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Match")]
		public virtual string Match()
		{
			try
			{
				return "OK";
				
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.FilterOpenFail", e);
				base.TaskResult.AddError(TransferedErrName, exception.Message);
				return TransferedErrName;
			}
		}
		/// <summary>
		/// 单元格值改变事件
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("CellValueChanged")]
		public virtual string CellValueChanged()
		{
			try
			{
                // The exception is created up front and is thrown only when the entered wastage
                // name is not found.
                UFBizException exp = new UFBizException();
				string ssettlelist = Convert.ToString(base.Task["ssettlelist"]);
				int itype = Convert.ToInt32(base.Task["type"]);
				string originalValue=Convert.ToString(base.Task["cnlosttype"]);
				int row = Convert.ToInt32(base.Task["row"]);
				SettlementCR cr=new SettlementCR();
				DataSet ds=new DataSet();
				Hashtable attrList=new Hashtable();
				if(originalValue.ToString() != "")//cnlosttype编辑后内容为空时不做校验，避免无法保存
				{
					// Looks up the Wastage archive by CWSTName, doubling single quotes so that the
					// name can sit inside the quoted SQL literal.
					BF.GetColData(out ds,"Wastage","CWSTName='"+originalValue.Replace("'", "''")+"'","","Wastage",true);
					int count = ds.Tables[0].Rows.Count;
					if(count<=0)
					{
                        
						// When no match is found, cnlosttype is cleared on the given row and the
						// cleared list is added to TaskResult before the throw. The front end then
						// receives the cleared cell together with the RecordNotExists error.
						attrList.Add("cnlosttype","");
						cr.SetXmlNodeAttr(ref ssettlelist,row,attrList);
						
						base.TaskResult.Add("ssettlelist",ssettlelist);
						exp.AddException("", "SelsaRo.U8.IM.Common.Settle.RecordNotExists");
						throw exp;
					}
				}
				// Recalculates the list according to the edit type read from the "type" key; it
				// runs only when the name was empty or was found.
				cr.CellValueChanged(ref ssettlelist,itype);
				base.TaskResult.Add("ssettlelist",ssettlelist);
				return "OK";
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.CellValueChangeFail", e);
				base.TaskResult.AddError(TransferedErrName, exception.Message);
				return TransferedErrName;
			}
		}
		/// <summary>
		///生成结算单
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Settlement")]
		public virtual string Settlement()
		{
			try 
			{
				//从Task中获取前台传过来的值
				string ssettlelist = Convert.ToString(base.Task["ssettlelist"]);
				string sfeelist = Convert.ToString(base.Task["sfeelist"]);

				
				SettlementCR cr= new SettlementCR();
				LogInfo.Log("begin settlement check:");
				// SettlementCheck may rewrite ssettlelist by reference. Only a true result leads
				// to the server save, and a false result skips the save while the method still
				// returns "OK".
				if(cr.SettlementCheck(ref ssettlelist,sfeelist))
				{
					LogInfo.Log("end settlement check and begin settlement ");
					// The list is sent together with the simin, simbill and simfee values held in
					// State from earlier steps.
					BF.Settlement(ssettlelist,
						Convert.ToString(base.State.GetProperty("simin")),
						Convert.ToString(base.State.GetProperty("simbill")),
						Convert.ToString(base.State.GetProperty("simfee")),1);//调用server端接口保存单据
					LogInfo.Log("end settlement");
				}
				
				return "OK";
			}
			catch (UFBizException e)
			{
				base.TaskResult.AddError(TransferedErrName, e.Message);
				return TransferedErrName;
			}
			catch (Exception e)
			{
				UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ManualSettleFail", e);
				base.TaskResult.AddError(TransferedErrName, exception.Message);
				return TransferedErrName;
			}
		}
	}
}
