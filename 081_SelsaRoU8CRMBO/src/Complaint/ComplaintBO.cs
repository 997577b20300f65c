/*
 * Business logic for one customer complaint record. It holds a single ComplaintBasicData, fills
 * defaults on Create, validates and saves it, and deletes it by id, using a ComplaintPersist built
 * from the inherited context each time one is needed. Save runs field validation, an existence
 * check for edits, a complaint-code uniqueness check and a timestamp concurrency check before
 * persisting, and it turns one custom database error number into the same not-unique error. Each
 * operation rethrows BizException as it is and wraps any other exception in a new BizException, so
 * callers see one exception type. A constructor, the property or Create must supply the record
 * before Save, GetState or any validator runs.
 */
namespace SelsaRo.U8.CRM.BO.Complaint
{
	using System;



	using SelsaRo.U8.Framework.LoginContext;
	using SelsaRo.U8.CRM.DO;
	using SelsaRo.U8.CRM.DO.Complaint;

	using SelsaRo.U8.CRM.Persist;
	using SelsaRo.U8.CRM.Persist.Complaint;
	using SelsaRo.U8.CRM.Common;
	using SelsaRo.U8.CRM.BO.Auth;

	/// <summary>
	///投诉
	///</summary>
	public class ComplaintBO : BOBase
	{
		#region 构造方法与字段


		/**
			说明：投诉的主对象属性
		*/
		private ComplaintBasicData _complaintData = null;

		/// <summary>
		/// The parameterless form leaves the record null, and Save, GetState and the validators all
		/// dereference it, so Create or the GetComplaintBasicData setter must fill it first.
		/// </summary>
		public ComplaintBO()
		{
		}

		public ComplaintBO(ComplaintBasicData complaintData)
		{
			// The caller's object becomes the working record, and Save later replaces it with
			// whatever the persist layer returns.
			_complaintData = complaintData;
		}
		#endregion
		
		#region 属性

		/**
			说明：投诉的操作类
		*/
		private ComplaintPersist ComplaintPersist
		{
			get
			{
				// A new persist object is built on every access, so the several lookups in one
				// call share no cached state, only the inherited context.
				return new ComplaintPersist(context.calledContext);
			}
		}

		/**
			说明：获取投诉的主对象属性
		*/
		public ComplaintBasicData GetComplaintBasicData
		{
			get
			{
				return _complaintData;
			}
			set
			{
				// Setting this swaps the record that every later Save or validation acts on.
				_complaintData = value;
			}
		}

		#endregion
		
		#region 公共方法
		
		/// <summary>
		/// 根据Id，装载投诉对象
		/// </summary>
		/// <param name="OID">投诉的Id</param>
		/// <returns></returns>
		private ComplaintBasicData LoadByID(string OID)
		{
			ComplaintBasicData aData = null;

			try
			{
				// Remove uses this load to replace the working record, then treats a null OID as a
				// row that is already gone.
				aData = ComplaintPersist.LoadByID(OID);
			}
			catch(BizException be)
			{
				throw be;
			}
			catch(Exception e)
			{
				throw new BizException(e);
			}
			return aData;
		}
		
		/// <summary>
		/// 创建时默认一些值
		/// </summary>
		/// <returns></returns>
		public ComplaintBasicData Create()
		{
			try
			{
				// This replaces any record already held, so unsaved edits on the old one are
				// dropped.
				_complaintData = new ComplaintBasicData();
				_complaintData.cCreator = LoginInfo.UserName;
				// The creation and modify dates are parsed from the login's operation date string,
				// and a string that fails to parse ends up wrapped in a BizException by the catch
				// below.
				_complaintData.dCreatDate = DateTime.Parse(LoginInfo.operDate);
				_complaintData.dModifyDate = DateTime.Parse(LoginInfo.operDate);
				// State, object type and level default to base-code ids looked up by category and
				// code, so they pass the non-zero checks in ValidateValues. The default object
				// type person means ValidateValues will also require the detail to be an existing
				// person code.
				_complaintData.bcComplaintStateID = ComplaintPersist.GetBaseCodeID("ComplaintState", "New");
				// Unlike the creation date, the complaint date comes from the machine clock.
				_complaintData.dComplaintDate = DateTime.Now;
				_complaintData.bcComplaintObjectID = ComplaintPersist.GetBaseCodeID("ComplaintObject", "person");
				_complaintData.bcComplaintImportID = ComplaintPersist.GetBaseCodeID("ComplaintImport", "0001");
				_complaintData.bIsValid = true;
			}
			catch(BizException be)
			{
				throw be;
			}
			catch(Exception e)
			{
				throw new BizException(e);
			}

			return _complaintData;
		}
		
