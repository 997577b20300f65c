/*
 * Builds parameterized SQL Server commands that read and write one bill of materials spread over
 * five tables: the ecn_bom row, its ecn_opcomponent component rows, and the location, substitute
 * and option rows hanging off each component. For the header, parent, component, location,
 * substitute and option data the class offers select, insert, update and delete factories. Their
 * parameters name source columns and row versions, so a data adapter can fill tables for one
 * EBomId and later write back added, modified and deleted rows. Most updates and deletes match on
 * the key plus the Ufts timestamp returned by the selects. A last group of commands finds the
 * first, previous, next or last EBomId for record browsing.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{ 
    /// <summary>
    /// Holds no fields; every factory method creates a new SqlCommand with only its text and
    /// parameters set, so the caller must attach a connection and any transaction before executing
    /// it.
    /// </summary>
    public class SQLCEcnSubstituteBom : global::SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
	/// <summary>
	/// Nothing is initialised here, so the class has no state between calls and two commands from
	/// the same instance never share parameter objects.
	/// </summary>
	public  SQLCEcnSubstituteBom()
	{

	}
	/// <summary>
	/// Loads the single ecn_bom row for one EBomId into the shape the insert and update commands
	/// below expect. The key column is renamed to BomId, so the filled table's key column is BomId
	/// even though the database column is EBomId. Ufts is returned so its loaded value can later
	/// serve as the original version in the concurrency checks of the update and delete commands.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectStandardBom()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		// "VersionEndDate = null" is T-SQL alias syntax, so the result always has a VersionEndDate
		// column whose value is NULL, whatever the table stores; no insert or update here writes
		// that column back.
		result = new global::System.Data.SqlClient.SqlCommand("SELECT EBomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = null, IdentCode AS IdentCode, IdentDesc AS IdentDesc , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,VTid FROM ecn_bom StandardBom WHERE (EBomId = @EBomId)");

	// This parameter is not bound to a row when filling, so the caller must set its Value to the
	// wanted EBomId first; SqlClient rejects a command whose parameter Value was never set.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Adds one ecn_bom row from a data row whose key column is BomId. The key value is written
	/// into EBomId by this statement itself, so it must already be assigned in the row before the
	/// adapter runs the insert; the database does not generate it here.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertStandardBom()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("INSERT INTO ecn_bom(EBomId,BomType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 ,VTid) values (@BomId,@BomType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 ,@VTid ) ");

		// Uses the Default row version, which for an added row is its current value; the source
		// column is BomId, matching the alias used by the select above.
		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Default, null));

		// TinyInt and not nullable: BomType must hold a value from 0 to 255, otherwise conversion
		// or the insert fails.
		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", global::System.Data.DataRowVersion.Current, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Version", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Version", global::System.Data.DataRowVersion.Current, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VersionDesc", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "VersionDesc", global::System.Data.DataRowVersion.Current, null));

		// DateTime parameter with precision 23 and scale 3 matches SQL Server datetime, which
		// stores time to roughly a third of a millisecond.
		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VersionEffDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "VersionEffDate", global::System.Data.DataRowVersion.Current, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IdentCode", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "IdentCode", global::System.Data.DataRowVersion.Current, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IdentDesc", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "IdentDesc", global::System.Data.DataRowVersion.Current, null));
result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VTid", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "VTid", global::System.Data.DataRowVersion.Current, null));
// The statement also names @CreateDate to @UpdCount and @Define1 to @Define16, which are not added
// above, so executing the command depends on these two helper calls adding parameters with exactly
// those names.
CommonCMDParameters.Add_Define_Head(result);
CommonCMDParameters.Add_ModifyLog(result);

		return result;
	}
	/// <summary>
	/// Rewrites an existing ecn_bom row under optimistic concurrency. The WHERE clause compares the
	/// row's original BomId and original Ufts, so if anyone changed the row after it was loaded its
	/// timestamp differs, no row matches and zero rows are affected; a data adapter reports that as
	/// a concurrency failure instead of overwriting the newer data. EBomId itself is not in the SET
	/// list, so the key can never be changed through this command.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateStandardBom()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		// The SET list also writes CreateDate, CreateTime and CreateUser, so the values held in
		// the data row for those columns replace the stored ones on every update.
		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_bom SET BomType = @BomType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, IdentCode = @IdentCode, IdentDesc = @IdentDesc , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16  WHERE (EBomId = @BomId) AND (Ufts = @Ufts) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Version", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Version", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VersionDesc", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "VersionDesc", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VersionEffDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "VersionEffDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IdentCode", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "IdentCode", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IdentDesc", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "IdentDesc", global::System.Data.DataRowVersion.Current, null));

	// Original version: if the BomId value in the data row was edited, the WHERE clause still
	// targets the row as it was loaded.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Original, null));

	// The rowversion read by the select. Example: the row is loaded with Ufts A, another session
	// updates it so the server stores Ufts B; this command then sends A, the WHERE finds nothing
	// and the update is skipped.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@VTid", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "VTid", global::System.Data.DataRowVersion.Current, null));
    // Same two helper calls as the insert, supplying the audit and Define1 to Define16 parameters
    // named in the SET list.
    CommonCMDParameters.Add_Define_Head(result);
    CommonCMDParameters.Add_ModifyLog(result);	
		return result;
	}
	/// <summary>
	/// Removes one ecn_bom row, but only when both its key and its Ufts still equal the values that
	/// were loaded; a changed row is left untouched and zero rows are affected.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteStandardBom()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("DELETE FROM ecn_bom WHERE (EBomId = @BomId) AND (Ufts = @Ufts)");

		// Deleted data rows expose only their Original version, so both parameters must read
		// Original; asking a deleted row for its Current value throws.
		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Original, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}
	/// <summary>
	/// Reads the parent data of a BOM, which is kept as columns of the same ecn_bom row rather than
	/// in a separate table. One EBomId yields at most one row, shaped with BomId, ParentId,
	/// ParentScrap and Ufts.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectBomParent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		// AutoId is the constant string '0' on every returned row, giving the filled table an
		// AutoId column without storing one in ecn_bom.
		result = new global::System.Data.SqlClient.SqlCommand("SELECT '0' as AutoId,EBomId AS BomId, ParentId AS ParentId, ParentScrap AS ParentScrap,Ufts AS Ufts FROM ecn_bom BomParent WHERE (EBomId = @EBomId)");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Despite being the insert factory, this issues an UPDATE, because the parent columns live on
	/// the ecn_bom row. That row must already exist, so the ecn_bom insert has to run before this
	/// one; otherwise the WHERE matches nothing and zero rows are affected. No timestamp is
	/// checked.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertBomParent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)");

	// Uses the Current version, unlike the update factory below, since an added row has no
	// original key value.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ParentId", global::System.Data.DataRowVersion.Current, null));

	// Decimal with precision 20 and scale 6: up to 14 digits before the decimal point and 6 after,
	// so 12345678901234.123456 is the widest value that fits.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentScrap", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "ParentScrap", global::System.Data.DataRowVersion.Current, null));

		return result;
	}
	/// <summary>
	/// Changes ParentId and ParentScrap on an existing ecn_bom row, locating it by the BomId value
	/// as originally loaded. The WHERE clause has no Ufts test, so these two columns are written
	/// whatever else changed on the row since loading.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateBomParent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ParentId", global::System.Data.DataRowVersion.Current, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentScrap", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "ParentScrap", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteBomParent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
				
		result = new global::System.Data.SqlClient.SqlCommand("");
        		
		return result;
	}
	/// <summary>
	/// Loads every component row of one BOM, ordered by SortSeq so the filled table keeps the
	/// stored sequence. EBomId is renamed to BomId to match the insert and update commands. Besides
	/// the stored columns it returns a computed SubFlag that the insert and update statements below
	/// never write back.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectComponent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		// SubFlag is 1 when the component has at least one ecn_opcomponentsub row and 0 otherwise.
		// Example: with two substitute rows the TOP 1 subquery returns 1; with none it returns
		// NULL, which ISNULL turns into 0.
		result = new global::System.Data.SqlClient.SqlCommand("SELECT OpComponentId AS OpComponentId, EBomId AS BomId, SortSeq AS SortSeq, OpSeq AS OpSeq, ComponentId AS ComponentId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, Ufts AS Ufts, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , Remark, ISNULL((Select Top 1 1 from ecn_opcomponentsub where ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId),0) as SubFlag FROM ecn_opcomponent WHERE (EBomId = @EBomId) order by SortSeq");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Adds one ecn_opcomponent row. OpComponentId and the owning BomId come from the data row and
	/// are written explicitly, so both must be set before the insert runs; BomId is stored into the
	/// EBomId column.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertComponent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("INSERT INTO ecn_opcomponent(OpComponentId,EBomId, SortSeq, OpSeq, ComponentId, EffBegDate, EffEndDate, FVFlag, BaseQtyN, BaseQtyD, CompScrap, ByproductFlag, OptionsId,AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , Remark) values (@OpComponentId,@BomId, @SortSeq, @OpSeq, @ComponentId, @EffBegDate, @EffEndDate, @FVFlag, @BaseQtyN, @BaseQtyD, @CompScrap, @ByproductFlag, @OptionsId, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @ProductType , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 ,@Remark) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SortSeq", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", global::System.Data.DataRowVersion.Current, null));

	// NChar of length 4 holds the operation sequence as fixed-width text, not as a number.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpSeq", global::System.Data.SqlDbType.NChar, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "OpSeq", global::System.Data.DataRowVersion.Current, null));

	// Not nullable: every component row must name a ComponentId before it is written.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffBegDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffBegDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffEndDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffEndDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@FVFlag", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "FVFlag", global::System.Data.DataRowVersion.Current, null));

	// Precision 28 and scale 6: up to 22 integer digits and 6 decimal places for each of BaseQtyN
	// and BaseQtyD.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BaseQtyN", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(28)), ((byte)(6)), "BaseQtyN", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BaseQtyD", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(28)), ((byte)(6)), "BaseQtyD", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CompScrap", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "CompScrap", global::System.Data.DataRowVersion.Current, null));

	// Bit: the flag is stored as 0 or 1, and a DBNull value stores NULL since the parameter is
	// nullable.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ByproductFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ByproductFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Current, null));

		return result;
	}
	/// <summary>
	/// Rewrites one component row, matched by OpComponentId and the Ufts read at load time, so a
	/// row changed elsewhere is skipped with zero rows affected. EBomId is in the SET list, so
	/// changing BomId in the data row moves the component to another BOM.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateComponent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_opcomponent SET EBomId = @BomId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, CompScrap = @CompScrap, ByproductFlag = @ByproductFlag, OptionsId = @OptionsId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, AuxBaseQtyN = @AuxBaseQtyN, ProductType = @ProductType , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , Remark = @Remark WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts) ");

	// Default version: for a modified row this resolves to the current value, so the WHERE clause
	// uses the key as it now stands in the row, unlike the Original versions used for Ufts and by
	// the delete.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Default, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SortSeq", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpSeq", global::System.Data.SqlDbType.NChar, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "OpSeq", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffBegDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffBegDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffEndDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffEndDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@FVFlag", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "FVFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BaseQtyN", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(28)), ((byte)(6)), "BaseQtyN", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BaseQtyD", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(28)), ((byte)(6)), "BaseQtyD", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CompScrap", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "CompScrap", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ByproductFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ByproductFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Current, null));

	// Original Ufts, so the update only succeeds while the stored timestamp still equals the one
	// that was loaded.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));

		return result;
	}
	/// <summary>
	/// Deletes one component row only if its original key and original Ufts still match. Location,
	/// substitute and option rows are separate rows and are not removed by this statement.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteComponent()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("DELETE FROM ecn_opcomponent WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts)");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Original, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}

	/// <summary>
	/// Loads the location rows of every component of one BOM in a single query, rather than one
	/// query per OpComponentId as the next method does. The comma join is an inner join, so a
	/// component without locations contributes no rows. The result has the same columns as the
	/// per-component select, so either can fill the same table.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newSelectComponentLocs_All()
		{
			global::System.Data.SqlClient.SqlCommand result = null;
            result = new global::System.Data.SqlClient.SqlCommand("SELECT ecn_opcomponentloc.LocationId AS LocationId" +
            ", ecn_opcomponentloc.OpComponentId AS OpComponentId" +
            ", ecn_opcomponentloc.SortSeq AS SortSeq" +
            ", ecn_opcomponentloc.Loc AS Loc" +
            ", ecn_opcomponentloc.Ufts AS Ufts " +
            " FROM ecn_opcomponent" +
            ", ecn_opcomponentloc " +
            " WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentloc.OpComponentId = ecn_opcomponent.OpComponentId)");
			result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));
			return result;
		}
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectComponentLocs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		result = new global::System.Data.SqlClient.SqlCommand("SELECT LocationId AS LocationId, OpComponentId AS OpComponentId, SortSeq AS SortSeq, Loc AS Loc, Ufts AS Ufts FROM ecn_opcomponentloc ComponentLocs WHERE (OpComponentId = @OpComponentId)");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Adds a location row; LocationId is inserted explicitly from the data row, so it has to be
	/// assigned before the adapter writes the row.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertComponentLocs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("INSERT INTO ecn_opcomponentloc(LocationId,OpComponentId, SortSeq, Loc) values (@LocationId,@OpComponentId, @SortSeq, @Loc) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LocationId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "LocationId", global::System.Data.DataRowVersion.Default, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SortSeq", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", global::System.Data.DataRowVersion.Current, null));

	// Loc is limited to 255 characters by the parameter size.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Loc", global::System.Data.SqlDbType.NVarChar, 255, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Loc", global::System.Data.DataRowVersion.Current, null));

		return result;
	}
	/// <summary>
	/// Updates one location row matched by its original LocationId and original Ufts; a row changed
	/// since loading is left alone and zero rows are affected. OpComponentId is in the SET list, so
	/// a location can be moved to another component.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateComponentLocs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_opcomponentloc SET OpComponentId = @OpComponentId, SortSeq = @SortSeq, Loc = @Loc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SortSeq", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Loc", global::System.Data.SqlDbType.NVarChar, 255, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Loc", global::System.Data.DataRowVersion.Current, null));

	// Original version keeps the WHERE clause aimed at the stored row even if LocationId was
	// edited in the data row.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LocationId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "LocationId", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LocationId1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "LocationId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Deletes a location row only while its key and timestamp equal the loaded values; both
	/// parameters read Original because deleted rows have no Current version.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteComponentLocs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("DELETE FROM ecn_opcomponentloc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts)");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LocationId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "LocationId", global::System.Data.DataRowVersion.Original, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}

	/// <summary>
	/// Loads the substitute rows of every component of one BOM in one query, joined through
	/// ecn_opcomponent on OpComponentId. Components without substitutes add no rows. The column
	/// list matches the per-component select below, so both can fill the same table.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newSelectComponentSubs_All()
	{
			global::System.Data.SqlClient.SqlCommand result = null;
            result = new global::System.Data.SqlClient.SqlCommand("SELECT aa.ComponentSubId AS ComponentSubId" +
            ", aa.OpComponentId AS OpComponentId" +
            ", aa.Sequence AS Sequence" +
            ", aa.PartId AS PartId" +
            ", aa.Factor AS Factor" +
            ", aa.EffBegDate AS EffBegDate" +
            ", aa.EffEndDate AS EffEndDate" +
            ", aa.Ufts AS Ufts" +
			", ReplaceFlag as ReplaceFlag "+
            ", aa.Define22 AS Define22" +
            ", aa.Define23 AS Define23" +
            ", aa.Define24 AS Define24" +
            ", aa.Define25 AS Define25" +
            ", aa.Define26 AS Define26" +
            ", aa.Define27 AS Define27" +
            ", aa.Define28 AS Define28" +
            ", aa.Define29 AS Define29" +
            ", aa.Define30 AS Define30" +
            ", aa.Define31 AS Define31" +
            ", aa.Define32 AS Define32" +
            ", aa.Define33 AS Define33" +
            ", aa.Define34 AS Define34" +
            ", aa.Define35 AS Define35" +
            ", aa.Define36 AS Define36" +
            ", aa.Define37 AS Define37 " +
            " FROM ecn_opcomponent a, " +
            "ecn_opcomponentsub aa " +
            "WHERE (a.EBomId = @EBomId) AND (aa.OpComponentId = a.OpComponentId)");

            result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));
            return result;
	    }
	/// <summary>
	/// Loads the substitute rows of a single component, including Ufts for the later concurrency
	/// checks.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectComponentSubs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        		
		result = new global::System.Data.SqlClient.SqlCommand("SELECT ComponentSubId AS ComponentSubId, OpComponentId AS OpComponentId, Sequence AS Sequence, PartId AS PartId, Factor AS Factor, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, Ufts AS Ufts,ReplaceFlag as ReplaceFlag , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_opcomponentsub ComponentSubstitutes WHERE (OpComponentId = @OpComponentId)");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Adds a substitute row; ComponentSubId and OpComponentId are written explicitly, so both must
	/// be set in the data row before the insert.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertComponentSubs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("INSERT INTO ecn_opcomponentsub(ComponentSubId,OpComponentId, Sequence, PartId, Factor, EffBegDate, EffEndDate, ReplaceFlag , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37  ) values (@ComponentSubId,@OpComponentId, @Sequence, @PartId, @Factor, @EffBegDate, @EffEndDate, @ReplaceFlag , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37  ) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentSubId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentSubId", global::System.Data.DataRowVersion.Default, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Sequence", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "Sequence", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PartId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "PartId", global::System.Data.DataRowVersion.Current, null));

	// Precision 20 and scale 6 allow up to 14 integer digits and 6 decimal places for Factor.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Factor", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "Factor", global::System.Data.DataRowVersion.Current, null));

	// This parameter is added after Factor although the statement lists ReplaceFlag after
	// EffEndDate; SqlClient matches parameters by name, so the order of Add calls does not matter.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReplaceFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ReplaceFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffBegDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffBegDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffEndDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffEndDate", global::System.Data.DataRowVersion.Current, null));

		return result;
	}
	/// <summary>
	/// Rewrites one substitute row matched by its original ComponentSubId and original Ufts; a row
	/// changed since loading is skipped and zero rows are affected. OpComponentId is in the SET
	/// list, so a substitute can be reassigned to another component.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateComponentSubs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_opcomponentsub SET OpComponentId = @OpComponentId, Sequence = @Sequence, PartId = @PartId, Factor = @Factor, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, ReplaceFlag = @ReplaceFlag , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)  ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OpComponentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OpComponentId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Sequence", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "Sequence", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PartId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "PartId", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Factor", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "Factor", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffBegDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffBegDate", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EffEndDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EffEndDate", global::System.Data.DataRowVersion.Current, null));

	// Original version, so the WHERE clause finds the stored row even if the key was edited in the
	// data row.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentSubId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentSubId", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReplaceFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ReplaceFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentSubId1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentSubId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Deletes a substitute row only while its key and timestamp still equal the loaded values.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteComponentSubs()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("DELETE FROM ecn_opcomponentsub WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ComponentSubId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ComponentSubId", global::System.Data.DataRowVersion.Original, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}
	/// <summary>
	/// Loads the option rows referenced by the components of one BOM, joining on OptionsId.
	/// DISTINCT collapses duplicates: if components 5 and 6 both carry OptionsId 40, the join
	/// yields the same option row twice and DISTINCT returns it once. Components whose OptionsId
	/// has no matching option row contribute nothing.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newSelectComponentOption_All()
	{
			global::System.Data.SqlClient.SqlCommand result = null;
            result = new global::System.Data.SqlClient.SqlCommand("SELECT distinct ecn_opcomponentopt.OptionsId AS OptionsId" +
            ", ecn_opcomponentopt.Offset AS Offset" +
            ", ecn_opcomponentopt.WIPType AS WIPType" +
            ", ecn_opcomponentopt.AccuCostFlag AS AccuCostFlag" +
            ", ecn_opcomponentopt.DrawDeptCode AS DrawDeptCode" +
            ", ecn_opcomponentopt.Whcode AS WhCode" +
            ", ecn_opcomponentopt.OptionalFlag AS OptionalFlag" +
            ", ecn_opcomponentopt.MutexRule AS MutexRule" +
            ", ecn_opcomponentopt.PlanFactor AS PlanFactor" +
            ", ecn_opcomponentopt.Ufts AS Ufts  " +
            "FROM " +
            "ecn_opcomponent, " +
            "ecn_opcomponentopt  WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentopt.OptionsId = ecn_opcomponent.OptionsId)");
            result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "EBomId", global::System.Data.DataRowVersion.Default, null));
            return result;
	    }
	/// <summary>
	/// Loads one option row by OptionsId; unlike the query above it needs no BOM and returns the
	/// Whcode column under its stored name.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultSelectComponentOption()
	{
		global::System.Data.SqlClient.SqlCommand result = null;
        			
		result = new global::System.Data.SqlClient.SqlCommand("SELECT OptionsId AS OptionsId, Offset AS Offset, WIPType AS WIPType, AccuCostFlag AS AccuCostFlag, DrawDeptCode AS DrawDeptCode, Whcode AS Whcode, OptionalFlag AS OptionalFlag, MutexRule AS MutexRule, PlanFactor AS PlanFactor, Ufts AS Ufts FROM ecn_opcomponentopt ComponentOption WHERE (OptionsId = @OptionsId) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Adds an option row with an explicit OptionsId, which must match the OptionsId value that the
	/// owning component rows carry, since the select above joins on it.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultInsertComponentOption()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("INSERT INTO ecn_opcomponentopt(OptionsId,Offset, WIPType, AccuCostFlag, DrawDeptCode, Whcode, OptionalFlag, MutexRule, PlanFactor) values (@OptionsId,@Offset, @WIPType, @AccuCostFlag, @DrawDeptCode, @Whcode, @OptionalFlag, @MutexRule, @PlanFactor) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Default, null));

	// SmallInt: Offset must lie between -32768 and 32767.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Offset", global::System.Data.SqlDbType.SmallInt, 2, global::System.Data.ParameterDirection.Input, true, ((byte)(5)), ((byte)(0)), "Offset", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@WIPType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "WIPType", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@AccuCostFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "AccuCostFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DrawDeptCode", global::System.Data.SqlDbType.NVarChar, 12, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DrawDeptCode", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Whcode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Whcode", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionalFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "OptionalFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MutexRule", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "MutexRule", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PlanFactor", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "PlanFactor", global::System.Data.DataRowVersion.Current, null));

		return result;
	}
	/// <summary>
	/// Rewrites one option row matched by its original OptionsId and original Ufts. Because several
	/// components can point at the same OptionsId, a change here is seen by every component that
	/// references it.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultUpdateComponentOption()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("UPDATE ecn_opcomponentopt SET Offset = @Offset, WIPType = @WIPType, AccuCostFlag = @AccuCostFlag, DrawDeptCode = @DrawDeptCode, Whcode = @Whcode, OptionalFlag = @OptionalFlag, MutexRule = @MutexRule, PlanFactor = @PlanFactor WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts) ");

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Offset", global::System.Data.SqlDbType.SmallInt, 2, global::System.Data.ParameterDirection.Input, true, ((byte)(5)), ((byte)(0)), "Offset", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@WIPType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "WIPType", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@AccuCostFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "AccuCostFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DrawDeptCode", global::System.Data.SqlDbType.NVarChar, 12, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DrawDeptCode", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Whcode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Whcode", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionalFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "OptionalFlag", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MutexRule", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "MutexRule", global::System.Data.DataRowVersion.Current, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PlanFactor", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, true, ((byte)(20)), ((byte)(6)), "PlanFactor", global::System.Data.DataRowVersion.Current, null));

	// Original version, so the WHERE clause targets the row as loaded even if OptionsId was
	// edited.
	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));

	result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Default, null));

		return result;
	}
	/// <summary>
	/// Deletes one option row only while its key and timestamp are unchanged; any component still
	/// holding that OptionsId no longer finds it through the joins above.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newDefaultDeleteComponentOption()
	{
		global::System.Data.SqlClient.SqlCommand result = null;

		result = new global::System.Data.SqlClient.SqlCommand("DELETE FROM ecn_opcomponentopt WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts)");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OptionsId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "OptionsId", global::System.Data.DataRowVersion.Original, null));

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Ufts", global::System.Data.SqlDbType.Timestamp, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", global::System.Data.DataRowVersion.Original, null));
        		
		return result;
	}

	/// <summary>
	/// Returns the smallest EBomId, the first record when browsing. On an empty table MIN yields a
	/// single NULL value instead of no rows.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newFirstBomId()
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT min(EBomId) FROM ecn_bom");
		
		return result;
	}
	/// <summary>
	/// Returns the closest EBomId below the given one. Example: with ids 3, 7 and 12, passing 7
	/// returns 3, while passing 3 returns NULL because no smaller id exists.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newPrevBomId()
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId");

		// This parameter names no source column, so the caller must set its Value directly before
		// executing.
		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 10));
		
		return result;
	}
	/// <summary>
	/// Returns the closest EBomId above the given one. Example: with ids 3, 7 and 12, passing 7
	/// returns 12 and passing 12 returns NULL.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newNextBomId()
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 10));
		
		return result;
	}
	/// <summary>
	/// Returns the largest EBomId, the last record when browsing; NULL when the table is empty.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newLastBomId()
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT max(EBomId) FROM ecn_bom");
		
		return result;
	}
	/// <summary>
	/// Finds the ecn_bom row that has the given ParentId and IdentCode and returns its EBomId. The
	/// statement itself does not enforce one match, so more than one row can come back. A NULL
	/// IdentCode is compared as an empty string, so such a row is found only when the parameter is
	/// the empty string.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newGetEBomIdByIdent()
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT ecn_bom.EBomId " +
                     " FROM ecn_bom" +
                    " WHERE ( ecn_bom.ParentId = @ParentId ) AND " +
                   " ( coalesce(ecn_bom.identCode,'') = @IdentCode )");
                        // Reads the Original ParentId when bound to a data row; a caller executing
                        // it directly sets both values itself.
                        result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ParentId", global::System.Data.DataRowVersion.Original, null));
            result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IdentCode", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IdentCode", global::System.Data.DataRowVersion.Default, null));
        		
		return result;
	}
	/// <summary>
	/// Same query as the parameterless overload; when a Hashtable is passed it also stores the
	/// column name ecn_bom.CreateUser under the key KeyUser for the caller to read. A null
	/// Hashtable is skipped and only the command is returned.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newFirstBomId(global::System.Collections.Hashtable controlParams)
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT min(EBomId) FROM ecn_bom");
        				if(controlParams!=null)    controlParams["KeyUser"] = "ecn_bom.CreateUser";
		
		return result;
	}
	/// <summary>
	/// Same previous-id query as above, plus the KeyUser entry when a Hashtable is given; the SQL
	/// text is not changed by it.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newPrevBomId(global::System.Collections.Hashtable controlParams)
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 10));
        				if(controlParams!=null)    controlParams["KeyUser"] = "ecn_bom.CreateUser";
		
		return result;
	}
	/// <summary>
	/// Same next-id query as above, with the KeyUser entry written only for a non-null Hashtable.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newNextBomId(global::System.Collections.Hashtable controlParams)
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId");

		result.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EBomId", global::System.Data.SqlDbType.Int, 10));
        				if(controlParams!=null)    controlParams["KeyUser"] = "ecn_bom.CreateUser";
		
		return result;
	}
	/// <summary>
	/// Same last-id query as above; writes ecn_bom.CreateUser under KeyUser when controlParams is
	/// not null.
	/// </summary>
	protected global::System.Data.SqlClient.SqlCommand _newLastBomId(global::System.Collections.Hashtable controlParams)
	{
		global::System.Data.SqlClient.SqlCommand result = new global::System.Data.SqlClient.SqlCommand("SELECT max(EBomId) FROM ecn_bom");
        				if(controlParams!=null)    controlParams["KeyUser"] = "ecn_bom.CreateUser";
		
		return result;
	}
    }
}
