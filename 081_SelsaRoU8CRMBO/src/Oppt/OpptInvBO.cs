/*
 * Checks one opportunity inventory line held in _opptInvData and reports business problems as a
 * MessageErrors collection instead of throwing them. Validate runs its checks in a fixed order:
 * the line must still exist unless it is new, the user needs write permission on its inventory
 * code, the field values must be filled and positive, and the free-item values must match the
 * inventory's free-item settings. It returns at the first stage that fails, so later problems go
 * unreported. Two persist objects are created lazily from the inherited context, one for line rows
 * and one for inventory settings.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.DO.Inventory;
using SelsaRo.U8.CRM.BO.Inventory;
using SelsaRo.U8.CRM.Persist.Inventory;

namespace SelsaRo.U8.CRM.BO.Oppt
{
	/// <summary>
	/// Summary description for OpptInvBO.
	/// </summary>
	public class OpptInvBO: BOBase
	{
		/// <summary>
		/// The inventory line under check. Every validation reads it, so it must be set through the
		/// constructor or GetOpptInvData before Validate is called.
		/// </summary>
		private OpptDetailData _opptInvData;
		private OpptInvPersist _oppInvPersist;
        private InventoryPersist _invPersist;
		
		/// <summary>
		/// OpptInvBO constructor.
		/// </summary>
		public OpptInvBO()
		{
		}
		
		/// <summary>
		/// OpptInvBO constructor.
		/// </summary>
		/// <param name="opptInvData"></param>
		public OpptInvBO(OpptDetailData opptInvData)
		{
			_opptInvData = opptInvData;
		}

		/// <summary>
		/// OpptInvPersist persistence object.
		/// </summary>
		private OpptInvPersist OpptInvPersist 
		{
			get 
			{
				if (_oppInvPersist == null) 
				{

					_oppInvPersist = new OpptInvPersist(this.context.calledContext);

				}
				return _oppInvPersist; 
			}
		}

        /// <summary>
        /// InventoryPersist persistence object.
        /// </summary>
        private InventoryPersist InventoryPersist
        {
            get
            {
                if( _invPersist == null )
                {
                    // Created on first use from the inherited context's calledContext, like
                    // OpptInvPersist above.
                    _invPersist = new InventoryPersist( this.context.calledContext );
                }
                return _invPersist;
            }
        }

		/// <summary>
		/// Expose a public interface for GetOpptInvData.
		/// </summary>
		/// <returns></returns>
		public OpptDetailData GetOpptInvData 
		{
			get {return _opptInvData;}
			set {_opptInvData = value;}
		}

		/// <summary>
		/// Validate OppInv before operation.
		/// </summary>
		/// <returns></returns>
		public MessageErrors Validate()
		{
			MessageErrors errs = null; 
			
			try
			{
				// Existence and permission failures are returned as the error list of a
				// BizException built here; that exception is not thrown.
				if(!_opptInvData.IsNew && !ValidateExsit())
				{
					return new BizException("OppInvNotExsits","U8.CRM.BO.opptinvbo.00646", new Object[1]{_opptInvData.cInvCode}).GetErrors;
				}
	                    
				// Write permission is checked through AuthService for this specific inventory
				// code.
				PermissionEntity pe = new PermissionEntity(_opptInvData.cInvCode);
				Permission Admin = new Permission("Inventory", "W", pe);

				//不是管理员测需要判断权限
				if(!AuthService.HasAuth(Admin))
				{
					return new BizException("InvNotAuthed","U8.CRM.BO.opptinvbo.00648", new Object[1]{_opptInvData.cInvCode}).GetErrors;
				}

				errs = ValidateValues();
				if( errs != null && errs.Count>0 )
				{
					return errs;
				}

				ValidateTotalPrice();
				ValidateTotalNatPrice();

				errs = ValidateInvFreeItem();
				if ( errs != null && errs.Count>0 ) {
					return errs;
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
			// On success this holds the empty collection from ValidateInvFreeItem rather than
			// null, so callers should test Count.
			return errs;
		}

		/// <summary>
		/// Invenntory FreeItem validation.
		/// </summary>
		/// <returns></returns>
		public MessageErrors ValidateInvFreeItem()
		{
			MessageErrors errs = new MessageErrors(); 
			MessageError err = null;

            // Only the first row of the settings table is read. A null or empty table means the
            // inventory code is unknown and yields a single not-exists error.
            DataTable dt = InventoryPersist.GetFreeItemsSetting( _opptInvData.cInvCode );

            if( dt != null  && dt.Rows != null && dt.Rows.Count > 0 )
            {
				bool bFree;
				bool bConfigFree;
				string strVal;
                string strId;

				// Each of the ten slots is checked in turn. An enabled, configurable slot needs a
				// non-blank value that passes InventoryPersist.ValidateInvFreeItem. An enabled but
				// non-configurable slot is not checked, and a disabled slot must be blank. For
				// example, bFree3 and bConfigFree3 both true with cFree3 "  " adds
				// InvFreeItem3Blank. The first failure ends the loop, so at most one error comes
				// back.
				for (int i=1;i<=10;i++)
				{
					// The columns are named bFree1 to bFree10 and bConfigFree1 to bConfigFree10,
					// and each is cast straight to bool.
					bFree = (bool)dt.Rows[0]["bFree" + i];
					bConfigFree = (bool)dt.Rows[0]["bConfigFree" + i];
					strVal = GetInvFreeItemValue( i );
					if (bFree)
					{
						if (bConfigFree)
						{
							if (strVal == null || strVal.Trim().Length == 0)
							{
								err = new MessageError("U8.CRM.BO.opptinvbo.00652", new Object[] { _opptInvData.cInvCode, i });
								errs.AddError("InvFreeItem" + i + "Blank", err);
								break;
							}

							strId = GetInvFreeItemID(i);
							if (InventoryPersist.ValidateInvFreeItem(strId, strVal))
							{
								continue;
							}
							err = new MessageError("U8.CRM.BO.opptinvbo.00656", new Object[] { _opptInvData.cInvCode, i });
							errs.AddError("InvFreeItem" + i + "Err", err);
							break;
						}
					}
					else if (strVal != null && strVal.Trim().Length > 0)
					{
						err = new MessageError("U8.CRM.BO.opptinvbo.00658", new Object[] { _opptInvData.cInvCode, i });
						errs.AddError("InvFreeItem" + i + "Err", err);
						break;
					}
				}
			}
			else
			{
				err = new MessageError("U8.CRM.BO.custleadbo.00257", new Object[] { _opptInvData.cInvCode });
				errs.AddError("InvNotExsits",err);
			}
			return errs;
		}

		/// <summary>
		/// Get FreeItem Value.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetInvFreeItemValue(int index)
		{
			// Index 1 to 10 maps to cFree1 to cFree10. Any other index gives null.
			switch(index)
			{
				case 1:return _opptInvData.cFree1;
				case 2:return _opptInvData.cFree2;
				case 3:return _opptInvData.cFree3;
				case 4:return _opptInvData.cFree4;
				case 5:return _opptInvData.cFree5;
				case 6:return _opptInvData.cFree6;
				case 7:return _opptInvData.cFree7;
				case 8:return _opptInvData.cFree8;
				case 9:return _opptInvData.cFree9;
				case 10:return _opptInvData.cFree10;
				default:return null;
			}
		}

		/// <summary>
		/// Get FreeItem ID.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetInvFreeItemID(int index)
		{
			// These fixed ID strings are passed with the slot value to
			// InventoryPersist.ValidateInvFreeItem. Indexes outside 1 to 10 give null.
			switch(index)
			{
				case 1:return "20";
				case 2:return "21";
				case 3:return "28";
				case 4:return "29";
				case 5:return "30";
				case 6:return "31";
				case 7:return "32";
				case 8:return "33";
				case 9:return "34";
				case 10:return "35";
				default:return null;
			}
		}

		/// <summary>
		/// Validate OpptInv exsit.
		/// </summary>
		/// <returns></returns>
		public bool ValidateExsit()
		{
			return  OpptInvPersist.ValidateExsit("Crm_OppInventory","OID",_opptInvData.OID);
		}

		/// <summary>
		/// Validate Values.
		/// </summary>
		/// <returns></returns>
		public MessageErrors ValidateValues()
		{
			MessageErrors errs = new MessageErrors(); 
			MessageError err = null;
			// All four checks run, so several errors can come back at once.
			if(_opptInvData.cInvCode == null || _opptInvData.cInvCode.Trim().Length==0)
			{
                err = new MessageError("U8.CRM.BO.opptinvbo.00660");
				errs.AddError("InvCodeIsNull",err);
			}
			// One error covers both prices. For example, fOppInvPrice 10 with fOppInvNatPrice 0
			// still gives InvPriceErr.
			if(_opptInvData.fOppInvPrice <= 0 || _opptInvData.fOppInvNatPrice <= 0 )
			{
                err = new MessageError("U8.CRM.BO.opptinvbo.00661");
				errs.AddError("InvPriceErr",err);
			}
			if(_opptInvData.fOppInvQuan <= 0)
			{
                err = new MessageError("U8.CRM.BO.opptinvbo.00662");
				errs.AddError("InvQuanErr",err);
			}
			if(_opptInvData.mInvIntendSaleroom <= 0 || _opptInvData.mInvIntendNatSaleroom <= 0 )
			{
                err = new MessageError("U8.CRM.BO.opptinvbo.00663");
				errs.AddError("InvSaleroomErr",err);
			}
			return errs;
		}

		/// <summary>
		/// Validate the totalprice.
		/// </summary>
		/// <returns></returns>
		public bool ValidateTotalPrice()
		{
			return true;
		}

		/// <summary>
		/// Validate the totalnatprice.
		/// </summary>
		/// <returns></returns>
		public bool ValidateTotalNatPrice()
		{
			return true;
		}

		/// <summary>
		/// 判断实体是否为空
		/// </summary>
		/// <returns></returns>
		public bool IsBlank()
		{
			if(this._opptInvData == null)
				return true;

			// Blank means both OID and cInvCode are null or whitespace. For example, OID "" with
			// cInvCode "  " is blank, but a null OID with a cInvCode set is not.
			if((this._opptInvData.OID == null || this._opptInvData.OID.Trim().Length == 0)
				&& (this._opptInvData.cInvCode == null || this._opptInvData.cInvCode.Trim().Length == 0))
				return true;

			return false;
		}
	}
}