		/// <summary>
		/// 保存
		/// </summary>
		/// <returns>返回ComplaintBasicData</returns>
		public ComplaintBasicData Save()
		{
			try
			{
				// ValidateValues only returns missing-field errors; it throws at once for missing
				// referenced rows or lacking permission, and those exceptions stop Save before the
				// collected list is checked.
				MessageErrors errors = ValidateValues();
				if (errors!=null && errors.Count>0)
				{					
					throw new BizException(errors);
				}

				//新建时OID为Null,修改时OID不为Null.
				if (_complaintData.OID!=null)
				{
					// A record that has an OID is an edit, and that OID must still exist in
					// Crm_CusComplaint.
					if (!ValidateExsit())
					{
						throw new BizException("ComplaintMemberNotExsit", "U8.CRM.BO.complaintbo.00145");
					}
				}
				
				if (_complaintData.OID!=null)
				{
					//修改时更新修订人、修改时间
					_complaintData.cRevisor = LoginInfo.UserName;
					// The reviser and modify date are stamped only on edits and before the
					// uniqueness and concurrency checks, so a failed check leaves them set on the
					// held record.
					_complaintData.dModifyDate = DateTime.Parse(LoginInfo.operDate);
				}

				#region 简单验证
				
				if (!ValidateUnique()) 
				{
					throw new BizException("ComplaintMemberNotUnique", "U8.CRM.BO.complaintbo.00146");
				}
				// True means the stored timestamp no longer matches ufts, so the row changed after
				// this copy was loaded.
				if (ValidateIntercurrent()) 
				{
					throw new BizException("ComplaintIntercurrent", "U8.CRM.BO.complaintbo.00147");
				}
				#endregion

				// The returned object replaces the held record, so callers should use the return
				// value rather than their earlier reference.
				_complaintData = ComplaintPersist.Save(_complaintData);
			}
			catch(BizException be)
			{
				throw be;
			}
			catch(Exception e)
			{
				// A database error carrying the custom number in ComplaintCodeUnique means a
				// duplicate code that got past ValidateUnique, and it is reported as the same
				// not-unique error. Any other database error is wrapped as it is.
				if (e!=null && Communal.IsCustomDBErr(e))
				{
					string errNumber = Communal.GetCustomDBErrNumber(e);
					//编号重复
					if (ComplaintCodeUnique.Equals(errNumber))
					{
						throw new BizException("ComplaintMemberNotUnique", "U8.CRM.BO.complaintbo.00146");
					}							
					else
					{
						throw new BizException(e);
					}
				}
				else
				{
					throw new BizException(e);
				}
			}
			return _complaintData;
		}

