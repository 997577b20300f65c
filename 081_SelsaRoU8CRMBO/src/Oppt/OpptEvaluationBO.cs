/*
 * Manages the life cycle of one opportunity evaluation record held in _evaluationData. Create
 * starts a new record for an opportunity, Save checks it and writes it, and Remove loads a record
 * by OID and deletes it. Before acting, these methods can send a message to the
 * IOpptEvaluationObserver implementations through SendMessage, and any errors an observer sets
 * abort the call as a BizException. Database access goes through an OpptEvaluationPersist that is
 * created lazily from the inherited context. Setting Validated to true lets Save and Remove skip
 * that observer round.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.BO.Observer;

namespace SelsaRo.U8.CRM.BO.Oppt
{
	/// <summary>
	/// Summary description for OpptEvaluation.
	/// </summary>
	public class OpptEvaluationBO: BOBase
	{
		/// <summary>
		/// The record every method works on. Create and Remove replace it, and Save replaces it
		/// with the object the persist layer returns.
		/// </summary>
		private OpptEvaluationData _evaluationData;
		private OpptEvaluationPersist _evaluationPersist;

		/// <summary>
		/// When true, Save and Remove skip sending their Add, Changing or Deleting message to
		/// observers. Create still sends Adding.
		/// </summary>
		private bool _validated = false;

		/// <summary>
		/// OpptEvaluationBO constructor.
		/// </summary>
		public OpptEvaluationBO()
		{
		}

		/// <summary>
		/// OpptEvaluationBO constructor.
		/// </summary>
		/// <param name="evaluationData"></param>
		public OpptEvaluationBO(OpptEvaluationData evaluationData)
		{
			_evaluationData = evaluationData;
		}


		/// <summary>
		/// OpptEvaluationPersist persistence object.
		/// </summary>
		private OpptEvaluationPersist OpptEvaluationPersist 
		{
			get 
			{
				if (_evaluationPersist == null) 
				{

					// Built on first use from the inherited context's calledContext, then reused
					// for every later call on this instance.
					_evaluationPersist = new OpptEvaluationPersist(this.context.calledContext);

				}
				return _evaluationPersist; 
			}
		}

		/// <summary>
		/// Expose a public interface for GetOpptEvaluationData.
		/// </summary>
		/// <returns></returns>
		public OpptEvaluationData GetOpptEvaluationData 
		{
			get {return _evaluationData;}
			set {_evaluationData = value;}
		}

		/// <summary>
		/// Expose a public interface for Validated.
		/// </summary>
		/// <returns></returns>
		public bool Validated 
		{
			get{ return _validated; }
			set{ _validated = value;}
		}

		/// <summary>
		/// Load OpptEvaluation Data by id.
		/// </summary>
		/// <param name="OID">The ID of OpptEvaluation</param>
		/// <returns></returns>
		private OpptEvaluationData LoadByID(string OID)
		{
			OpptEvaluationData opptEvaluationData = null;
			// A BizException passes through unchanged and any other exception is wrapped in one.
			// Create, Save and Remove follow the same pattern.
			try
			{
				opptEvaluationData = OpptEvaluationPersist.LoadByID(OID);
			}
			catch(BizException e)
			{
				throw(e);
			}
			catch(Exception e)
			{
				throw  new BizException(e);
			}
			return opptEvaluationData;
		}

		/// <summary>
		/// Create a OpptEvaluationData object.
		/// </summary>
		/// <param name="oppID"></param>
		/// <returns></returns>
		public OpptEvaluationData Create(string oppID)
		{
			try
			{
				// The new record replaces the current one before observers run, so it stays in
				// place even if an observer error makes this method throw.
				_evaluationData = new OpptEvaluationData();
				_evaluationData.OppID = oppID;

				// Adding is sent before anything is stored. Observers can veto it by adding errors
				// to e.
				OpptEvaluationMessageEventArgs e = new OpptEvaluationMessageEventArgs(this, OpptEvaluationMessageAction.Adding);

				SendMessage(e);
				if(e.HasErrors) 
				{
					throw  new BizException(e.MessageErrors);
				}
				
			}
			catch(BizException e)
			{
				throw(e);
			}
			catch(Exception e)
			{
				throw  new BizException(e);
			}

			return _evaluationData;
		}

		/// <summary>
		/// Save an OpptEvaluation object.
		/// </summary>
		/// <returns></returns>
		public OpptEvaluationData Save()
		{

			try
			{
				// Field checks run first, so a missing OppID fails before any database lookup.
				MessageErrors errs=ValidateValues();
				if (errs!=null&&errs.Count>0)throw new BizException(errs);
 
				//客户机会有效性检查
				if(_evaluationData.OID!=null && !ValidateExsit())
					throw new BizException("EvaluationNotExsit","U8.CRM.BO.opptevaluationbo.00638");
				// The opportunity contact must exist in Crm_OppContact whatever its value. The
				// competitor lookup runs only when OppCompID is neither null nor the literal
				// string "NULL".
				if(!OpptEvaluationPersist.ValidateExsit("Crm_OppContact","OID",_evaluationData.OppContactID))
					throw new BizException("OppContactNotExsit","U8.CRM.BO.opptevaluationbo.00639");
				if(_evaluationData.OppCompID!=null && !_evaluationData.OppCompID.Equals("NULL") && !OpptEvaluationPersist.ValidateExsit("Crm_OppCompetitor","OID",_evaluationData.OppCompID))
					throw new BizException("OppContactNotExsit","U8.CRM.BO.opptevaluationbo.00640");

				// Observers get Add for a new record and Changing for an existing one, chosen from
				// IsNew in CreateMessageEventArgs.
				if(!_validated)
				{
					OpptEvaluationMessageEventArgs e = CreateMessageEventArgs();
					SendMessage(e);
					if(e.HasErrors) 
					{
						throw  new BizException(e.MessageErrors);
					}
				}

				//客户机会有效性检查
				if(ValidateIntercurrent())
				{
					// ValidateIntercurrent compares the stored row with this record's ufts value,
					// and a true result refuses the save.
					throw  new BizException("OpptEvaluationIntercurrent","U8.CRM.BO.opptevaluationbo.00641");
				}
				// The returned object replaces the working record, so callers see whatever the
				// persist layer set during the save.
				_evaluationData = OpptEvaluationPersist.Save(_evaluationData);
			}
			catch(BizException e)
			{
				throw(e);
			}
			catch(Exception e)
			{
				throw  new BizException(e);
			}

			return _evaluationData;
		}

		/// <summary>
		/// Create an instance of OpptEvaluationMessageEventArgs. 
		/// </summary>
		/// <returns></returns>
		private OpptEvaluationMessageEventArgs CreateMessageEventArgs()
		{
			OpptEvaluationMessageEventArgs e;
			if(_evaluationData.IsNew) 
			{
				e = new OpptEvaluationMessageEventArgs(this, OpptEvaluationMessageAction.Add);
			}
			else 
			{
				e = new OpptEvaluationMessageEventArgs(this, OpptEvaluationMessageAction.Changing);
			}

			return e;
		}

		/// <summary>
		/// Send the message to all observers.
		/// </summary>
		/// <param name="e"></param>
		private void SendMessage(OpptEvaluationMessageEventArgs e) 
		{
			// Observers are looked up by interface on every call. The loop stops at the first
			// observer that leaves errors on e, so later observers never see that message.
			IList observers = ObserverFactory.GetImplObservers(typeof (IOpptEvaluationObserver));
			foreach (IOpptEvaluationObserver observer in observers) 
			{
				observer.SendMessage(e);
				if(e.HasErrors)break;
			}
		}

		/// <summary>
		/// Remove the instance of the OpptEvaluation by its id.
		/// </summary>
		/// <param name="OID"></param>
		public void Remove(string OID)
		{
			try
			{
				if(OID == null) return;
				// A null OID returns without doing anything, and so does an ID whose loaded record
				// has no OID.
				_evaluationData = LoadByID(OID);
				if (_evaluationData.OID == null) return;
				// Any reference errors are joined with commas into the parameter of one RefErr
				// message. An empty string is used if the join fails.
				MessageErrors errs = ValidateReferenced();
				if(errs!=null&& errs.Count>0) 
				{
					String resStr = null;
					Object[] param = null;
					try 
					{
						resStr = Communal.GetRefStrBizException(new BizException(errs), ",");
					} 
					catch 
					{
						resStr = "";
					}
					param = new Object[]{resStr};
					throw new BizException("RefErr","U8.CRM.BO.opptevaluationbo.00642", param);
				}
				if(!_validated) 
				{
					OpptEvaluationMessageEventArgs e = new OpptEvaluationMessageEventArgs(this, OpptEvaluationMessageAction.Deleting);
					SendMessage(e);
					if(e.HasErrors) 
					{
						throw  new BizException(e.MessageErrors);
					}
				}
				// Deletion uses the OID argument, and runs only after observers have had their
				// chance to veto.
				OpptEvaluationPersist.Remove(OID);
			}
			catch(BizException e)
			{
				throw(e);
			}
			catch(Exception e)
			{
				throw  new BizException(e);
			}
		}

		/// <summary>
		/// Validate Values.
		/// </summary>
		/// <returns></returns>
		public MessageErrors ValidateValues()
		{
			MessageErrors errs = new MessageErrors(); 
			MessageError err = null;
            // A blank or whitespace-only OppID counts as missing. For example "  " gives the
            // OpptIDIsNull error.
            if(_evaluationData.OppID == null || _evaluationData.OppID.Trim().Length==0)
            {
                err = new MessageError("U8.CRM.BO.opptevaluationbo.00645");
                errs.AddError("OpptIDIsNull",err);
            }
			return errs;
		}

		/// <summary>
		/// Validate OpptEvaluation exsit.
		/// </summary>
		/// <returns></returns>
		public bool ValidateExsit()
		{
			// True when a Crm_OppEvaluation row with this record's OID exists. Save calls it only
			// when OID is set.
			return  OpptEvaluationPersist.ValidateExsit("Crm_OppEvaluation","OID",_evaluationData.OID);
		}

		/// <summary>
		/// Validate intercurrent.
		/// </summary>
		/// <returns></returns>
		public bool ValidateIntercurrent()
		{
			return OpptEvaluationPersist.ValidateIntercurrent("Crm_OppEvaluation","OID",_evaluationData.OID,_evaluationData.ufts,true);
		}

		/// <summary>
		/// Validate if has been referenced by other object
		/// </summary>
		/// <returns></returns>
		public MessageErrors ValidateReferenced()
		{
			return null;
		}
	}
}
