/*
 * Builds the SQL Server commands for reading production routings and for moving a routing between
 * statuses 1, 3 and the closed status 4. One factory method returns a filtered SELECT over
 * routings, parts, inventory, change-application and unit tables. Three others return UPDATE
 * commands, each guarded by a WHERE on the current status, so a routing not in the expected status
 * is left untouched and the update affects zero rows. Closing saves the prior status in orgstatus
 * and reopening reads it back, so those two commands work as a pair. Each command is created
 * without a connection or parameter values, and the caller supplies both before executing.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Xml.Serialization;
	using SelsaRo.U8.WELNOREN.DAC;
	
	#region SQLCRoutingBatch

	/// <summary>
	/// Holds only factory methods, and each call builds a fresh SqlCommand, so callers never share
	/// parameter state between commands.
	/// </summary>
	public class SQLCRoutingBatch : SqlCmdCollection
	{
		#region Constructor

		public SQLCRoutingBatch()
        {
        }
		#endregion

		#region Methods for internal use
 
		/// <summary>
		/// Returns the routing list query with 33 unset parameters; every one must be given a value
		/// before execution, since the SQL references them all.
		/// </summary>
		protected SqlCommand _newGetPRoutings()
		#region newmethodbody
		{
			SqlCommand commGetPRoutings;
			// Part, inventory and routing rows are inner-joined, so a routing without a linked
			// part or inventory item is dropped, while the change-application and unit joins are
			// outer and leave those columns NULL when absent. RountingType and Status are returned
			// as text codes; any status other than 1 or 3 is reported as '4'. Each range filter is
			// start-inclusive, and an empty end string removes its upper bound. With SInvCode 'A'
			// and EInvCode '', every InvCode from 'A' upward passes. A NULL value in a filtered
			// column fails its comparison, so that row drops out.
			commGetPRoutings = new SqlCommand("SELECT '' AS selcol,"
				+ "RountingType = (case when sfc_prouting.RountingType = 1 then '1' else '2' end),"
				+ "inventory.cInvCode AS InvCode,"
				+ "inventory.cInvAddCode AS InvAddCode,"
				+ "inventory.cInvName AS InvName,"
				+ "	inventory.cInvStd AS InvStd,"
				+ "bas_part.cBasEngineerFigNo AS BasEngineerFigNo,"
				+ "Inventory.cComUnitCode AS InvUnitCode,ComputationUnit.cComUnitName AS InvUnitName,"
				+ "sfc_prouting.PRoutingId AS PRoutingId,"
				+ "	bas_part.Free1 AS InvFree_1,"
				+ "bas_part.Free2 AS InvFree_2,"
				+ "bas_part.Free3 AS InvFree_3,"
				+ "bas_part.Free4 AS InvFree_4,"
				+ "bas_part.Free5 AS InvFree_5,"
				+ "	bas_part.Free6 AS InvFree_6,"
				+ "bas_part.Free7 AS InvFree_7,"
				+ "bas_part.Free8 AS InvFree_8,"
				+ "bas_part.Free9 AS InvFree_9,"
				+ "bas_part.Free10 AS InvFree_10,"
				+ "	inventory.cInvDefine1 AS InvDefine_1,"
				+ "inventory.cInvDefine2 AS InvDefine_2,"
				+ "inventory.cInvDefine3 AS InvDefine_3,"
				+ "inventory.cInvDefine4 AS InvDefine_4,"
				+ "	inventory.cInvDefine5 AS InvDefine_5,"
				+ "inventory.cInvDefine6 AS InvDefine_6,"
				+ "inventory.cInvDefine7 AS InvDefine_7,"
				+ "inventory.cInvDefine8 AS InvDefine_8,"
				+ "	inventory.cInvDefine9 AS InvDefine_9,"
				+ "inventory.cInvDefine10 AS InvDefine_10,"
				+ "inventory.cInvDefine11 AS InvDefine_11,"
				+ "inventory.cInvDefine12 AS InvDefine_12,"
				+ "	inventory.cInvDefine13 AS InvDefine_13,"
				+ "inventory.cInvDefine14 AS InvDefine_14,"
				+ "inventory.cInvDefine15 AS InvDefine_15,"
				+ "inventory.cInvDefine16 AS InvDefine_16,"
				+ "	sfc_prouting.Version AS Version,"
				+ "sfc_prouting.VersionDesc AS VersionDesc,"
				+ "sfc_prouting.VersionEffDate AS VersionEffDate,"
				+ "sfc_prouting.IdentCode AS IdentCode,"
				+ "sfc_prouting.IdentDesc AS IdentDesc,"
				+ "	ecn_ecnapply.DocCode as ApplyCode,"
				+ "ecn_ecnapplydetail.SortSeq as ApplySeq,"
				+ "Status = (case when sfc_prouting.Status = 1 then '1' when sfc_prouting.Status = 3 then '3' else '4' end),"
				+ "sfc_prouting.orgStatus AS OrgStatus, "
				+ "	sfc_prouting.Define1 AS Define_1, sfc_prouting.Define2 AS Define_2, sfc_prouting.Define3 AS Define_3,"
				+ " sfc_prouting.Define4 AS Define_4,"
				+ "	sfc_prouting.Define5 AS Define_5,"
				+ "sfc_prouting.Define6 AS Define_6, sfc_prouting.Define7 AS Define_7, sfc_prouting.Define8 AS Define_8,"
				+ "	sfc_prouting.Define9 AS Define_9, sfc_prouting.Define10 AS Define_10,"
				+ "sfc_prouting.Define11 AS Define_11, sfc_prouting.Define12 AS Define_12,"
				+ "	sfc_prouting.Define13 AS Define_13, sfc_prouting.Define14 AS Define_14, sfc_prouting.Define15 AS Define_15,"
				+ " sfc_prouting.Define16 AS Define_16, "
				+ "	sfc_prouting.CreateUser AS CreateUser,"
				+ "sfc_prouting.CreateDate AS CreateDate,"
				+ "sfc_prouting.ModifyUser AS ModifyUser,"
				+ "sfc_prouting.ModifyDate AS ModifyDate,"
				+ "sfc_prouting.VTid AS VTId, "
				+ "	sfc_prouting.CreateTime AS CreateTime,"
				+ "sfc_prouting.CloseDate AS CloseDate,"
				+ "sfc_prouting.ModifyTime AS ModifyTime,"
				+ "sfc_prouting.RelsDate AS RelsDate,"
				+ "sfc_prouting.RelsUser AS RelsUser,"
				+ "sfc_prouting.CloseUser AS CloseUser,"
				+ "sfc_prouting.RelsTime AS RelsTime,"
				+ "sfc_prouting.CloseTime AS CloseTime "
				+ "	FROM sfc_prouting INNER JOIN sfc_proutingpart on sfc_proutingpart.PRoutingId = sfc_prouting.PRoutingId INNER"
				+ " JOIN bas_part on bas_part.PartId = sfc_proutingpart.PartId "
				+ "	INNER JOIN inventory on inventory.cInvCode = bas_part.InvCode LEFT OUTER JOIN ecn_ecnapplydetail on "
				+ "ecn_ecnapplydetail.ApplyDId = sfc_prouting.ApplyDId "
				+ "	LEFT OUTER JOIN ecn_ecnapply on ecn_ecnapply.ApplyId = ecn_ecnapplydetail.ApplyId LEFT OUTER JOIN "
				+ "ComputationUnit on ComputationUnit.cComunitCode = Inventory.cComUnitCode  "
				+ "Where sfc_proutingpart.SharingPartId = 0 and bas_part.InvCode >= @SInvCode and ( bas_part.InvCode <= @EInvCode or @EInvCode = '' )"
				+ "	and (sfc_prouting.RountingType = @PRType or sfc_prouting.RountingType = @SRType )"
				+ "	and bas_part.Free1 >= @SFree1 and ( bas_part.Free1 <= @EFree1 or @EFree1 = '' )"
				+ "	and bas_part.Free2 >= @SFree2 and ( bas_part.Free2 <= @EFree2 or @EFree2 = '' )"
				+ "	and bas_part.Free3 >= @SFree3 and ( bas_part.Free3 <= @EFree3 or @EFree3 = '' )"
				+ "	and bas_part.Free4 >= @SFree4 and ( bas_part.Free4 <= @EFree4 or @EFree4 = '' )"
				+ "	and bas_part.Free5 >= @SFree5 and ( bas_part.Free5 <= @EFree5 or @EFree5 = '' )"
				+ "	and bas_part.Free6 >= @SFree6 and ( bas_part.Free6 <= @EFree6 or @EFree6 = '' )"
				+ "	and bas_part.Free7 >= @SFree7 and ( bas_part.Free7 <= @EFree7 or @EFree7 = '' )"
				+ "	and bas_part.Free8 >= @SFree8 and ( bas_part.Free8 <= @EFree8 or @EFree8 = '' )"
				+ "	and bas_part.Free9 >= @SFree9 and ( bas_part.Free9 <= @EFree9 or @EFree9 = '' )"
				+ "	and bas_part.Free10 >= @SFree10 and ( bas_part.Free10 <= @EFree10 or @EFree10 = '' )"
				+ "	and (( sfc_prouting.RountingType = 1 and sfc_prouting.Version >= @SVersion and ( @EVersion = -1 or sfc_prouting.Version <= @EVersion )"
				+ "	and sfc_prouting.VersionEffDate >= @SVersionEffDate and ( sfc_prouting.VersionEffDate <= @EVersionEffDate or @EVersionEffDate = '2099-12-31' )) "
				+ "	or ( sfc_prouting.RountingType = 2 and sfc_prouting.IdentCode >= @SIdentCode and ( sfc_prouting.IdentCode <= @EIdentCode or @EIdentCode = '' ))) "
				+ "	and (sfc_prouting.Status = @StatusNA or sfc_prouting.Status = @StatusOP  or sfc_prouting.Status = @StatusCL) order by "
				+ "RountingType,InvCode,Version,IdentCode ");
			
			// The positional arguments are name, type, size, direction, nullability, precision,
			// scale, source column, row version and value. The source column matches the name
			// without '@', and the value starts as null, so it must be set before the command
			// runs.
			commGetPRoutings.Parameters.Add(new SqlParameter("@SInvCode", SqlDbType.NVarChar,30, ParameterDirection.Input,true,0,0,@"SInvCode", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EInvCode", SqlDbType.NVarChar,30, ParameterDirection.Input,true,0,0,@"EInvCode", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree1", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree1", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree1", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree1", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree2", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree2", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree2", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree2", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree3", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree3", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree3", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree3", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree4", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree4", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree4", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree4", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree5", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree5", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree5", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree5", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree6", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree6", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree6", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree6", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree7", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree7", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree7", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree7", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree8", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree8", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree8", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree8", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree9", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree9", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree9", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree9", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SFree10", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SFree10", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EFree10", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EFree10", DataRowVersion.Current,null));
			// The query accepts either of two routing type codes, so passing the same value in
			// both narrows the result to one type. Rows of type 1 are then checked against the
			// version and effective-date ranges, and rows of type 2 against the IdentCode range.
			commGetPRoutings.Parameters.Add(new SqlParameter("@PRType", SqlDbType.TinyInt,1, ParameterDirection.Input,false,3,0,@"PRType", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SRType", SqlDbType.TinyInt,1, ParameterDirection.Input,false,3,0,@"SRType", DataRowVersion.Current,null));
			// An EVersion of -1 turns off the upper version bound, and SVersion still applies as
			// an inclusive lower bound.
			commGetPRoutings.Parameters.Add(new SqlParameter("@SVersion", SqlDbType.Int,4, ParameterDirection.Input,true,10,0,@"SVersion", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EVersion", SqlDbType.Int,4, ParameterDirection.Input,true,10,0,@"EVersion", DataRowVersion.Current,null));
			// The end date disables its bound only when it equals the date literal written in the
			// query text, so any other value acts as a real inclusive upper limit.
			commGetPRoutings.Parameters.Add(new SqlParameter("@SVersionEffDate", SqlDbType.DateTime,8, ParameterDirection.Input,true,23,3,@"SVersionEffDate", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EVersionEffDate", SqlDbType.DateTime,8, ParameterDirection.Input,true,23,3,@"EVersionEffDate", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@SIdentCode", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"SIdentCode", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@EIdentCode", SqlDbType.NVarChar,20, ParameterDirection.Input,true,0,0,@"EIdentCode", DataRowVersion.Current,null));
			// Three status slots are ORed. To ask for fewer statuses, repeat one value in the
			// unused slots. A status not given in any slot is excluded.
			commGetPRoutings.Parameters.Add(new SqlParameter("@StatusNA", SqlDbType.TinyInt,1, ParameterDirection.Input,true,3,0,@"StatusNA", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@StatusOP", SqlDbType.TinyInt,1, ParameterDirection.Input,true,3,0,@"StatusOP", DataRowVersion.Current,null));
			commGetPRoutings.Parameters.Add(new SqlParameter("@StatusCL", SqlDbType.TinyInt,1, ParameterDirection.Input,true,3,0,@"StatusCL", DataRowVersion.Current,null));
			return commGetPRoutings;
		}
		#endregion
			
		protected SqlCommand _newChangeRoutingStatusNAOP()
		#region newmethodbody
		{
			SqlCommand commChangeRoutingStatusNAOP;
			// Release user, date and time are filled only when the new status is 3 and are cleared
			// for any other status. For example, 1 to 3 stamps the release with @ModifyUser and
			// @ModifyDate, and 3 to 1 sets all three to NULL. ModifyTime and RelsTime come from
			// the server clock, not from the caller.
			commChangeRoutingStatusNAOP = new SqlCommand("update sfc_prouting set "
				+ "status = @NewStatus,"
				+ "VersionEndDate = VersionEffDate,"
				+ "ModifyUser = @ModifyUser,"
				+ "ModifyDate = @ModifyDate,"
				+ "ModifyTime = getdate(),"
				+ "RelsUser = case @NewStatus when 3 then @ModifyUser else null end,"
				+ "RelsDate = case @NewStatus when 3 then @ModifyDate else null end,"
				+ "RelsTime = case @NewStatus when 3 then getdate() else null end "
				+ "where proutingid = @RoutingId and status = @OrgStatus ");
		
			// These parameters carry only a type. The NVarChar size is therefore taken from
			// whatever value the caller assigns.
			commChangeRoutingStatusNAOP.Parameters.Add(new SqlParameter("@RoutingId", SqlDbType.Int));
			commChangeRoutingStatusNAOP.Parameters.Add(new SqlParameter("@NewStatus", SqlDbType.Int));
			commChangeRoutingStatusNAOP.Parameters.Add(new SqlParameter("@OrgStatus", SqlDbType.Int));
			commChangeRoutingStatusNAOP.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar));
			commChangeRoutingStatusNAOP.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime));
			return commChangeRoutingStatusNAOP;
		}
		#endregion
			
		/// <summary>
		/// Closes a routing that is in status 1 or 3 and records the closing user, date and server
		/// time. Rows already in status 4 do not match, so closing twice leaves the first saved
		/// orgstatus intact.
		/// </summary>
		protected SqlCommand _newChangeRoutingStatusNAOPToCL()
		#region newmethodbody
		{
			SqlCommand commChangeRoutingStatusNAOPToCL;
			// SQL Server evaluates every SET expression against the row as it was before the
			// update. Because of that, orgstatus receives the old status even though status is
			// assigned 4 in the same statement, and reordering these assignments changes nothing.
			commChangeRoutingStatusNAOPToCL = new SqlCommand("update sfc_prouting set "
				+ "orgstatus = status,"
				+ "status = 4,"
				+ "VersionEndDate = VersionEffDate,"
				+ "ModifyUser = @ModifyUser,"
				+ "ModifyDate = @ModifyDate,"
				+ "ModifyTime = getdate(),"
				+ "RelsUser = null,"
				+ "RelsDate = null,"
				+ "RelsTime = null,"
				+ "CloseUser = @ModifyUser,"
				+ "CloseDate = @ModifyDate,"
				+ "CloseTime = getdate() "
				+ "where proutingid = @RoutingId and status in (1,3) ");
			// The new status is fixed at 4 in the SQL, so only the row id and the audit values are
			// passed in.
			commChangeRoutingStatusNAOPToCL.Parameters.Add(new SqlParameter("@RoutingId", SqlDbType.Int));
			commChangeRoutingStatusNAOPToCL.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar));
			commChangeRoutingStatusNAOPToCL.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime));
			return commChangeRoutingStatusNAOPToCL;
		}
		#endregion
			
		/// <summary>
		/// Reopens a closed routing by restoring the status saved in orgstatus. It matches only
		/// rows in status 4, so it undoes the close command above.
		/// </summary>
		protected SqlCommand _newChangeRoutingStatusCLToNAOP()
		#region newmethodbody
		{
			SqlCommand commChangeRoutingStatusCLToNAOP;
			// Every CASE here reads orgstatus as it was before this update, even though orgstatus
			// is set to NULL in the same statement. For example, a routing closed from 3 returns
			// to 3 and is stamped as released by the reopening user, not by the original releaser.
			// A routing closed from 1 returns to 1 with its release fields cleared.
			commChangeRoutingStatusCLToNAOP = new SqlCommand("update sfc_prouting set "
				+ "status = orgstatus,"
				+ "orgstatus = null,"
				+ "VersionEndDate = VersionEffDate,"
				+ "ModifyUser = @ModifyUser,"
				+ "ModifyDate = @ModifyDate,"
				+ "ModifyTime = getdate(),"
				+ "RelsUser = case orgstatus when 3 then @ModifyUser else null end,"
				+ "RelsDate = case orgstatus when 3 then @ModifyDate else null end,"
				+ "RelsTime = case orgstatus when 3 then getdate() else null end,"
				+ "CloseUser = null,"
				+ "CloseDate = null,"
				+ "CloseTime = null "
				+ "where proutingid = @RoutingId and status = 4 ");
			// Same three parameters as the close command, so a caller can fill both commands the
			// same way.
			commChangeRoutingStatusCLToNAOP.Parameters.Add(new SqlParameter("@RoutingId", SqlDbType.Int));
			commChangeRoutingStatusCLToNAOP.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar));
			commChangeRoutingStatusCLToNAOP.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime));
			return commChangeRoutingStatusCLToNAOP;
		}
		#endregion
			
		#endregion

	}
	#endregion
}