		/// <summary>
		/// 删除，根据Id
		/// </summary>
		/// <param name="OID">ID</param>
		/// <returns></returns>
		public void Remove(string OID)
		{
			try
			{
				//为空则认为已经删除,直接返回
				if (OID==null)
				{
					// A null id is treated as already deleted and returns without error.
					return;
				}
				
				//装载投诉信息 
				_complaintData = LoadByID(OID);

				//找不到投诉信息则认为已经删除,直接返回
				if(_complaintData.OID==null)
				{
					return;
				}
                
                //非新建和失效状态下不允许删除
                if ( _complaintData.bcComplaintStateID != ComplaintPersist.GetBaseCodeID("ComplaintState",
                    "New") && _complaintData.bcComplaintStateID !=
                    ComplaintPersist.GetBaseCodeID("ComplaintState", "Close"))
				{
                    // Only complaints in state New or Close may be deleted, and each comparison
                    // looks its base-code id up again.
                    throw new BizException("NotAllowDel", "U8.CRM.BO.complaintbo.00148");
				}

				//权限验证
				PermissionEntity entity = new PermissionEntity(OID);
				Permission p = new Permission("Complaint", "W", entity);
				// Deleting needs write permission on this complaint's id.
				if (!AuthService.HasAuth(p))
				{
                    throw new BizException("CustNotAuthed", "U8.CRM.BO.complaintbo.00149");
				}

				//检查引用
				MessageErrors errors = ValidateReferenced();
				if (errors!=null && errors.Count>0)
				{
				    object[] param = null;
                    string refStr = null;

                    try
                    {
                        // Formatting the reference list is best effort: any failure leaves an
                        // empty string, so OpptRefErr is still thrown with its one parameter.
                        refStr = Communal.GetRefStrBizException(new BizException(errors), ","); 
                    }
					catch 
					{
                        refStr = "";
					}

                    param = new object[] { refStr };

                    throw new BizException("OpptRefErr", "U8.CRM.BO.complaintbo.00150", param);
				}
				// The row is removed only after the state, permission and reference checks all
				// pass.
				ComplaintPersist.Remove(OID);
			}
			catch (BizException be)
			{
				throw be;
			}
			catch (Exception e)
			{
				throw new BizException(e);
			}
		}

		/// <summary>
		/// 获取投诉状态
		/// </summary>
		/// <returns></returns>
		public string GetState()
		{
			// The held state id is mapped back to its base code, for example New or Close as
			// Remove compares them.
			return ComplaintPersist.GetBaseCodeCode(_complaintData.bcComplaintStateID);
		}

		#endregion
		
		
		#region 验证
		
