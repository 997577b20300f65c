/*
 * Builds the parameterised SqlCommand objects that read and write an engineering BOM stored across
 * five tables: the header row in ecn_bom, its component lines in ecn_opcomponent, and the
 * location, substitute and option rows that hang off those lines. Each factory method returns a
 * new command with no connection attached. Most parameters carry a source column and a
 * DataRowVersion, so a data adapter can fill them from DataRow values. Updates and deletes match
 * on the row key plus the Ufts timestamp as originally read, so a row changed since it was loaded
 * is left untouched. A second group returns scalar or lookup queries for stepping through BOM ids,
 * finding versions and building joined component views.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    /// <summary>
    /// The class holds no state of its own and every method builds a fresh command on each call, so
    /// a caller may change or dispose a returned command without affecting later calls.
    /// </summary>
    public class SQLCEcnStandardBom : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        public SQLCEcnStandardBom()
            : base()
        { }


		/// <summary>
		/// Reads one BOM header by key and returns EBomId under the alias BomId, so a filled table
		/// carries BomId even though the parameter maps to source column EBomId. VersionEndDate is
		/// emitted as a constant null column rather than read from storage, so the result always
		/// has that column, and its value is always null.
		/// </summary>
		protected SqlCommand _newDefaultSelectStandardBom()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT EBomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = null, IdentCode AS IdentCode, IdentDesc AS IdentDesc "+
				" , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts "+
				" , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8 "+
				" , Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 "+
				" , VTid AS VTid"+
				" FROM ecn_bom StandardBom WHERE (EBomId = @EBomId)");
			// Size 4 with precision 10 and scale 0 describes a plain int; the source column and
			// version only matter when the command is bound to a DataRow, otherwise the caller
			// sets Value directly.
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		protected SqlCommand _newDefaultInsertStandardBom()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("INSERT INTO ecn_bom(EBomId,BomType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc "+
				" , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " +
				" , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8 "+
				" , Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 "+
				" ,VTid "+
				" ) values (@BomId,@BomType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc "+
				" , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount "+
				" , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8 "+
				" , @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 "+
				" , @VTid "+
				" ) ");
			// DataRowVersion.Default resolves to Current for added and modified rows and to
			// Original for deleted ones, so on insert this reads the row's current BomId.
			retCmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"BomId", DataRowVersion.Default, null));
			retCmd.Parameters.Add(new SqlParameter("@BomType", SqlDbType.TinyInt,1,ParameterDirection.Input,false,3,0,"BomType", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"Version", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@VersionDesc", SqlDbType.NVarChar,60,ParameterDirection.Input,true,0,0,"VersionDesc", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@VersionEffDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"VersionEffDate", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar,20,ParameterDirection.Input,true,10,0,"IdentCode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@IdentDesc", SqlDbType.NVarChar,60,ParameterDirection.Input,true,0,0,"IdentDesc", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"VTid", DataRowVersion.Current, null));
			// The SQL refers to @CreateDate through @UpdCount and @Define1 through @Define16, and
			// none of them is added in this method, so these two helper calls must stay; without
			// them SQL Server rejects the statement for undeclared variables.
			CommonCMDParameters.Add_ModifyLog(retCmd);
			CommonCMDParameters.Add_Define_Head(retCmd);
			return retCmd;
		}
		/// <summary>
		/// Writes every header column, including the create fields, so whatever CreateDate,
		/// CreateTime and CreateUser hold in the row overwrite the stored values. Ufts joins the
		/// key in the WHERE: if another session changed the row after it was loaded, its timestamp
		/// differs, zero rows are affected and nothing is written.
		/// </summary>
		protected SqlCommand _newDefaultUpdateStandardBom()
		{	SqlCommand  retCmd = null;

			retCmd = new SqlCommand("UPDATE ecn_bom SET BomType = @BomType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, IdentCode = @IdentCode, IdentDesc = @IdentDesc "+
				" , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount "+
				" , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8 "+
				" , Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 "+
				" , VTid = @VTid WHERE (EBomId = @BomId) AND (Ufts = @Ufts) ");
			// SqlClient binds parameters by name, so the order of these Add calls need not follow
			// their order in the SQL text.
			retCmd.Parameters.Add(new SqlParameter("@BomType", SqlDbType.TinyInt,1,ParameterDirection.Input,false,3,0,"BomType", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"Version", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@VersionDesc", SqlDbType.NVarChar,60,ParameterDirection.Input,true,0,0,"VersionDesc", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@VersionEffDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"VersionEffDate", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar,20,ParameterDirection.Input,true,10,0,"IdentCode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@IdentDesc", SqlDbType.NVarChar,60,ParameterDirection.Input,true,0,0,"IdentDesc", DataRowVersion.Current, null));
			// Ufts reads the Original version, so the comparison uses the timestamp as loaded even
			// if the row's Ufts value was overwritten locally.
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			// BomId uses Default, which for a modified row is the current value; if the key itself
			// was edited in the DataRow, the WHERE looks for the new key rather than the stored
			// one and matches nothing.
			retCmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"BomId", DataRowVersion.Default, null));
			retCmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"VTid", DataRowVersion.Current, null));
			CommonCMDParameters.Add_ModifyLog(retCmd);
			CommonCMDParameters.Add_Define_Head(retCmd);
			return retCmd;
		}
		/// <summary>
		/// Deletes a header row only when both key and timestamp still match. Both read the
		/// Original version because a deleted DataRow no longer exposes current values.
		/// </summary>
		protected SqlCommand _newDefaultDeleteStandardBom()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("DELETE FROM ecn_bom WHERE (EBomId = @BomId) AND (Ufts = @Ufts)");
			retCmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"BomId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}
		/// <summary>
		/// Returns the parent fields of the same ecn_bom row as a separate result set. AutoId is
		/// the constant string '0', so it has the same value on every row and cannot tell rows
		/// apart.
		/// </summary>
		protected SqlCommand _newDefaultSelectBomParent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT '0' as AutoId,EBomId AS BomId, ParentId AS ParentId, ParentScrap AS ParentScrap,Ufts AS Ufts FROM ecn_bom BomParent WHERE (EBomId = @EBomId)");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Parent data lives on the header row, not in a table of its own, so inserting a parent is
		/// an UPDATE of ParentId and ParentScrap on an existing ecn_bom row. The header insert
		/// therefore has to run first; if no row with that EBomId exists yet, the UPDATE matches
		/// nothing and the parent values are dropped without an error.
		/// </summary>
		protected SqlCommand _newDefaultInsertBomParent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)");
			retCmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"BomId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"ParentId", DataRowVersion.Current, null));
			// Precision 20 with scale 6 allows up to 14 digits before the decimal point and 6
			// after it.
			retCmd.Parameters.Add(new SqlParameter("@ParentScrap", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"ParentScrap", DataRowVersion.Current, null));
			return retCmd;
		}
		/// <summary>
		/// Runs the same statement as the insert variant, but the key is read from the Original
		/// version, so it targets the row as loaded even if BomId was changed in the DataRow.
		/// </summary>
		protected SqlCommand _newDefaultUpdateBomParent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)");
			retCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int,4,ParameterDirection.Input,true,10,0,"ParentId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@ParentScrap", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"ParentScrap", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"BomId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}
		protected SqlCommand _newDefaultDeleteBomParent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("");
			return retCmd;
		}


		/// <summary>
		/// Loads all component lines of one BOM in SortSeq order. SubFlag is computed per line: the
		/// correlated subquery yields 1 when at least one ecn_opcomponentsub row points at this
		/// OpComponentId and NULL when none does, and ISNULL turns that NULL into 0. For example, a
		/// line with three substitutes gets SubFlag 1 and a line with none gets 0.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT OpComponentId AS OpComponentId, EBomId AS BomId, SortSeq AS SortSeq, OpSeq AS OpSeq, ComponentId AS ComponentId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, Ufts AS Ufts, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType "+
				" , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29 "+
				" , Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 "+
				" , Remark, ISNULL((Select Top 1 1 from ecn_opcomponentsub where ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId),0) as SubFlag"+
				" FROM ecn_opcomponent WHERE (EBomId = @EBomId) order by SortSeq");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// The column list includes OpComponentId, so the caller supplies the line's key. Every
		/// parameter comes from __AddComponentSubmit, which the update below also uses, so both
		/// commands bind the same set of columns.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("INSERT INTO ecn_opcomponent(OpComponentId,EBomId, SortSeq, OpSeq, ComponentId, EffBegDate, EffEndDate, FVFlag, BaseQtyN, BaseQtyD, CompScrap, ByproductFlag, OptionsId,AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType "+
				" , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 "+
				" , Remark) values (@OpComponentId,@BomId, @SortSeq, @OpSeq, @ComponentId, @EffBegDate, @EffEndDate, @FVFlag, @BaseQtyN, @BaseQtyD, @CompScrap, @ByproductFlag, @OptionsId, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @ProductType "+
				" , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 "+
				" ,@Remark) ");
			__AddComponentSubmit(retCmd);
			return retCmd;
		}
		/// <summary>
		/// Rewrites every column of a component line, EBomId included, so changing a line's BomId
		/// in the row moves it to another BOM. The Ufts condition leaves a line untouched if it was
		/// modified elsewhere after it was loaded.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("UPDATE ecn_opcomponent SET EBomId = @BomId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, CompScrap = @CompScrap, ByproductFlag = @ByproductFlag, OptionsId = @OptionsId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, AuxBaseQtyN = @AuxBaseQtyN, ProductType = @ProductType "+
				" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29 "+
				" , Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 "+
				" , Remark = @Remark WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts) ");
			__AddComponentSubmit(retCmd);
			{
				// @Ufts is added here rather than in __AddComponentSubmit because the insert has
				// no timestamp comparison. The braces only form a block and change nothing.
				retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			}
			return retCmd;
		}
		/// <summary>
		/// Removes a line by its original key and timestamp. This statement does not touch
		/// ecn_opcomponentloc or ecn_opcomponentsub rows that refer to the same OpComponentId.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponent()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("DELETE FROM ecn_opcomponent WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts)");
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}


		/// <summary>
		/// Fetches the locations of every component of a BOM in one query by joining through
		/// ecn_opcomponent on OpComponentId, instead of one query per line as the select below
		/// does. If none of the BOM's lines has location rows, the result is empty.
		/// </summary>
		protected SqlCommand _newSelectComponentLocs_All()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT ecn_opcomponentloc.LocationId AS LocationId, ecn_opcomponentloc.OpComponentId AS OpComponentId, ecn_opcomponentloc.SortSeq AS SortSeq, ecn_opcomponentloc.Loc AS Loc, ecn_opcomponentloc.Ufts AS Ufts "+
				" FROM ecn_opcomponent, ecn_opcomponentloc "+
				" WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentloc.OpComponentId = ecn_opcomponent.OpComponentId)");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Returns the same columns for a single component line, selected by OpComponentId.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentLocs()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT LocationId AS LocationId, OpComponentId AS OpComponentId, SortSeq AS SortSeq, Loc AS Loc, Ufts AS Ufts FROM ecn_opcomponentloc ComponentLocs WHERE (OpComponentId = @OpComponentId)");
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// The caller provides LocationId as the key. Ufts is omitted because the server fills it.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentLocs()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("INSERT INTO ecn_opcomponentloc(LocationId,OpComponentId, SortSeq, Loc) values (@LocationId,@OpComponentId, @SortSeq, @Loc) ");
			retCmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"LocationId", DataRowVersion.Default, null));
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"SortSeq", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Loc", SqlDbType.NVarChar,255,ParameterDirection.Input,true,0,0,"Loc", DataRowVersion.Current, null));
			return retCmd;
		}
		/// <summary>
		/// Changing OpComponentId in the row moves a location to another line. The key and
		/// timestamp read the Original version, so the row as loaded is targeted and a concurrent
		/// change leaves it alone.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentLocs()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("UPDATE ecn_opcomponentloc SET OpComponentId = @OpComponentId, SortSeq = @SortSeq, Loc = @Loc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts) ");
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"SortSeq", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Loc", SqlDbType.NVarChar,255,ParameterDirection.Input,true,0,0,"Loc", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"LocationId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@LocationId1", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"LocationId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Removes a location only while its original key and timestamp still match.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentLocs()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("DELETE FROM ecn_opcomponentloc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts)");
			retCmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"LocationId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}


		/// <summary>
		/// Loads the substitutes of all lines of one BOM: a is limited to the BOM through EBomId,
		/// and aa is joined on OpComponentId, so lines with no substitutes contribute no rows. The
		/// columns match the per-line select below, so both results can fill the same table shape.
		/// </summary>
		protected SqlCommand _newSelectComponentSubs_All()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT aa.ComponentSubId AS ComponentSubId, aa.OpComponentId AS OpComponentId, aa.Sequence AS Sequence, aa.PartId AS PartId, aa.Factor AS Factor, aa.EffBegDate AS EffBegDate, aa.EffEndDate AS EffEndDate, aa.Ufts AS Ufts, ReplaceFlag as ReplaceFlag "+
				" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29 "+
				" , aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 "+
				" FROM ecn_opcomponent a, ecn_opcomponentsub aa WHERE (a.EBomId = @EBomId) AND (aa.OpComponentId = a.OpComponentId)");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Returns all substitutes of one component line, selected by OpComponentId.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentSubs()
		{	SqlCommand  retCmd = null;
            retCmd = new SqlCommand("SELECT ComponentSubId AS ComponentSubId, OpComponentId AS OpComponentId, Sequence AS Sequence, PartId AS PartId, Factor AS Factor, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, Ufts AS Ufts,ReplaceFlag as ReplaceFlag "+
				" , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29 "+
				" , Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 "+
				" FROM ecn_opcomponentsub ComponentSubstitutes WHERE (OpComponentId = @OpComponentId)");
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// The caller supplies ComponentSubId, and Ufts is left to the server. Define22 through
		/// Define37 appear in the SQL but are not added in this method, so they depend on the
		/// Add_Define_Detail call below.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentSubs()
		{	SqlCommand  retCmd = null;
            retCmd = new SqlCommand("INSERT INTO ecn_opcomponentsub(ComponentSubId,OpComponentId, Sequence, PartId, Factor, EffBegDate, EffEndDate, ReplaceFlag "+
				" , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29 "+
				" , Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 "+
				"  ) values (@ComponentSubId,@OpComponentId, @Sequence, @PartId, @Factor, @EffBegDate, @EffEndDate, @ReplaceFlag "+
				" , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29 "+
				" , @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 "+
				"  ) ");
			retCmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ComponentSubId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Sequence", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"Sequence", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"PartId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Factor", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"Factor", DataRowVersion.Current, null));
			// A Bit parameter sends a boolean as 1 or 0.
			retCmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"ReplaceFlag", DataRowVersion.Current, null));
            retCmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"EffBegDate", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"EffEndDate", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(retCmd);
			return retCmd;
		}
		/// <summary>
		/// Rewrites every column of a substitute, including its OpComponentId, and only while the
		/// timestamp read at load time still matches.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentSubs()
		{	SqlCommand  retCmd = null;
            retCmd = new SqlCommand("UPDATE ecn_opcomponentsub SET OpComponentId = @OpComponentId, Sequence = @Sequence, PartId = @PartId, Factor = @Factor, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, ReplaceFlag = @ReplaceFlag "+
				" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29 "+
				" , Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 "+
				"  WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)  ");
			retCmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OpComponentId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Sequence", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"Sequence", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"PartId", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Factor", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"Factor", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"EffBegDate", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime,8,ParameterDirection.Input,true,23,3,"EffEndDate", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"ReplaceFlag", DataRowVersion.Current, null));
			// The key reads the Original version, so the WHERE finds the row as stored even if
			// ComponentSubId was edited in the DataRow.
			retCmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ComponentSubId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@ComponentSubId1", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ComponentSubId", DataRowVersion.Default, null));
			CommonCMDParameters.Add_Define_Detail(retCmd);
			return retCmd;
		}
		/// <summary>
		/// Removes a substitute only while its original key and timestamp still match.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentSubs()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("DELETE FROM ecn_opcomponentsub WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)");
			retCmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ComponentSubId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}


		/// <summary>
		/// DISTINCT is needed because several lines of one BOM may share an OptionsId; without it
		/// the option row would repeat once per such line. For example, three lines with OptionsId
		/// 40 yield a single row for 40. Lines whose OptionsId is NULL drop out, because NULL never
		/// satisfies the equality join.
		/// </summary>
		protected SqlCommand _newSelectComponentOption_All()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT distinct ecn_opcomponentopt.OptionsId AS OptionsId, ecn_opcomponentopt.Offset AS Offset, ecn_opcomponentopt.WIPType AS WIPType, ecn_opcomponentopt.AccuCostFlag AS AccuCostFlag, ecn_opcomponentopt.DrawDeptCode AS DrawDeptCode, ecn_opcomponentopt.Whcode AS WhCode, ecn_opcomponentopt.OptionalFlag AS OptionalFlag, ecn_opcomponentopt.MutexRule AS MutexRule, ecn_opcomponentopt.PlanFactor AS PlanFactor, ecn_opcomponentopt.Ufts AS Ufts "+
				" FROM ecn_opcomponent, ecn_opcomponentopt "+
				" WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentopt.OptionsId = ecn_opcomponent.OptionsId)");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"EBomId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Returns one option row by OptionsId.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentOption()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("SELECT OptionsId AS OptionsId, Offset AS Offset, WIPType AS WIPType, AccuCostFlag AS AccuCostFlag, DrawDeptCode AS DrawDeptCode, Whcode AS Whcode, OptionalFlag AS OptionalFlag, MutexRule AS MutexRule, PlanFactor AS PlanFactor, Ufts AS Ufts FROM ecn_opcomponentopt ComponentOption WHERE (OptionsId = @OptionsId) ");
			retCmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OptionsId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// The caller supplies OptionsId, and Ufts is left to the server.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentOption()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("INSERT INTO ecn_opcomponentopt(OptionsId,Offset, WIPType, AccuCostFlag, DrawDeptCode, Whcode, OptionalFlag, MutexRule, PlanFactor) values (@OptionsId,@Offset, @WIPType, @AccuCostFlag, @DrawDeptCode, @Whcode, @OptionalFlag, @MutexRule, @PlanFactor) ");
			retCmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OptionsId", DataRowVersion.Default, null));
			// Offset is a SmallInt, so values must lie within -32768 to 32767; WIPType and
			// MutexRule are TinyInt and take 0 to 255.
			retCmd.Parameters.Add(new SqlParameter("@Offset", SqlDbType.SmallInt,2,ParameterDirection.Input,true,5,0,"Offset", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@WIPType", SqlDbType.TinyInt,1,ParameterDirection.Input,true,3,0,"WIPType", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@AccuCostFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"AccuCostFlag", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@DrawDeptCode", SqlDbType.NVarChar,12,ParameterDirection.Input,true,0,0,"DrawDeptCode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Whcode", SqlDbType.NVarChar,10,ParameterDirection.Input,true,0,0,"Whcode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@OptionalFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"OptionalFlag", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@MutexRule", SqlDbType.TinyInt,1,ParameterDirection.Input,true,3,0,"MutexRule", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@PlanFactor", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"PlanFactor", DataRowVersion.Current, null));
			return retCmd;
		}
		/// <summary>
		/// Rewrites all option fields, keyed on the original OptionsId and timestamp.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentOption()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("UPDATE ecn_opcomponentopt SET Offset = @Offset, WIPType = @WIPType, AccuCostFlag = @AccuCostFlag, DrawDeptCode = @DrawDeptCode, Whcode = @Whcode, OptionalFlag = @OptionalFlag, MutexRule = @MutexRule, PlanFactor = @PlanFactor WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts) ");
			retCmd.Parameters.Add(new SqlParameter("@Offset", SqlDbType.SmallInt,2,ParameterDirection.Input,true,5,0,"Offset", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@WIPType", SqlDbType.TinyInt,1,ParameterDirection.Input,true,3,0,"WIPType", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@AccuCostFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"AccuCostFlag", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@DrawDeptCode", SqlDbType.NVarChar,12,ParameterDirection.Input,true,0,0,"DrawDeptCode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@Whcode", SqlDbType.NVarChar,10,ParameterDirection.Input,true,0,0,"Whcode", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@OptionalFlag", SqlDbType.Bit,1,ParameterDirection.Input,true,1,0,"OptionalFlag", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@MutexRule", SqlDbType.TinyInt,1,ParameterDirection.Input,true,3,0,"MutexRule", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@PlanFactor", SqlDbType.Decimal,13,ParameterDirection.Input,true,20,6,"PlanFactor", DataRowVersion.Current, null));
			retCmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OptionsId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@OptionsId1", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OptionsId", DataRowVersion.Default, null));
			return retCmd;
		}
		/// <summary>
		/// Deleting an option row does not clear OptionsId on the component lines that still point
		/// at it.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentOption()
		{	SqlCommand  retCmd = null;
			retCmd = new SqlCommand("DELETE FROM ecn_opcomponentopt WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts)");
			retCmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"OptionsId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8,ParameterDirection.Input,true,0,0,"Ufts", DataRowVersion.Original, null));
			return retCmd;
		}


		/// <summary>
		/// Each of the four navigation queries returns one scalar. MIN and MAX over no matching
		/// rows still return a single row holding NULL, so an empty ecn_bom gives NULL here rather
		/// than no row.
		/// </summary>
		protected SqlCommand _newFirstBomId()
		{	SqlCommand   retCmd = new SqlCommand("SELECT min(EBomId) FROM ecn_bom");
			return retCmd;
		}
		/// <summary>
		/// Ids need not be consecutive. With ids 3, 7 and 12, passing 7 returns 3, and passing 3
		/// returns NULL because nothing is lower. The parameter has no source column, so the caller
		/// must set its Value.
		/// </summary>
		protected SqlCommand _newPrevBomId()
		{	SqlCommand   retCmd = new SqlCommand("SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,10));
			return retCmd;
		}
		/// <summary>
		/// With the same ids 3, 7 and 12, passing 7 returns 12, and passing 12 returns NULL.
		/// </summary>
		protected SqlCommand _newNextBomId()
		{	SqlCommand   retCmd = new SqlCommand("SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,10));
			return retCmd;
		}
		/// <summary>
		/// Returns the highest EBomId, or NULL when ecn_bom is empty.
		/// </summary>
		protected SqlCommand _newLastBomId()
		{	SqlCommand   retCmd = new SqlCommand("SELECT max(EBomId) FROM ecn_bom");
			return retCmd;
		}

		/// <summary>
		/// Returns the highest Version among the BOMs of one parent under the name cnt. The query
		/// does not add one, so a following version number has to be derived from this result.
		/// Versions 1, 2 and 5 give 5, and a parent with no BOM gives NULL.
		/// </summary>
		protected SqlCommand _newGetEBomNextVersion()
		{	SqlCommand   retCmd = new SqlCommand("SELECT Max(Version) as cnt from ecn_bom where parentid= @ParentId");
			retCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ParentId", DataRowVersion.Original, null));
			return retCmd;
		}
		/// <summary>
		/// Finds BOM ids by parent and version. The query does not restrict the result to one row,
		/// so every matching EBomId is returned.
		/// </summary>
		protected SqlCommand _newGetEBomIdByVersion()
		{	SqlCommand   retCmd = new SqlCommand("SELECT ecn_bom.EBomId  FROM ecn_bom WHERE ( ecn_bom.ParentId = @ParentId ) AND  ( ecn_bom.Version = @Version )");
			retCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ParentId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"Version", DataRowVersion.Original, null));
			return retCmd;
		}
		/// <summary>
		/// VersionEffDate is compared for exact equality with the time of day included, so a stored
		/// value with a time part matches only an identical parameter value. The date parameter has
		/// no source column or size, so its Value is set directly.
		/// </summary>
		protected SqlCommand _newGetEBomIdByVersionEffDate()
		{	SqlCommand   retCmd = new SqlCommand("SELECT ecn_bom.EBomId  FROM ecn_bom WHERE ( ecn_bom.ParentId = @ParentId ) AND  ( ecn_bom.VersionEffDate = @VersionEffDate )");
			retCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int,4,ParameterDirection.Input,false,10,0,"ParentId", DataRowVersion.Original, null));
			retCmd.Parameters.Add(new SqlParameter("@VersionEffDate", SqlDbType.DateTime));
			return retCmd;
		}
		/// <summary>
		/// Builds a display view of one BOM's component lines with part, inventory and unit details
		/// plus a computed required quantity. The inner joins drop any line whose ComponentId has
		/// no bas_part row, whose part has no inventory row, or whose inventory has no
		/// ComputationUnit row. The left join on options keeps lines without an option, and WIPType
		/// is NULL for them.
		/// </summary>
		protected SqlCommand _newGetComponentDsInterface()
		{
			// Qty is round(BaseQtyN / BaseQtyD * (1 + CompScrap/100), @Scale) when FVFlag is 0;
			// for any other FVFlag the result is further divided by (1 - ParentScrap/100). With N
			// 2, D 1, CompScrap 5, ParentScrap 20 and Scale 2, FVFlag 0 gives 2.10, and otherwise
			// 2.1 / 0.8 = 2.625 rounds to 2.63. A NULL operand makes Qty NULL. A BaseQtyD of 0, or
			// a ParentScrap of 100 on the second branch, raises a divide-by-zero error.
			SqlCommand retCmd = null;
			retCmd = new SqlCommand(@"select b.ComponentId,b.OpSeq,InvCode=i.cInvCode, InvAddCode = i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,EngineerFigNo=a.cBasEngineerFigNo,a.Free1,
                                    a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,ComUnitName = c.cComUnitName,b.EffBegDate,b.EffEndDate,
                                    InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,
                                    InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,
                                    InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,b.FVFlag,d.WIPType,
                                    b.CompScrap,b.BaseQtyN,b.BaseQtyD,Qty = (case b.FVFlag when 0 then round(
                                    b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100),@Scale) else 
                                    round(b.BaseQtyN / b.BaseQtyD * ( 1 + b.CompScrap/100) / (1 - h.ParentScrap/100),@Scale) end)
                                    from ecn_opcomponent b inner join ecn_bom h on b.EBomId = h.EBomId
                                    inner join bas_part a on b.ComponentId = a.PartId
                                    inner join inventory i on a.InvCode = i.cInvCode
                                    inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode
                                    left outer join ecn_opcomponentopt d on d.OptionsId = b.OptionsId 
                                    where b.EBomId = @BomId ");
			// Neither parameter has a source column, so the caller sets both; @Scale is the number
			// of decimal places ROUND keeps.
			retCmd.Parameters.Add(new SqlParameter("@BomId",SqlDbType.Int,10));
			retCmd.Parameters.Add(new SqlParameter("@Scale",SqlDbType.Int,10));
			return retCmd;
		}
		/// <summary>
		/// Passes null as the control table, so no KeyUser entry is written.
		/// </summary>
		protected SqlCommand _newGetBomDsByPartIdInterface()
		{			
			return _newGetBomDsByPartIdInterface(null);
		}
		/// <summary>
		/// Lists the BOMs of one parent part and BOM type, joined to bas_part for the engineering
		/// figure number; a BOM whose ParentId has no bas_part row is left out.
		/// </summary>
		protected SqlCommand _newGetBomDsByPartIdInterface(Hashtable controlParams)
		{
			SqlCommand retCmd = null;
			retCmd = new SqlCommand(@"select BomId = b.EBomId,b.ParentId,b.ParentScrap,b.Version,Description=b.VersionDesc,VerEffDate=b.VersionEffDate,b.IdentCode,b.IdentDesc,p.cBasEngineerFigNo from ecn_bom b,bas_part p where
                                        b.ParentId = p.PartId and b.ParentId = @PartId and b.BomType = @BomType");
			retCmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int,10));
			retCmd.Parameters.Add(new SqlParameter("@BomType",SqlDbType.Int,10));
			// ecn_bom is aliased b in this query, so the name ecn_bom.CreateUser would not resolve
			// here. The entry therefore names the bare column, unlike the navigation overloads
			// below.
			if(controlParams != null) controlParams["KeyUser"] = "CreateUser";
			return retCmd;
		}

		/// <summary>
		/// Looks up ApplyDid in ecn_ecnapplydetail by part and version; this query does not involve
		/// ecn_bom, and every matching row is returned.
		/// </summary>
		protected SqlCommand _newGetIdByParentVersion()
		{			
			SqlCommand retCmd = new SqlCommand(@"SELECT ApplyDid FROM ecn_ecnapplydetail WHERE ( PartId = @PartId ) AND ( Version = @Version ) ");
			retCmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int,10));
			retCmd.Parameters.Add(new SqlParameter("@Version",SqlDbType.Int,10));
			return retCmd;
		}

		/// <summary>
		/// Runs the same query as the parameterless version. When a control table is given, its
		/// "KeyUser" entry is set to the table-qualified ecn_bom.CreateUser, and any earlier value
		/// under that key is replaced.
		/// </summary>
		protected SqlCommand _newFirstBomId(Hashtable controlParams)
		{	SqlCommand   retCmd = new SqlCommand("SELECT min(EBomId) FROM ecn_bom");
			if(controlParams != null) controlParams["KeyUser"] = "ecn_bom.CreateUser";
			return retCmd;
		}
		/// <summary>
		/// Same lookup as the earlier Prev query, and it also records the KeyUser column in the
		/// caller's table when one is passed.
		/// </summary>
		protected SqlCommand _newPrevBomId(Hashtable controlParams)
		{	SqlCommand   retCmd = new SqlCommand("SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,10));
			if(controlParams != null) controlParams["KeyUser"] = "ecn_bom.CreateUser";
			return retCmd;
		}
		/// <summary>
		/// Same lookup as the earlier Next query, and it also records the KeyUser column when a
		/// control table is passed.
		/// </summary>
		protected SqlCommand _newNextBomId(Hashtable controlParams)
		{	SqlCommand   retCmd = new SqlCommand("SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId");
			retCmd.Parameters.Add(new SqlParameter("@EBomId", SqlDbType.Int,10));
			if(controlParams != null) controlParams["KeyUser"] = "ecn_bom.CreateUser";
			return retCmd;
		}
		/// <summary>
		/// Same lookup as the earlier Last query; a null control table is skipped.
		/// </summary>
		protected SqlCommand _newLastBomId(Hashtable controlParams)
		{	SqlCommand   retCmd = new SqlCommand("SELECT max(EBomId) FROM ecn_bom");
			if(controlParams != null) controlParams["KeyUser"] = "ecn_bom.CreateUser";
			return retCmd;
		}			
        /// <summary>
        /// Adds the parameter set shared by the component insert and update, so both commands bind
        /// the columns of a line identically. Value columns read the Current version; the key reads
        /// Original.
        /// </summary>
        private void __AddComponentSubmit(SqlCommand cmd)
        {
            #region
            cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "BomId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
            // OpSeq is a fixed-length NChar of 4 characters; shorter values end up space-padded in
            // an nchar column.
            cmd.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NChar, 4, ParameterDirection.Input, true, 0, 0, "OpSeq", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "ComponentId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 23, 3, "EffBegDate", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 23, 3, "EffEndDate", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@FVFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, 3, 0, "FVFlag", DataRowVersion.Current, null));
            // BaseQtyN, BaseQtyD, ChangeRate and AuxBaseQtyN use precision 28 with scale 6, while
            // CompScrap uses precision 20, so scrap percentages allow fewer integer digits.
            cmd.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, 28, 6, "BaseQtyN", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, true, 28, 6, "BaseQtyD", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@CompScrap", SqlDbType.Decimal, 13, ParameterDirection.Input, true, 20, 6, "CompScrap", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ByproductFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, 1, 0, "ByproductFlag", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "OptionsId", DataRowVersion.Current, null));
            // OpComponentId reads the Original version, so the update's WHERE targets the line's
            // key as loaded even if the key was edited in the DataRow.
            cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "OpComponentId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, true, 0, 0, "AuxUnitCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, 28, 6, "ChangeRate", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AuxBaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, 28, 6, "AuxBaseQtyN", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ProductType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, 1, 0, "ProductType", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, 0, 0, "Remark", DataRowVersion.Current, null));
            // Define22 through Define37 are referenced by the component SQL but are not added
            // above, so this call supplies them for both the insert and the update.
            CommonCMDParameters.Add_Define_Detail(cmd);
            #endregion
        }
    }
}
