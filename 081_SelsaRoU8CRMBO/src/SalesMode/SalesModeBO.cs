/*
 * Validates and stores a sales mode, which is a header plus an ordered list of sales phases, and
 * deletes it or builds a blank one for entry. Save runs three validation passes in a fixed order:
 * field checks, uniqueness against the stored table, then phase order and rate checks. It throws a
 * BizException at the first pass that reports errors and only writes when all three pass. Delete
 * checks the timestamp and then references before removing anything. All operations read the
 * shared OpperData, which a caller must assign first, and write through the lazily created
 * Persist. Each method logs a failure, passes BizException on unchanged and wraps any other
 * exception in a BizException.
 */
using System;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SalesMode;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.SalesMode;

namespace SelsaRo.U8.CRM.BO.SalesMode
{
	public class SalesModeBO : BOBase
	{
		/// <summary>
		/// The sales mode being worked on; it is null until a caller assigns it, and Save, delete
		/// and every check dereference its Header or Details.
		/// </summary>
		private SalesModeData _opperData;
		private SalesModePersist _persist;

		/// <summary>
		/// 销售模式:
		/// </summary>
		public SalesModeBO()
		{
		}

		public SalesModeData OpperData
		{
			get{return _opperData;}
			set{_opperData = value;}
		}

		public SalesModePersist Persist
		{
			get
			{
				// Built on first read from context.calledContext, so with the parameterless
				// constructor the context must be set before Persist is first used; the setter
				// lets another persistence object be supplied.
				if(_persist == null)
				{
					_persist = new SalesModePersist(context.calledContext);
				}
				return _persist;
			}
			set
			{
				_persist = value;
			}
		}
		/// <summary>
		/// 业务操作对象
		/// </summary>
		/// <param name="context">调用上下文context</param>
		public SalesModeBO(SelsaRo.U8.Framework.BizBase.Context context)
		{
			base.context = context;
		}
		