		/// <summary>
		/// 验证
		/// </summary>
		/// <returns>返回错误信息：MessageErrors</returns>
		public MessageErrors ValidateValues()
		{
			// Missing-field failures are added under keys such as ComplaintCodeIsNull so several
			// can be reported together, and a blank string counts as null here.
			MessageErrors errors = new MessageErrors();
			MessageError error = null;

			//验证投诉编号
			if (_complaintData.cComplaintCode == null || _complaintData.cComplaintCode.Trim().Length == 0)
			{	
				error = new MessageError("U8.CRM.BO.complaintbo.00153");
				errors.AddError("ComplaintCodeIsNull", error);
			}
				//客户
			if (_complaintData.cCusCode == null || _complaintData.cCusCode.Trim().Length == 0)
			{	
				error = new MessageError("U8.CRM.BO.complaintbo.00154");
				errors.AddError("ComplaintCustIsNull", error);
			}

			//投诉日期
			if (_complaintData.dComplaintDate.CompareTo(DateTime.MinValue) == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00155");
				errors.AddError("ComplaintDateIsNull", error);
			}
			else
			{
				//若处理期限不为空,则处理期限必须大于投诉日期
				if (_complaintData.dComplaintDeadline.CompareTo(DateTime.MinValue) != 0)
				{
					// The deadline is compared only when both dates are set. Equal dates pass, and
					// only a date after the deadline fails, for example a complaint on the 5th
					// with a deadline on the 3rd.
					if (_complaintData.dComplaintDate.CompareTo(_complaintData.dComplaintDeadline) > 0)
					{
						error = new MessageError("U8.CRM.BO.complaintbo.00156");
						errors.AddError("ComplaintDeadlineErr", error);
					}
				}
			}

			//投诉内容		
			if (_complaintData.cComplaintContent == null || _complaintData.cComplaintContent.Trim().Length == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00157");
				errors.AddError("ComplaintContentIsNull", error);
			}

			//投诉渠道
			if (_complaintData.bcComplaintModeID == 0)
			{
				// Mode, level and object type are base-code ids where 0 means unset.
				error = new MessageError("U8.CRM.BO.complaintbo.00158");
				errors.AddError("ComplaintModeIsNull", error);
			}

			//投诉级别
			if (_complaintData.bcComplaintImportID == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00159");
				errors.AddError("ComplaintImportIsNull", error);
			}

			//主管
			if (_complaintData.cSupervisor == null || _complaintData.cSupervisor.Trim().Length == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00160");
				errors.AddError("SupervisorIsNull", error);
			}

			//对象类型
			if (_complaintData.bcComplaintObjectID == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00161");
				errors.AddError("ComplaintObjectIsNull", error);
			}

			//判断对象名称
			if (_complaintData.bcComplaintObjectID != ComplaintPersist.GetBaseCodeID("ComplaintObject", "other"))
			{
				// Any object type other than other needs a detail code. For department, person and
				// inventory that code must exist in the matching table, a department only with
				// bDepEnd=1, and any other type gets no lookup.
				if (_complaintData.cComplaintDetail == null || _complaintData.cComplaintDetail.Trim().Length == 0)
				{
					error = new MessageError("U8.CRM.BO.complaintbo.00162");
					errors.AddError("ComplaintDetailIsNull", error);
				}
				else
				{
					if (_complaintData.bcComplaintObjectID == ComplaintPersist.GetBaseCodeID("ComplaintObject", "department"))
					{
						if (!ComplaintPersist.ValidateExsit("Department", "cDepCode",
                            _complaintData.cComplaintDetail, " bDepEnd=1 "))
						{
                            // Failed existence checks throw at once with the detail code as a
                            // parameter instead of joining the list.
                            throw new BizException("DeptNotExsit", "U8.CRM.BO.complaintbo.00163", new object[] { _complaintData.cComplaintDetail });
						}
					}
					else
					{
						if (_complaintData.bcComplaintObjectID == ComplaintPersist.GetBaseCodeID("ComplaintObject", "person"))
						{
							if (!ComplaintPersist.ValidateExsit("Person", "cPersonCode", _complaintData.cComplaintDetail))
							{
							    throw new BizException("PersonNotExsit", "U8.CRM.BO.complaintbo.00165", new object[] { _complaintData.cComplaintDetail });
							}
						}
						else
						{
							if (_complaintData.bcComplaintObjectID == ComplaintPersist.GetBaseCodeID("ComplaintObject", "inventory"))
							{
								if (!ComplaintPersist.ValidateExsit("Inventory", "cInvCode", _complaintData.cComplaintDetail))
								{
                                    throw new BizException("InvNotExsit", "U8.CRM.BO.complaintbo.00167", new object[] { _complaintData.cComplaintDetail });
								}
							}
						}
					}
				}
			}

			//投诉原因
			if (_complaintData.cReasonCode == null || _complaintData.cReasonCode.Trim().Length == 0)
			{
				error = new MessageError("U8.CRM.BO.complaintbo.00169");
				errors.AddError("ReasonCodeIsNull", error);
			}
			
			//客户
			if (_complaintData.cCusCode != null && _complaintData.cCusCode.Trim().Length > 0)
			{
				// The customer must exist and the user needs write permission on it. This runs
				// only when a code is filled, since a blank one was already reported above.
				if (!ComplaintPersist.ValidateExsit("Customer", "cCusCode", _complaintData.cCusCode))
				{
                    throw new BizException("CusNotExsit", "U8.CRM.BO.complaintbo.00170");
				}

				PermissionEntity cusEntity = new PermissionEntity(_complaintData.cCusCode);
				Permission cusP = new Permission("Customer", "W", cusEntity);
				if (!AuthService.HasAuth(cusP))
				{
                    throw new BizException("CustNotAuthed", "U8.CRM.BO.complaintbo.00171");
				}
			}

			//联系人
			if (_complaintData.ContactID != null && _complaintData.ContactID.Trim().Length > 0)
			{
				// The contact is optional, but when one is given it must exist in Crm_Contact and
				// be writable by the user.
				if (!ComplaintPersist.ValidateExsit("Crm_Contact", "OID", _complaintData.ContactID))
				{
                    throw new BizException("CusNotExsit", "U8.CRM.BO.complaintbo.00172");
				}

				PermissionEntity conEntity = new PermissionEntity(_complaintData.ContactID);
				Permission conP = new Permission("Contact", "W", conEntity);
				if (!AuthService.HasAuth(conP))
				{
                    throw new BizException("CustNotAuthed", "U8.CRM.BO.complaintbo.00173");
				}
			}

			//创建人
			if (_complaintData.OID != null)	//修改时创建人不为空
			{
				// On edits the user also needs write permission on the record's creator.
				PermissionEntity userEntity = new PermissionEntity(_complaintData.cCreator);
				Permission userP = new Permission("User", "W", userEntity);
				if (!AuthService.HasAuth(userP))
				{
                    throw new BizException("CustNotAuthed", "U8.CRM.BO.complaintbo.00174");
				}
			}

			//主管
			if (_complaintData.cSupervisor != null && _complaintData.cSupervisor.Trim().Length > 0)
			{
				// The supervisor and the reason are checked for existence only when filled,
				// because blanks were already added to the list.
				if (!ComplaintPersist.ValidateExsit("Person", "cPersonCode", _complaintData.cSupervisor))
				{
                    throw new BizException("SupervisorNotExsit", "U8.CRM.BO.complaintbo.00175");
				}
			}

			//原因
			if (_complaintData.cReasonCode != null && _complaintData.cReasonCode.Trim().Length > 0)
			{
				if (!ComplaintPersist.ValidateExsit("Reason", "cReasonCode", _complaintData.cReasonCode))
				{
                    throw new BizException("ReasonNotExsit", "U8.CRM.BO.complaintbo.00176");
				}
			}
			return errors;
		}

