/*
 * Builds parameterized SELECT commands that each look up records of one kind by a code or an
 * integer id, grouped by region. Every method returns a new SqlCommand that has only its SQL text
 * and input parameters set, with no connection, transaction or parameter value. The caller must
 * attach a connection, assign each parameter's Value and execute the command. Most queries read
 * with the nolock hint, so they can return uncommitted rows. The metric unit queries do not use
 * that hint.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
	/// <summary>
	/// Every factory method is protected, so only this class or a subclass can call it, and each
	/// call yields a separate command object.
	/// </summary>
	public class SQLC870 : SqlCmdCollection
	{
		
		public SQLC870()
		{
		}
		#region SelsaRo.U8.WELNOREN.BAS.UserReason
		protected SqlCommand _newDefaultSelectReason()
		{
			// The nolock hint lets this read run without waiting on locks held by writers, at the
			// cost of possibly seeing uncommitted reason rows.
			SqlCommand selectCmd = new SqlCommand( "SELECT cReasonCode, cReasonName, iReasontype, cReasonMemo FROM Reason with(nolock) WHERE cReasonCode = @ReasonCode" );
			// The parameter's Value starts as null, so the caller must set the reason code before
			// executing. The size of 10 means a longer string is cut to 10 characters when sent.
			selectCmd.Parameters.Add( new SqlParameter( "@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, false, 0, 0, "cReasonCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.BAS.CRule
		protected SqlCommand _newDefaultSelectCrule()
		{
			SqlCommand selectCmd = new SqlCommand( "SELECT CruleCode, CruleName FROM QMRANDORCHECK with(nolock) WHERE CruleCode = @CruleCode" );
			selectCmd.Parameters.Add( new SqlParameter( "@CruleCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, false, 0, 0, "CruleCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.BAS.AccountTitle
		protected SqlCommand _newDefaultSelectCode()
		{
			// Returns the full column set of the code table for one account code, matched on
			// ccode.
			SqlCommand selectCmd = new SqlCommand( "SELECT i_id, cclass, cclass_engl, cclassany, cclassany_engl, ccode, ccode_name, ccode_engl, igrade, bproperty, cbook_type, cbook_type_engl, chelp, cexch_name, cmeasure, bperson, bcus, bsup, bdept, bitem, cass_item, br, be, cgather, bend, bexchange, bcash, bbank, bused, bd_c, dbegin, dend, itrans, bclose, cother, iotherused, bcDefine1, bcDefine2, bcDefine3, bcDefine4, bcDefine5, bcDefine6, bcDefine7, bcDefine8, bcDefine9, bcDefine10, iViewItem, bGCJS, bCashItem, pubufts, bcDefine11, bcDefine12, bcDefine13, bcDefine14, bcDefine15, bcDefine16, bReport, cUserDefineType FROM code with(nolock) WHERE ccode = @CCode " );
			// Size 15 caps the account code sent to 15 characters.
			selectCmd.Parameters.Add( new SqlParameter( "@CCode", SqlDbType.NVarChar, 15, ParameterDirection.Input, false, 0, 0, "ccode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.BAS.DigestDefine
		protected SqlCommand _newDefaultSelectDigest()
		{
			// The key is the text column cid rather than the integer i_id, and the parameter below
			// allows at most 6 characters.
			SqlCommand selectCmd = new SqlCommand( "SELECT i_id, cid, ctext, ccode, pubufts FROM GL_bdigest with(nolock) WHERE cid = @ID " );
			selectCmd.Parameters.Add( new SqlParameter( "@ID", SqlDbType.NVarChar, 6, ParameterDirection.Input, false, 0, 0, "cid", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.MPS.ATP
		protected SqlCommand _newRetrieveATPRuleByCode()
		{
			SqlCommand selectCmd=null;
			// The aliases repeat the column names, so the result columns keep the table's own
			// names. Only the WHERE clause differs from the id-based query below.
			selectCmd = new SqlCommand("SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " + 
				" FROM mps_atp ATPRule with(nolock) "+
				"WHERE ATPCode = @ATPCode"
				);
			// The source column "ATPCode" matches the selected column name, so this parameter
			// lines up with the result column of the same name.
			selectCmd.Parameters.Add( new SqlParameter( "@ATPCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, 10, 0, "ATPCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		protected SqlCommand _newDefaultSelectATPRule()
		{
			SqlCommand selectCmd=null;
			// Selects the same columns as the code-based lookup above, but matches on the integer
			// key ATPId.
			selectCmd = new SqlCommand("SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag " + 
				", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
				" FROM mps_atp ATPRule with(nolock) "+
				"WHERE ATPId = @ATPId"
				);
			// Int with size 4 corresponds to SQL Server's 4-byte int type.
			selectCmd.Parameters.Add( new SqlParameter( "@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "ATPId", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.MPS.PlanMode
		protected SqlCommand _newRetrievePlanCodeByCode()
		{
			SqlCommand selectCmd=null;
			// Looks up a plan code row by its text code. The next method reads the same columns by
			// the integer PlanCodeId.
			selectCmd = new SqlCommand("SELECT PlanCodeId AS PlanCodeId, PlanCode AS PlanCode, Description AS Description, PlanType AS PlanType,DefPlanFlag AS DefPlanFlag " + 
				", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
				" FROM mps_plancode PlanCode with(nolock) "+
				"WHERE PlanCode = @PlanCode"
				);
			selectCmd.Parameters.Add( new SqlParameter( "@PlanCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, 10, 0, "PlanCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		protected SqlCommand _newDefaultSelectPlanCode()
		{
			SqlCommand selectCmd=null;
			selectCmd = new SqlCommand("SELECT PlanCodeId AS PlanCodeId, PlanCode AS PlanCode, Description AS Description, PlanType AS PlanType,DefPlanFlag AS DefPlanFlag " + 
				", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts" +
				" FROM mps_plancode PlanCode with(nolock) "+
				"WHERE PlanCodeId = @PlanCodeId"
				);
			// As with the ATP pair, only the key column and its SqlDbType change between the two
			// plan code lookups.
			selectCmd.Parameters.Add( new SqlParameter( "@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "PlanCodeId", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		#endregion
		
		#region SelsaRo.U8.WELNOREN.MPS.Measure
		protected SqlCommand _newDefaultSelectMetricGroup()
		{
			SqlCommand selectCmd=null;
			// The aliases drop the c/i prefixes, so result columns are named GroupCode, GroupName
			// and GroupType. The parameter's source column names the alias, not cGroupCode.
			selectCmd = new SqlCommand("SELECT cGroupCode AS GroupCode, cGroupName AS GroupName, iGroupType AS GroupType" +
				" FROM ComputationGroup MetricGroup with(nolock) "+
				"WHERE cGroupCode = @GroupCode"
				);
			selectCmd.Parameters.Add( new SqlParameter( "@GroupCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 35, 0, "GroupCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		protected SqlCommand _newDefaultSelectMetricGroupUnit()
		{
			SqlCommand selectCmd=null;
			// Unlike the lookups above, this read has no nolock hint, so it can wait on locks. It
			// returns every unit in the group. coalesce turns a null iChangRate into 1.0, so a
			// unit with no stored rate reports a ChangeRate of 1.0. Distinct removes only rows
			// that are identical in all selected columns.
			selectCmd = new SqlCommand("SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural" +
				" FROM ComputationUnit MetricUnit " +
				"WHERE cGroupCode = @GroupCode "
				);
			selectCmd.Parameters.Add( new SqlParameter( "@GroupCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 35, 0, "GroupCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		protected SqlCommand _newDefaultSelectMetricUnit()
		{
			SqlCommand selectCmd=null;
			// Filters on the unit code alone, so if the same unit code exists in two groups, both
			// rows come back.
			selectCmd = new SqlCommand("SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural" +
				" FROM ComputationUnit MetricUnit " +
				"WHERE cComunitCode = @UnitCode");
			selectCmd.Parameters.Add( new SqlParameter( "@UnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 35, 0, "UnitCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}

		/// <summary>
		/// Narrows the unit lookup to one group and one unit code, so it matches the pairing the
		/// two queries above use separately.
		/// </summary>
		protected SqlCommand _newRetrieveMetricUnitByGroupAndCode()
		{
			SqlCommand selectCmd=null;
			selectCmd = new SqlCommand("SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural" +
				" FROM ComputationUnit MetricUnit "+
				"WHERE cGroupCode = @GroupCode AND cComunitCode = @UnitCode"
				);
			// SqlClient binds parameters by name, so the order in which @GroupCode and @UnitCode
			// are added does not have to follow their order in the SQL.
			selectCmd.Parameters.Add( new SqlParameter( "@GroupCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 35, 0, "GroupCode", DataRowVersion.Default, null ) );
			selectCmd.Parameters.Add( new SqlParameter( "@UnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 35, 0, "UnitCode", DataRowVersion.Default, null ) );
			return selectCmd;
		}
		#endregion
	}
}