		/// <summary>
		/// 销售模式 保存（新增和修改）
		/// </summary>
		public SalesModeData Save()
		{
			try
			{
				#region DEBUG LOG
				if(log.IsDebugEnabled) log.Debug("BO端销售模式录入：程序运行到此!");
				#endregion
				//校验业务信息：必输、限长、数据类型、值域
				MessageErrors key = Validate();
				// All field errors of this pass are gathered before throwing, so the caller gets
				// every header error and the first detail error together.
				if(key!=null&&key.Count>0)
				{
					throw new BizException(key);
				}

				//重复性校验：unique index.
				key = ValidateDuplicate();
				if(key!=null&&key.Count>0)
				{
					throw new BizException(key);
				}

				//对于销售收缩有效性校验
				key = ValidSucceedRate();
				if(key!=null&&key.Count>0)
				{
					throw new BizException(key);
				}

				// Reached only when all three passes return no errors; the same instance is
				// returned, so values written into it while saving, such as each phase's
				// SalesModeID, reach the caller.
				SaveSalesModule();
				return _opperData;
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Save()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Save()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		public void DeleteSalesModule()
		{
			try
			{
				// Stale data on an existing record stops the delete before the reference query
				// runs; new records pass straight through.
				MessageErrors key = ValidTimeStamp();
				if(key!=null&&key.Count>0)
				{
					throw new BizException(key);
				}

				if(log.IsDebugEnabled) log.Debug("BO程序值行到这里！！");
				//校验业务信息：业务主表数据被单据引用，则不能进行删除操作。
				key = Referenced();

				string err_msg;

				// A referenced sales mode is not deleted; the reference errors are merged by
				// Communal.GetRefBizException with a resource message built from the mode name.
				if(key!=null&&key.Count>0)
				{
					BizException be = new BizException(key);
                    err_msg = ResourceBroker.GetResource("U8.CRM.BO.salesmodebo.00682", new object[]{OpperData.Header.cSalModeName}, LoginInfo.LanguageID);
					be = Communal.GetRefBizException(be, err_msg);
					throw be;
				}
				if(log.IsDebugEnabled) log.Debug("BO程序抛出错误提示信息后值行到这里");
				Persist.DeleteSalesModule(OpperData);
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的DeleteSalesModule()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的DeleteSalesModule()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		/// <summary>
		/// 校验销售模式必输、限长、数据类型、值域
		/// </summary>
		private MessageErrors Validate()
		{
			try
			{
				// Header errors accumulate, but the detail loop stops at the first failing check
				// of the first failing phase. For example, with phases at rate 0 and rate 150,
				// only the rate-0 phase is reported.
				MessageErrors errors = new MessageErrors();
				MessageError error = null;
				//销售模式编码
				if(OpperData.Header.cSalModeCode==null||OpperData.Header.cSalModeCode.Equals(""))
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00686");
					errors.AddError("cSalModeCode",error);
				}
				//销售模式名称
				if (OpperData.Header.cSalModeName==null||OpperData.Header.cSalModeName.Equals(""))
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00687");
					errors.AddError("cSalModeName",error);
				}

				//预计每单金额不为空且大于0
				if(OpperData.Header.mSaleroomPerBill.Equals(null) || OpperData.Header.mSaleroomPerBill == 0)
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00688");
					errors.AddError("mSaleroomPerBill",error);
				}

				//销售过程：销售阶段明细行历遍
				foreach(SalesPhaseData sp in OpperData.Details)
				{
					//阶段序号不为空
					if(sp.iSalPhaseSeq.Equals(null)||sp.iSalPhaseSeq.Equals(""))
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00689",sp.iSalPhaseSeq);
						errors.AddError("isalesphaseSeqIsNull",error);
						break;
					}
						//阶段序号不小于1
					else if(sp.iSalPhaseSeq.Equals(null)|| sp.iSalPhaseSeq < 1)
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00690",sp.iSalPhaseSeq);
						errors.AddError("phaseSeqTooSmall",error);
						break;
					}
						//阶段名称不为空
					else if(sp.cSalPhaseName==null||sp.cSalPhaseName.Equals(""))
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00691",sp.iSalPhaseSeq);
						errors.AddError("phaseNameIsNull",error);
						break;
					}
						//经验天数不为空,且大于0
					else if(sp.fSalesDays.Equals(null)||sp.fSalesDays.Equals("")|| sp.fSalesDays==0)
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00692",sp.iSalPhaseSeq);
						errors.AddError("phaseNameIsNull",error);
						break;
					}
					//阶段成功率是否为空,且成功率 > 0
					else if(sp.fSucceedRate.Equals(null) || sp.fSucceedRate.Equals("") || sp.fSucceedRate==0)
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00693", sp.iSalPhaseSeq); //阶段"+sp.iSalPhaseSeq+"的成功率不能为空
						errors.AddError("phaseRateIsNull",error);
						break;
					}
						//非空情况下，阶段成功率值域,即必须 >= 1
					else if(!sp.fSucceedRate.Equals(null) && sp.fSucceedRate < 1)
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00694", sp.iSalPhaseSeq);//阶段"+sp.iSalPhaseSeq+"的成功率不能小于1%"
						errors.AddError("phaseRateTooSmall",error);
						break;
					}
						//非空情况下，阶段成功率值域,即必须<= 100
					else if(!sp.fSucceedRate.Equals(null) && sp.fSucceedRate > 100)
					{
						error = new MessageError("U8.CRM.BO.salesmodebo.00695", sp.iSalPhaseSeq);//阶段"+sp.iSalPhaseSeq+"的成功率不能大于100%
						errors.AddError("phaseRateTooBig",error);
						break;
					}
				}

				// i and j are 1-based positions in the list, so a phase is never compared with
				// itself. Empty names are skipped, and isBreak stops both loops after the first
				// duplicate pair, so that pair is reported only once.
				int i=0;
				int j=0;
				bool isBreak=false;
				//阶段名称不能重复
				foreach(SalesPhaseData osp in OpperData.Details)
				{
					i++;
					j=0;
					foreach(SalesPhaseData isp in OpperData.Details)
					{
						j++;
						//如果两条操作的主键不相同，且两者的阶段名不是空，且两者的阶段名值相同，则抛出异常
						if(i!=j
							&& osp.cSalPhaseName!=null
							&& !osp.cSalPhaseName.Equals("")
							&& isp.cSalPhaseName!=null
							&& !isp.cSalPhaseName.Equals("")
							&& osp.cSalPhaseName.Equals(isp.cSalPhaseName)
							)
						{
							error = new MessageError("U8.CRM.BO.salesmodebo.01000");//阶段名称不能重复
							errors.AddError("ERR_KEY_PHASENAME_DUPLICATE",error);
							isBreak=true;
							break;
						}
					}
					if(isBreak)break;
				}
				return errors;
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Validate()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Validate()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		
		/// <summary>
		/// 重复性校验：unique index
		/// </summary>
		public MessageErrors ValidateDuplicate()
		{
			MessageErrors errors = new MessageErrors();//"标识值错误:值重复";
			MessageError error = null;
			try
			{
				//校验unique条件：唯一性校验之前要设置OPPersitence的IsExsit

				//校验字段是否唯一
				string strWhere=" OID <> N'"+(OpperData.Header.OID+"").Replace("'","''")+"'";		//不和自己比较
				// Code and name are checked separately, so both duplicates can be reported in one
				// pass.
				if(OpperData.Header!=null && OpperData.Header.cSalModeCode!=null && Persist.ValidateExsit("Crm_SalesMode","cSalModeCode",OpperData.Header.cSalModeCode,strWhere))
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00698",OpperData.Header.cSalModeCode);
					errors.AddError("cSalModeCodeDuplicate",error);
				}

				//校验字段是否唯一
				if(OpperData.Header!=null && OpperData.Header.cSalModeName!=null && Persist.ValidateExsit("Crm_SalesMode","cSalModeName",OpperData.Header.cSalModeName,strWhere))
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00700",OpperData.Header.cSalModeName);
					errors.AddError("cSalModeNameDuplicate",error);
				}
				return errors; 
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidateDuplicate()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidateDuplicate()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		//对于销售收缩有效性校验
		public MessageErrors ValidSucceedRate()
		{
			// Walks the phases in list order and requires each sequence number and each success
			// rate to be strictly greater than those of the phase before. The comparison starts
			// from 0 for both, so a first phase with sequence 0 is reported as a duplicate.
			MessageErrors errors = new MessageErrors();
			MessageError error = null;
			try
			{
				//销售阶段明细行不能为空
				if(OpperData.Details==null || OpperData.Details.Count == 0)
				{
					error = new MessageError("U8.CRM.BO.salesmodebo.00704");
					errors.AddError("salesPhaseIsNull",error);
				}
				else
				{
					//初始化前一个阶段的成功率为0
					double fSucceedRate = 0;
					//初始化前一个阶段的序号为 0
					int iPhaseSeq = 0;
					//历遍阶段的明细信息
					foreach(SalesPhaseData phase in OpperData.Details)
					{
						//当前阶段的成功率
						double cmpRate = phase.fSucceedRate;
						//当前阶段的序号
						int cSalPhaseSeq= phase.iSalPhaseSeq;

						if(log.IsDebugEnabled) log.Debug("销售模式设置：cmpRate"+cmpRate+"");
						if(log.IsDebugEnabled) log.Debug("销售模式设置：fSucceedRate"+fSucceedRate+"");
						if(log.IsDebugEnabled) log.Debug("销售模式设置：cmpSeq"+cSalPhaseSeq+"");
						if(log.IsDebugEnabled) log.Debug("销售模式设置：iPhaseSeq"+iPhaseSeq+"");

						//阶段序号不重复
						if(iPhaseSeq==cSalPhaseSeq)
						{
							error = new MessageError("U8.CRM.BO.salesmodebo.00709");
							errors.AddError("phaseSeqDuplicate",error);
							break;
						}
						//后一个阶段的序号小于前一个阶段的序号
						if(iPhaseSeq>cSalPhaseSeq)
						{
							//小于前一个阶段的序号
							error = new MessageError("U8.CRM.BO.salesmodebo.00710");
							errors.AddError("phaseSeqOrderWrong",error);
							break;
						}
						//后一个阶段的成功率小于前一个阶段的成功率
						if(fSucceedRate>=cmpRate)
						{
							// The message arguments are the current sequence first, then the
							// previous one.
							error = new MessageError("U8.CRM.BO.salesmodebo.00711",new string[2]{cSalPhaseSeq.ToString(),iPhaseSeq.ToString()});
							errors.AddError("fSucceedRateIsLower",error);
							break;
						}
					

						//将现在阶段的序号赋予iPhaseSeq（前一个阶段的序号）cmpRate（前一个阶段的成功率） 方便下一个阶段进行比较
						iPhaseSeq = cSalPhaseSeq;
						fSucceedRate = cmpRate;
					}
				}
				//销售收缩阶段,结束
				return errors; 
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidSucceedRate()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidSucceedRate()方法 "+e.Message);
				throw new BizException(e);
			}
		}
		/// <summary>
		/// 并发校验：只要头时间戳被其他人修改，则抛出异常。
		/// </summary>
		/// <returns>抛出异常</returns>
		private MessageErrors ValidTimeStamp()
		{
			try
			{
				MessageErrors errors = new MessageErrors();
				MessageError error = null;

				//新增没有并发问题
				if(OpperData.Header.IsNew){return errors;}

				//头时间戳时间戳
				if(Persist.ValidateIntercurrent("Crm_SalesMode","OID",OpperData.Header.OID,OpperData.Header.ufts,true))
				{
					//单据表数据已经发生变化，不能修改，请重新查询后进行。
					error = new MessageError("U8.CRM.BO.activebo.00044");
					errors.AddError("uftsUnequal",error);
				}
				return errors;
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidTimeStamp()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的ValidTimeStamp()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		/// <summary>
		/// 校验引用情况：业务指标数据是否被销售阶段引用
		/// </summary>
		/// <returns></returns>
		private MessageErrors Referenced()
		{
			MessageErrors referenced = null;
			try
			{
				//新增不存在引用情况
				if(OpperData.Header.IsNew){return null;}
				//引用情况
				referenced = Persist.ValidateReferenced("Crm_SalesMode","OID",
					OpperData.Header.OID,true);
				return referenced;
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Referenced()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的Referenced()方法 "+e.Message);
				throw new BizException(e);
			}
		}

		/// <summary>
		/// 数据持久化
		/// </summary>
		private void SaveSalesModule()
		{
			try
			{
				// New path: the old default is cleared first, then the header is inserted, then
				// each phase is inserted with the header's OID as its SalesModeID.
				if(OpperData.Header.IsNew )			//表头DataSet是新增时
				{
					
					//如果是默认销售模式，得先把原来的逻辑标识为否
					if(!OpperData.Header.bDefaultMode.Equals(null) && OpperData.Header.bDefaultMode==true)
					{
						Persist.UpdateDefaultSaleMode();
					}
					//插入表头数据记录
					Persist.InsertSalesModule(OpperData.Header);
					//插入表体悬着记录
					foreach(SalesPhaseData detail in OpperData.Details)
					{
						detail.SalesModeID = OpperData.Header.OID;
						Persist.InsertSalesPhase(detail);
					}
				}
				else						//修改
				{			
					//历遍删除队列的信息，只要资源销售阶段的主键不为空，就进行删除操作
					foreach(SalesPhaseData detailremove in OpperData.RemovedList)
					{
						if(detailremove.OID!=null)
						{
							Persist.DeleteSalesPhase(detailremove);
						}
					}

					//新增的销售阶段插入，已有的销售阶段修改
					foreach(SalesPhaseData detail in OpperData.Details)
					{
						// Phases added during the edit get the header's OID; existing phases are
						// updated in place.
						if(detail.IsNew)
						{
							detail.SalesModeID = OpperData.Header.OID;
							Persist.InsertSalesPhase(detail);
						}
						else
						{
							Persist.UpdateSalesPhase(detail);
						}

					}

					//校验并发时间戳：由于主表存在并发的可能，因此，每次修改主表的时候，都要校验并发时间戳
					MessageErrors errors = this.ValidTimeStamp();
					if(errors!=null && errors.Count > 0)
					{
						throw new BizException(errors);
					}

					
					//如果是默认销售模式，得先把原来的逻辑标识为否
					if(!OpperData.Header.bDefaultMode.Equals(null) && OpperData.Header.bDefaultMode==true)
					{
						Persist.UpdateDefaultSaleMode();
					}
					//修改表头记录
					OpperData.Header.cRevisor = LoginInfo.UserName;
					Persist.UpdateSalesModule(OpperData.Header);
				}
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的SaveSalesModule()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的SaveSalesModule()方法 "+e.Message);
				// The custom database errors 50010 and 50011 are turned into the same keys and
				// messages that ValidateDuplicate uses for a duplicate code and a duplicate name.
				// Any other custom or general error is wrapped as it is.
				if(e!=null && Communal.IsCustomDBErr(e))
				{
					string err_num = Communal.GetCustomDBErrNumber(e);
					if("50010".Equals(err_num))
					{
						throw new BizException("cSalModeCodeDuplicate","U8.CRM.BO.salesmodebo.00698",OpperData.Header.cSalModeCode);
					} 
					else if("50011".Equals(err_num))
					{
						throw new BizException("cSalModeNameDuplicate","U8.CRM.BO.salesmodebo.00700",OpperData.Header.cSalModeName);
					}
					else
						throw new BizException(e);
				}
				throw new BizException(e);
			}
		}

	
		public SalesModeData GetDefaultData()
		{
			// Returns a sales mode holding only a header, with Details not set here. The creation
			// date is parsed from the login's operDate and the creator is the current user; a date
			// that cannot be parsed becomes a BizException.
			SalesModeData oppdata = new SalesModeData();
			try
			{
				SalesModeHeaderData header = new SalesModeHeaderData();
				header.dCreatDate = DateTime.Parse(LoginInfo.operDate);
				header.cCreator = LoginInfo.UserName;
				oppdata.Header = header;
			}
			catch(BizException be)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的GetDefaultData()方法 "+be.Message);
				throw be;
			}
			catch(Exception e)
			{
				if(log.IsDebugEnabled) log.Debug("错误\t："+@"SelsaRo.U8.CRM.BO.SalesMode.SalesModeBO的GetDefaultData()方法 "+e.Message);
				throw new BizException(e);
			}
			return oppdata;
		}
	}
}