		/// <summary>
		/// 检查数据是否已存在
		/// </summary>
		/// <returns>
		/// 存在返回true,不存在返回false
		/// </returns>
		public bool ValidateExsit()
		{
			// Save calls this only when OID is set, that is, for edits.
			return ComplaintPersist.ValidateExsit("Crm_CusComplaint", "OID", _complaintData.OID);
		}

		/// <summary>
		/// 检查数据ts 是否被更改过
		/// </summary>
		/// <returns>
		/// 被更改返回true,未被更改返回false
		/// </returns>
		public bool ValidateIntercurrent()
		{
			return ComplaintPersist.ValidateIntercurrent("Crm_CusComplaint", "OID", _complaintData.OID, _complaintData.ufts, true);
		}

		/// <summary>
		/// 检查投诉单是否被引用
		/// </summary>
		/// <returns>
		/// 被引用返回错误信息,不被引用返回null
		/// </returns>
		public MessageErrors ValidateReferenced()
		{
			// Returning null makes Remove treat the complaint as unreferenced.
			return null;
		}

		/// <summary>
		/// 验证唯一性
		/// </summary>
		/// <returns></returns>
		public bool ValidateUnique()
		{
			if (_complaintData.OID == null) //新增的时候
			{
				// A new record's code must be unused anywhere in the table.
				return ComplaintPersist.ValidateUnique("Crm_CusComplaint", "cComplaintCode", _complaintData.cComplaintCode);
			}
			else
			{
				// On an edit the record's own row is excluded by OID. Single quotes in the id are
				// doubled so the SQL literal stays intact, for example a'b becomes a''b.
				return ComplaintPersist.ValidateUnique("Crm_CusComplaint", "cComplaintCode", _complaintData.cComplaintCode, " OID<>N'" + _complaintData.OID.Replace("'", "''") + "'");
			}
		}

		#endregion
		#region 枚举类型定义
		/// <summary>
		/// This is the custom database error number that Save reports as a duplicate complaint
		/// code.
		/// </summary>
		private const string ComplaintCodeUnique = "50001";
		#endregion
	}
}
