/*
 * Manages one opportunity team member record held in _teamData. Create starts a non-principal
 * member for an opportunity, Save checks it and writes it, and Remove deletes one by OID. Save
 * checks the required fields, that the member and the department exist, and write permission on
 * them whenever the principal flag is involved. It then lets the IOpptTeamObserver implementations
 * veto the change before a concurrency check and the write. After a principal member is saved, the
 * persist layer's ChangePrincipal is called with it, and a principal member cannot be removed.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.BO.Auth;

namespace SelsaRo.U8.CRM.BO.Oppt
{
	/// <summary>
	/// Summary description for OpptTeam.
	/// </summary>
	public class OpptTeamBO: BOBase
	{
        /// <summary>
        /// The working record. Create replaces it, Save replaces it with the persisted result, and
        /// Remove replaces it with the loaded record.
        /// </summary>
        private OpptTeamData _teamData;
        private OpptTeamPersist _teamPersist;

		/// <summary>
		/// OpptTeamBO constructor.
		/// </summary>
		public OpptTeamBO()
		{
		}

		/// <summary>
		/// OpptTeamBO constructor.
		/// </summary>
		/// <param name="teamData"></param>
		public OpptTeamBO(OpptTeamData teamData)
		{
			_teamData = teamData;
		}

		/// <summary>
		/// OpptTeamPersist persistence object.
		/// </summary>
		private OpptTeamPersist OpptTeamPersist 
		{
			get 
			{
				if (_teamPersist == null) 
				{

                    // Built on first use from the inherited context, then reused for every later
                    // call.
                    _teamPersist = new OpptTeamPersist(this.context.calledContext);
				}
				return _teamPersist; 
			}
		}

		/// <summary>
		/// Expose a public interface for GetOpptTeamData.
		/// </summary>
		/// <returns></returns>
		public OpptTeamData GetOpptTeamData 
		{
			get {return _teamData;}
			set {_teamData = value;}
		}

		/// <summary>
		/// Create a OpptTeam object.
		/// </summary>
		/// <param name="oppID"></param>
		/// <returns></returns>
		public OpptTeamData Create(string oppID)
		{
			try
			{
				_teamData = new OpptTeamData();
				// New members start as non-principal, so Save asks no Person or Department
				// permission for them unless bPrincipal is set later.
				_teamData.bPrincipal = false;
                _teamData.OppID = oppID;

                // Observers can reject the new member by adding errors to e, but the working
                // record has already been replaced by then.
                OppTeamMessageEventArgs e = new OppTeamMessageEventArgs(this, OppTeamMessageAction.Adding);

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

			return _teamData;
		}

		/// <summary>
		/// Save an OpptTeam object.
		/// </summary>
		/// <returns></returns>
		public OpptTeamData Save()
		{

			try
			{
				MessageErrors errs=ValidateValues();
				if (errs!=null&&errs.Count>0)
					throw new BizException(errs);
 
				// For an existing record the stored copy is loaded, and it must still exist. If
				// the stored copy is currently the principal, the user needs write permission on
				// its stored member and department, so taking the principal role away is checked
				// too.
				if(_teamData.OID != null)
				{
					OpptTeamData teamData = OpptTeamPersist.LoadByID(_teamData.OID);
					if(teamData==null || teamData.OID == null )throw new BizException("TeamMemberNotExsit","U8.CRM.BO.opptteambo.00664");
					if(teamData.bPrincipal)
					{
						PermissionEntity user = new PermissionEntity(teamData.cTeamMember);
						Permission pUser = new Permission("Person", "W", user);
						if(!AuthService.HasAuth(pUser))
						{
							throw new BizException("PersonNotAuthed","U8.CRM.BO.opptteambo.00665");
						}
						user = new PermissionEntity(teamData.cDepCode);
						pUser = new Permission("Department", "W", user);
						if(!AuthService.HasAuth(pUser))
						{
							throw new BizException("PersonNotAuthed","U8.CRM.BO.opptteambo.00666");
						}
					}
				}

                // The member must exist in Person by cPersonCode. A principal member also needs
                // write permission on that person.
                if (!OpptTeamPersist.ValidateExsit("Person", "cPersonCode", _teamData.cTeamMember))
                    throw new BizException("PersonNotExsit","U8.CRM.BO.opptteambo.00667");
                if (_teamData.bPrincipal)
                {
                    PermissionEntity user = new PermissionEntity(_teamData.cTeamMember);
                    Permission pUser = new Permission("Person", "W", user);
                    if (!AuthService.HasAuth(pUser))
                    {
                        throw new BizException("PersonNotAuthed","U8.CRM.BO.opptteambo.00668");
                    }
                }

                // The department follows the same pattern: it must exist in Department by cDepCode
                // and needs write permission when the member is principal.
                if (!OpptTeamPersist.ValidateExsit("Department", "cDepCode", _teamData.cDepCode))
                    throw new BizException("PersonNotExsit","U8.CRM.BO.opptteambo.00669");
                if (_teamData.bPrincipal)
                {
                    PermissionEntity user = new PermissionEntity(_teamData.cDepCode);
                    Permission pUser = new Permission("Department", "W", user);
                    if (!AuthService.HasAuth(pUser))
                    {
                        throw new BizException("PersonNotAuthed","U8.CRM.BO.opptteambo.00670");
                    }
                }

                // Observers are notified on every save here, with no Validated-style skip. Add or
                // Changing is picked from IsNew.
                OppTeamMessageEventArgs e = CreateMessageEventArgs();
                SendMessage(e);

                if (e.HasErrors)
                {
                    throw new BizException(e.MessageErrors);
                }

					//任务有效性检查
				if(ValidateIntercurrent())
				{
					// ValidateIntercurrent checks this record's ufts against the stored row, and a
					// true result refuses the save.
					throw  new BizException("OpptTeamIntercurrent","U8.CRM.BO.opptteambo.00671");
				}
				_teamData = OpptTeamPersist.Save(_teamData);
				// ChangePrincipal runs after the save and receives the record that Save returned.
				if(ValidatePrincipal())
				{
					OpptTeamPersist.ChangePrincipal(_teamData);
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
			return _teamData;
		}

		/// <summary>
		/// Create an instance of OpptTeamMessageEventArgs. 
		/// </summary>
		/// <returns></returns>
		private OppTeamMessageEventArgs CreateMessageEventArgs()
		{
            OppTeamMessageEventArgs e;
			if(_teamData.IsNew) 
			{
                e = new OppTeamMessageEventArgs(this, OppTeamMessageAction.Add);
			}
			else 
			{
                e = new OppTeamMessageEventArgs(this, OppTeamMessageAction.Changing);
			}

			return e;
		}

		/// <summary>
		/// Send the message to all observers.
		/// </summary>
		/// <param name="e"></param>
		private void SendMessage(OppTeamMessageEventArgs e) 
		{
			// Observers are fetched by interface on every call. The first one that sets errors on
			// e stops the loop.
			IList observers = ObserverFactory.GetImplObservers(typeof (IOpptTeamObserver));
			foreach (IOpptTeamObserver observer in observers) 
			{
				observer.SendMessage(e);
				if(e.HasErrors)break;
			}
		}

		/// <summary>
		/// Remove the instance of the OpptTeam by its id.
		/// </summary>
		/// <param name="OID"></param>
		public void Remove(string OID)
		{
			try
			{
				// A null or blank ID is ignored, and so is an ID whose loaded record has no OID.
				if(OID == null || OID.Trim().Length == 0)  return;
                _teamData = OpptTeamPersist.LoadByID(OID);
                if (_teamData.OID == null) return;
				// The principal flag comes from the loaded record, so the current principal can
				// never be deleted. Observers are told only after this check passes.
				if(ValidatePrincipal())
				{
					throw  new BizException("NotAllowRemove","U8.CRM.BO.opptteambo.00672");
				}
                OppTeamMessageEventArgs e = new OppTeamMessageEventArgs(this, OppTeamMessageAction.Deleting);
	            SendMessage(e);
		        if(e.HasErrors) 
				{
					throw  new BizException(e.MessageErrors);
				}
                OpptTeamPersist.Remove(OID);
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
			if(_teamData.cTeamMember == null ||_teamData.cTeamMember.Trim().Length==0)
			{
                // An iFlag of 1 picks an alternative message key, here and for the department
                // check below. Either way the error goes under TeamMemberIsNull.
                if (_teamData.iFlag == 1)
                {
                    err = new MessageError("U8.CRM.BO.opptteambo.00673");
                }
                else
                {
                    err = new MessageError("U8.CRM.BO.opptteambo.00674");
                }
				errs.AddError("TeamMemberIsNull",err);
			}
            if (_teamData.cDepCode == null || _teamData.cDepCode.Trim().Length == 0)
            {
                if (_teamData.iFlag == 1)
                {
                    err = new MessageError("U8.CRM.BO.opptteambo.00675");
                }
                else
                {
                    err = new MessageError("U8.CRM.BO.opptteambo.00676");
                }
                errs.AddError("TeamMemberIsNull", err);
            }
			if(_teamData.OppID == null || _teamData.OppID.Trim().Length==0)
			{
				err = new MessageError("U8.CRM.BO.opptteambo.00677");
				errs.AddError("OpptIDIsNull",err);
			}
			return errs;
		}

		/// <summary>
		/// Validate OpptTeam exists.
		/// </summary>
		/// <returns></returns>
		public bool ValidateExsit()
		{
            return OpptTeamPersist.ValidateExsit("Crm_OppTeam", "OID", _teamData.OID);
		}
		/// <summary>
		/// Validate OpptTeam Member is Principal.
		/// </summary>
		/// <returns></returns>
		public bool ValidatePrincipal()
		{
			// Returns only the bPrincipal flag of the working record.
			return _teamData.bPrincipal;
		}

		/// <summary>
		/// Validate intercurrent.
		/// </summary>
		/// <returns></returns>
		public bool ValidateIntercurrent()
		{
            return OpptTeamPersist.ValidateIntercurrent("Crm_OppTeam", "OID", _teamData.OID, _teamData.ufts, true);
		}

	}
}
