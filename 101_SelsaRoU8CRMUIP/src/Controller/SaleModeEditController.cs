/*
 * Backs the screen that edits one sales mode, a header plus an ordered list of sales phases, by
 * keeping the edited mode in the shared saleModeViewData field. The Load, Add or Modify task fills
 * that field, and the row tasks and Save then work on it, so one of the first three must run
 * before the others. After each change VoucherSchema wraps the header and phase list into the
 * shared DataView and hooks the change handlers, which validate edits and push refresh results
 * through OnNotify. Each business object gets LoginProductContext.SetContext before use. Business
 * errors arrive as context warnings, and the first one is rethrown and converted into TaskResult
 * by ResourceConvert.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;

using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.SalesMode;

namespace SelsaRo.U8.CRM.UIP.Controller
{
	/// <summary>
	/// 销售模式编辑
	/// </summary>
	public class SaleModeEditController:ControllerBase
	{
		/// <summary>
		/// Class-wide logger; most debug output is guarded by IsDebugEnabled so the string building
		/// is skipped when debug logging is off.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SaleModeEditController));
		/// <summary>
		/// Holds the "HeadData" structure and "BodyData" table that VoucherSchema registers;
		/// BodyTable reads the table back from here.
		/// </summary>
		private SelsaRo.U8.Framework.UIP.Model.DataView view;
        /// <summary>
        /// The sales mode being edited, shared by every task and handler: replaced by Load, Add and
        /// Modify, changed in place by the row tasks, and written out by Save.
        /// </summary>
        protected SalesModeViewData saleModeViewData;
        /// <summary>
        /// Backing store for salemodeID, set from the OID task parameter by Load and Modify and
        /// passed to PluginPhase when a phase is inserted.
        /// </summary>
        private string _salemodeID;
		public SaleModeEditController():base()
		{
			// The view is created once per controller, so every task of this instance publishes
			// into the same DataView object.
			view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		}
		[TaskAttribute("Load")]
		protected string Load()
		{
			try
			{
				// A missing or non-string OID parameter ends in one of the catch blocks below, and
				// Load still returns "OK".
				string OID = (string)((NamedValue)task)["OID"];
                salemodeID  = OID;
                SalesModeQuery queryBF = new SalesModeQuery();
                LoginProductContext.SetContext(queryBF);
                // A null or empty OID means a new mode, so Add's result is returned directly and
                // no query is made.
                if(OID==null || OID.Equals(""))
				{
					return Add();
				}
				if(log.IsDebugEnabled)
				{
					log.Debug("Enter into queryBF.QueryAllSalesMode");
				}
				saleModeViewData = queryBF.QuerySalesModeByOID(OID);
                
				// The query layer reports problems as warnings instead of throwing; only the first
				// is rethrown, so it lands in the BizException catch and any further warnings are
				// not reported.
				if(queryBF.context.warnings.Count>0)
				{
					throw (BizException)queryBF.context.warnings[0];
				}
				EntityStructure headData=new EntityStructure(saleModeViewData.Header);
				EntityTable bodyData=new EntityTable(saleModeViewData.Details,typeof(SalesPhaseViewData));
				// Rebuilds the view over the freshly loaded mode before it is published under the
				// "DataView" key.
				VoucherSchema();
				TaskResult.Add("DataView",view);
                
				log.Debug("Modify finish!");

			}
			catch(BizException exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeController.delete:" + exp.ToString());
				}

				// Load reports the error through TaskResult but still returns "OK", unlike Modify,
				// which returns "Error".
				ResourceConvert.Converse(exp,TaskResult,"");
			}
			catch(Exception exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeController.delete:" + exp.ToString());
				}

                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
			return "OK";
		}

		/// <summary>
		/// 把销售模式的销售阶段摘出来，存放到arraylist中
		/// </summary>
		/// <param name="saleMode">销售模式</param>
		/// <returns></returns>
        public ArrayList GetSalesPhases(SalesModeViewData saleMode)
		{
			// Copies the phases of saleMode.Details, in order, into a new list; an empty Details
			// gives an empty list. Only BizException is caught here, so other exceptions, such as
			// a failed cast of an element, reach the caller.
			ArrayList salesphases=null;
			try
			{
				salesphases = new ArrayList();
				foreach(SalesPhaseViewData phase in saleMode.Details)
				{
					salesphases.Add(phase);
				}
			}
			catch(BizException exp)
			{
				log.Debug("SalesModeController.GetSalesPhases:" + exp.ToString());
				ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
			return salesphases;

		}

		[TaskAttribute("Add")]
		protected string Add()
		{
			try
			{
				//对Edit属性进行初始化,装载Entity部分
				saleModeViewData = new SalesModeViewData();

                // The new header gets no OID here; Save picks the insert path when OID is null or
                // empty.
                SalesModeHeaderViewData headData = new SalesModeHeaderViewData();
				ArrayList bodyData=new ArrayList();		
				saleModeViewData.Header = headData;
                

				log.Debug("cSaleModeCode"+headData.cSalModeCode);
				// The phase list starts empty, and AddRow and InsertRow grow it.
				saleModeViewData.Details = bodyData;
				VoucherSchema();
				TaskResult.Add("DataView",view);
			}
			catch(Exception exp)
			{
				log.Debug("SalesModeController.Add:" + exp.ToString());
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
			return "OK";
		}
		[TaskAttribute("Modify")]
		protected string Modify()
		{
			try
			{
				//获取OID				
				string OID = (string)((NamedValue)task)["OID"];
                // Kept so that InsertRow can later give new phases this mode's id.
                salemodeID  = OID;

				//如果参数中有OID,使用OID来调用QuerySalesModeByOID函数
				//编辑一个已有的销售模式，获取SaleModeViewData类型的对象

                SalesModeQuery queryBF = new SalesModeQuery();
                LoginProductContext.SetContext(queryBF);
				// Unlike Load, Modify does not check for an empty OID and returns "Error" on any
				// failure.
				saleModeViewData = queryBF.QuerySalesModeByOID(OID);

				//如果查询出错，返回错误信息
				if(queryBF.context.warnings.Count>0)
				{
					throw (BizException)queryBF.context.warnings[0];
				}

				VoucherSchema();

				TaskResult.Add("DataView",view);
				log.Debug("Modify finish!");

			}
			catch(BizException exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeEditController.Modify:" + exp.ToString());
				}

				ResourceConvert.Converse(exp,TaskResult,"");
				return "Error";
			}
			catch(Exception exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeEditController.Modify:" + exp.ToString());
				}
				
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
				return "Error";
			}
			return "OK";
		}
		/// <summary>
		/// 保存销售模式
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Save")]
		private string Save()
		{

			try
			{
                    log.Debug("Yes");
                    
                    SalesModeBF saveBF=new SalesModeBF();
                    LoginProductContext.SetContext(saveBF);
                    
                    // Dumps the header and every phase to the debug log before persisting.
                    LogViewData();
					
					// A null or empty header OID selects insert and anything else selects update.
					// For example, a mode created by Add, whose OID AddRow may have set to "", is
					// inserted.
					if(saleModeViewData.Header.OID == null || saleModeViewData.Header.OID.Equals(""))
					{
						log.Debug("Add");
						saveBF.InsertSaleMode(saleModeViewData);

					}
					else
					{
						log.Debug("Update");
						saveBF.UpdateSaleMode(saleModeViewData);
						if(log.IsDebugEnabled)
						{
							string def="";
							if(saleModeViewData.Header.bDefaultMode==true)
							{
								def="True";
							}
							else
							{
								def="False";
							}
							log.Debug("default:" + def);
						}
					}
					
					// Warnings from either path are checked only after the call, and the first one
					// is rethrown as the error reported.
					if(saveBF.context.warnings.Count>0)
					{
						throw (BizException)saveBF.context.warnings[0];
					}
					log.Debug("Save finish!");
			}
			catch(BizException exp)
			{
				ResourceConvert.Converse(exp,TaskResult,"");
				return "Error";
			}
			catch(Exception exp)
			{
				log.Debug("ActTypeSettingController.Load:" + exp.ToString());

                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
				return "Error";
			}
			return "OK";
		}
		/// <summary>
		/// 删除销售模式
		/// </summary>
		/// <returns></returns>
		[TaskAttribute("Delete")]
		protected string delete()
		{
			try
			{
				// Delete reads "SalesModeOID", not "OID", and builds a view-data object with only
				// the header OID set, so the deletion is keyed by the OID alone without loading
				// the mode.
				string OID = (string)((NamedValue)task)["SalesModeOID"];
                SalesModeViewData salMode = new SalesModeViewData();
                SalesModeHeaderViewData header = new SalesModeHeaderViewData();
                header.OID = OID;
                salMode.Header = header;
    
				if(log.IsDebugEnabled)
				{
					log.Debug("Enter SalesModeBF");
				}

                SalesModeBF deleteBF=new SalesModeBF();
                LoginProductContext.SetContext(deleteBF);
                deleteBF.DeleteSaleMode(salMode);

				if(log.IsDebugEnabled)
				{
					log.Debug("End SalesModeBF");
				}

				if(deleteBF.context.warnings.Count > 0)
				{
					if(log.IsDebugEnabled)
					{
						log.Debug("Error!");
						// All warnings are logged when debug is on, but only the first is thrown.
						for(int i = 0; i < deleteBF.context.warnings.Count; i++)
						{
							log.Debug("SalesMOdeBF Err:" + deleteBF.context.warnings[i]);
						}
					}

					throw (BizException)deleteBF.context.warnings[0];
				}
				
				if(log.IsDebugEnabled)
				{
					log.Debug("delete no error");
				}


			}
			catch(BizException exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeEditController.delete:" + exp.ToString());
				}

				ResourceConvert.Converse(exp,TaskResult,"");
			}
			catch(Exception exp)
			{
				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeEditController.delete:" + exp.ToString());
				}

                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
			// Delete always returns "OK"; a failure shows only through the converted TaskResult.
			return "OK";
		}

        /// <summary>
        /// Wraps the current Header and Details in new entity objects and attaches the handlers to
        /// those new wrappers. It must run after every change to saleModeViewData so that the
        /// published view matches the data.
        /// </summary>
        private void VoucherSchema()
        {
            log.Debug("VoucherSchema:"+saleModeViewData.Header.cSalModeCode);
            if(saleModeViewData.Header==null)
            {
                log.Debug("Error1");
            }
            EntityStructure headData = new EntityStructure(saleModeViewData.Header);
            // Header edits go to headData_PropertyChanging, which runs the duplicate checks on
            // code and name.
            headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
            EntityTable bodyData = new EntityTable(saleModeViewData.Details, typeof(SalesPhaseViewData));
            // Row actions go to bodyData_RowChanging and cell edits go to
            // bodyData_PropertyChanging.
            bodyData.RowChanging+=new RowChangingEventHandler(bodyData_RowChanging);
            bodyData.PropertyChanging+=new PropertyChangingEventHandler(bodyData_PropertyChanging);
            view.AddStructure("HeadData", headData);
            view.AddTable("BodyData", bodyData);
        }
		private void bodyData_RowChanging(object sender,RowChangingEventArgs e)
		{
			try
			{
				log.Debug("Enter into bodyData_RowChanging");
				log.Debug(e.RowAction.ToString());
				// Only InsertRow is acted on; NotSetRow and every other action pass through
				// untouched.
				switch(e.RowAction)
				{
					case RowActionEnum.InsertRow:
						// The insert position comes from the task's "ROW" parameter, not from the
						// event arguments.
						int index = int.Parse(((NamedValue)task)["ROW"].ToString());
                        // The phase is inserted here, so the table's own insert is cancelled and the
                        // table is rebuilt over the new phase list.
                        saleModeViewData.PluginPhase(salemodeID, index);
                        e.Cancel = true;
                        VoucherSchema();
                        // Pushes the rebuilt view to listeners through OnNotify with the current
                        // TaskResult.
                        OnNotify(TaskResult);
						break;
					case RowActionEnum.NotSetRow:
						break;
				}
			}
			catch(BizException exp)
			{

				if(log.IsDebugEnabled)
				{
					log.Debug("SaleModeEditController.bodyData_RowChanging:" + exp.ToString());
				}

				ResourceConvert.Converse(exp,TaskResult,"");
			}
			catch(Exception exp)
			{
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
		}
        /// <summary>
        /// 增加一行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("AddRow")]
        private string AddRow()
        {
            log.Debug("Enter into addrow");
            try
            {
                // A null OID is normalized to "" before the phase is added, so AddPhase gets a
                // string and Save still treats the mode as new.
                if (saleModeViewData.Header.OID == null)
                {
                    saleModeViewData.Header.OID = "";
                }
                saleModeViewData.AddPhase(saleModeViewData.Header.OID);
                // Logs the updated phase list before the view is rebuilt.
                LogViewData();
                VoucherSchema();
                TaskResult.Add("DataView", view);
            }
            catch (BizException exp)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("SaleModeEditController.AddRow:" + exp.ToString());
                }

                ResourceConvert.Converse(exp, TaskResult, "");
            }
            catch (Exception exp)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("SaleModeEditController.AddRow:" + exp.ToString());
                }

                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 在指定行插入一行，
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("InsertRow")]
        private string InsertRow()
        {
            try
            {
                log.Debug("Enter into InsertRow");
                // "ROW" must parse as an int; for example "2" passes index 2 to PluginPhase, while
                // a non-numeric value raises FormatException, which is converted to a
                // BizException.
                int index = int.Parse(((NamedValue)task)["ROW"].ToString());				
                // Uses salemodeID from Load or Modify as the phase's owner, whereas AddRow uses
                // Header.OID.
                saleModeViewData.PluginPhase(salemodeID, index);
                VoucherSchema();
                TaskResult.Add("DataView", view);
            }
            catch (BizException exp)
            {
                ResourceConvert.Converse(exp, TaskResult, "");
            }
            catch (Exception exp)
            {
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 删除指定行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("DeleteRow")]
        private string DeleteRow()
        {
            try
            {
                log.Debug("Enter into DeleteRow");
                int index = int.Parse(((NamedValue)task)["ROW"].ToString());
                // Removes the phase at the parsed index, then the view is rebuilt so the table
                // reflects the shorter list.
                saleModeViewData.RemovePhase(index);
                VoucherSchema();
                TaskResult.Add("DataView", view);
            }
            catch (BizException exp)
            {
                ResourceConvert.Converse(exp, TaskResult, "");
            }
            catch (Exception exp)
            {
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
            }
            return "OK";
        }
		
		private string DeleteSalesPhase(object e)
		{
			try
			{
				SalesModeBF salemodeBF = new SalesModeBF();
				LoginProductContext.SetContext(salemodeBF);
			}
			catch(BizException exp)
			{
				ResourceConvert.Converse(exp,TaskResult,"");
			}
			catch(Exception exp)
			{
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
			return "OK";
		}

		private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
		{
			try
			{
				//判断销售模式代码是否有重复
				//判断销售模式名称是否有重复
				log.Debug("Enter into headData_PropertyChanging:" + e.Name);
				// The refresh result for header edits; its "HeadBody" entry is set to "Head" so
				// receivers can tell it apart from the phase refresh, which uses "Body".
				TaskResult trs = new TaskResult("RefreshHead");
				SalesModeBF saveBF=new SalesModeBF();
                LoginProductContext.SetContext(saveBF);
				NamedValue head = trs.AddNamedValue("HeadItem");

				NamedValue body = trs.AddNamedValue("HeadBody");
				body.Add("HeadBody","Head");
				// Property names are compared in upper case, so "SalModeCode" in any casing
				// reaches the code check.
				switch(e.Name.ToUpper())
				{
					case"SALMODECODE":
						saveBF.ValidDuplicateSaleModeCode(this.saleModeViewData.Header.OID,e.NewValue.ToString());
						if(saveBF.context.warnings.Count>0)
						{
							ResourceConvert.Converse((BizException)saveBF.context.warnings[0],trs, "");
						}
						// For code and name changes, trs is sent here and again after the new
						// value is added under "HeadItem"; any other property is sent once.
						OnNotify(trs);
						break;
					case "SALMODENAME":
						saveBF.ValidDuplicateSaleModeName(this.saleModeViewData.Header.OID,e.NewValue.ToString());
						if(saveBF.context.warnings.Count>0)
						{
							ResourceConvert.Converse((BizException)saveBF.context.warnings[0],trs, "");
						}
						OnNotify(trs);
						break;
				}
				head.Add(e.Name,e.NewValue);
				OnNotify(trs);
			}
			catch(BizException exp)
			{
				ResourceConvert.Converse(exp,TaskResult, "");
			}
			catch(Exception exp)
			{
				log.Debug(exp.ToString());
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
		}
        /// <summary>
        /// 属性发生改变时要调用本接口函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void bodyData_PropertyChanging(object sender,PropertyChangingEventArgs e)
		{
			log.Debug("Enter into bodyData_PropertyChanging");
			try
			{
				// The phase refresh carries one NamedValue in "BodyList" holding the row index and
				// the changed property's new value.
				TaskResult trs = new TaskResult("RefreshSalesPhase");
				NamedValue body = trs.AddNamedValue("SalesPhaseItem");
				
				List list = new List(new ArrayList());
				trs.Add("BodyList",list);


				NamedValue head=trs.AddNamedValue("HeadBody");
				head.Add("HeadBody","Body");

				
				NamedValue arrr=new NamedValue();
				// The row index is found by a reference search of BodyTable and is -1 when the
				// edited entity is not in the current table.
				arrr.Add("ROW",GetEntityIndex(BodyTable,e.Entity));
				switch( e.Name.ToUpper())
				{
					case "FSUCCEEDRATE":
						log.Debug(">>>>>>>enter into FSUCCEEDRATE");
						SalesModeBF singleValidBF= new SalesModeBF();
                        LoginProductContext.SetContext(singleValidBF);
						((SalesPhaseViewData)this.saleModeViewData.Details[GetEntityIndex(BodyTable,e.Entity)]).fSucceedRate = float.Parse(e.NewValue.ToString());
						singleValidBF.ValidSucceedRate(this.saleModeViewData.Details);
						if(singleValidBF.context.warnings!=null && singleValidBF.context.warnings.Count>0)
						{
							// A failed rate validation is thrown before OnNotify, so no refresh is
							// sent and the error goes to TaskResult.
							throw (BizException)singleValidBF.context.warnings[0];
						}
						arrr.Add(e.Name,e.NewValue);
						list.Add(arrr);
						OnNotify(trs);
						break;
					// Other properties are echoed back without validation and are not written into
					// Details by this handler.
					default:
						arrr.Add(e.Name,e.NewValue);
						list.Add(arrr);
						OnNotify(trs);
						break;

				}
				
			}
			catch(BizException exp)
			{
				ResourceConvert.Converse(exp,TaskResult, "");
			}
			catch(Exception exp)
			{
                ResourceConvert.Converse(new BizException(exp), TaskResult, "");
			}
		}
        /// <summary>
        /// 获取bodyTable
        /// </summary>
		protected EntityTable BodyTable
		{
			get
			{
				// Casts whatever is registered under "BodyData", which VoucherSchema sets.
				return (EntityTable)view.GetTable("BodyData");
			}

		}
        /// <summary>
        /// 获取行索引
        /// </summary>
        /// <param name="table"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
		protected int GetEntityIndex(EntityTable table , object entity)
		{
			// Linear scan that compares with ==, which is reference equality on object. It returns
			// the first matching row, or -1 when none matches or the table is empty.
			for(int i=0;i<table.RowCount;i++)
			{
				if(table[i] == entity)
				{
					return i;
				}
			}
			return -1;
		}

        /// <summary>
        /// 替换空值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="replaceValue"></param>
        /// <returns></returns>
        private object ReplaceNull(object a, object replaceValue)
        {
            // Returns replaceValue only when a is null; any other value, including an empty
            // string, is returned unchanged.
            if (a == null)
            {
                return replaceValue;
            }
            return a;
        }



        /// <summary>
        /// Id of the mode being edited, used by both insert paths for phases.
        /// </summary>
        protected string salemodeID
        {
            get { return _salemodeID; }
            set { _salemodeID = value; }
        }


        private void LogViewData()
        {
            // Everything below is skipped unless debug logging is on. Each detail is cast to
            // SalesPhaseViewData to read its sequence, name, days and success rate.
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>>销售模式表头信息>>>>>>>>>>>>>");
                log.Debug("oid:" + saleModeViewData.Header.OID);
                log.Debug("销售模式编码:" + saleModeViewData.Header.cSalModeCode);
                log.Debug("销售模式名称:" + saleModeViewData.Header.cSalModeName);
                log.Debug("月销售任务:" + saleModeViewData.Header.mSaleroomPerBill);
                log.Debug(">>>>>>>>>>>>>销售模式表体信息>>>>>>>>>>>>>");
                for (int i = 0; i < saleModeViewData.Details.Count; i++)
                {
                    log.Debug("OID:" + ((SalesPhaseViewData)saleModeViewData.Details[i]).OID);
                    log.Debug("阶段序号:" + ((SalesPhaseViewData)saleModeViewData.Details[i]).iSalPhaseSeq);
                    log.Debug("阶段名称::" + ((SalesPhaseViewData)saleModeViewData.Details[i]).cSalPhaseName);
                    log.Debug("成功天数::" + ((SalesPhaseViewData)saleModeViewData.Details[i]).fSalesDays);
                    log.Debug("成功概率::" + ((SalesPhaseViewData)saleModeViewData.Details[i]).fSucceedRate);
                }
            }
        }
	}
}
