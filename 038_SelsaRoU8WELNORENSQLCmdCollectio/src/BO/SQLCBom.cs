/*
 * Builds the SQL Server commands the bill-of-material module uses to read and save BOM parent
 * rows, component rows, component locations, substitutes and component options, plus lookups,
 * counts, stored-procedure runs and temp-table batches that prepare BOM expansion. Each protected
 * _new method returns a new SqlCommand holding only text and typed parameters without values; none
 * sets a connection or executes anything. Adapter-style commands bind each parameter to a DataSet
 * column and a row version, so one data adapter can select, insert, update and delete the same
 * table, with updates and deletes also matching Ufts. The pre-expand batches create session temp
 * tables that only later commands on the same connection can see.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
   /// <summary>
   /// Every method is a factory: each call builds a separate SqlCommand, so two callers never share
   /// parameter values or command state. The caller must attach a connection (and a transaction if
   /// one is in use) and fill the parameter values before executing. Text commands bind parameters
   /// by name, so the order of the Add calls does not matter for them. For the EXEC texts, the
   /// order of the names in the text decides which procedure argument each value fills.
   /// </summary>
   public class SQLCBom : SqlCmdCollection
	{
		#region protected SqlCommand _newXXX
		/// <summary>
		/// SELECT BomId FROM bom_opcomponent where OpComponentId = @OpComponentId
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomIdByOpComponentId()
		{
			// Returns the BomId of the component row whose OpComponentId matches, or no row when
			// none does. Read with ExecuteScalar, an unknown id therefore comes back as null
			// rather than as 0.
			SqlCommand cmd = new SqlCommand("select BomId from bom_opcomponent where OpComponentid = @OpComponentId");
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4));
			return cmd;
		}

		/// <summary>
		/// SELECT BomType FROM bom_bom WHERE BomId = @BomId  
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomTypeByBomId()
		{
			// Reads the BomType of one BOM. That column is what the count and id queries further
			// down filter on, comparing it with @BomType or treating @BomType = 3 as a match for
			// every type.
			SqlCommand cmd = new SqlCommand("select BomType from bom_bom where BomId = @BomId");
			cmd.Parameters.Add(new SqlParameter("@BomId",SqlDbType.Int,4));
					return cmd;
		}

		/// <summary>
		/// SELECT ParentId as PartId FROM bom_parent WHERE SharingPartId = @PartId 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetCmnBomParentIdBySharingId()
		{
			// Lists the parents whose SharingPartId equals the given part, returning ParentId
			// under the alias PartId. For fixed-length types such as Int, SqlClient ignores the
			// size argument, so the 10 given here has the same effect as the 4 used elsewhere in
			// this class.
			SqlCommand cmd = new SqlCommand("SELECT ParentId as PartId FROM bom_parent WHERE SharingPartId = @PartId");
			cmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int,10));
					return cmd;
		}

		/// <summary>
		/// SELECT ParentId as PartId FROM bom_parent WHERE SharingPartId = @PartId 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsExistCommandBomBySharingId()
		{
			// Uses the same text as the shared-parent lookup above and returns the matching parent
			// rows rather than a count. An existence check built on it has to test whether any row
			// comes back. An empty result means no parent uses the part as its SharingPartId.
			SqlCommand cmd = new SqlCommand("SELECT ParentId as PartId FROM bom_parent WHERE SharingPartId = @PartId");
			cmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int,10));
			return cmd;
		}

		/// <summary>
		/// Adapter select for a BOM's parent rows. The condition SharingPartId = 0 leaves out the
		/// rows with a non-zero SharingPartId, which are the rows the _newIsCommonBomParent count
		/// looks at. Every column is aliased to its own name, so the DataTable columns match the
		/// source-column names that the insert, update and delete parameters map to. Ufts is loaded
		/// so that later updates can compare it.
		/// </summary>
		protected SqlCommand _newDefaultSelectBomParent()
		{
			SqlCommand cmd = new SqlCommand("SELECT AutoId as AutoId,BomId AS BomId, ParentId AS ParentId, ParentScrap AS ParentScrap, SharingPartId AS SharingPartId, Ufts AS Ufts FROM bom_parent BomParent WHERE (BomId = @BomId) AND (SharingPartId = 0)");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Insert for a parent row. AutoId is produced by newid() inside the statement, so each
		/// inserted row gets a fresh value on the server. Ufts is not in the column list, so its
		/// value is left to the database. The Current row version sends the values as edited in the
		/// DataSet. ParentScrap is decimal(20,6), which allows 14 digits before the point: 12.5 is
		/// sent as 12.500000.
		/// </summary>
		protected SqlCommand _newDefaultInsertBomParent()
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO bom_parent(AutoId,BomId, ParentId, ParentScrap, SharingPartId) values (newid(),@BomId, @ParentId, @ParentScrap, @SharingPartId) ");
			cmd.Parameters.Add(new SqlParameter("@AutoId", SqlDbType.NVarChar, 40, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AutoId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ParentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ParentScrap", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "ParentScrap", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SharingPartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SharingPartId", System.Data.DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Updates a parent row located by BomId and Ufts. BomId is bound to the Original row
		/// version, so the row stored in the database is still found if BomId was changed in the
		/// DataSet; the SET list never changes BomId. When another session has changed the row
		/// since it was read, Ufts no longer matches and no row is affected. A data adapter reports
		/// a zero-row update as a DBConcurrencyException unless it is set to continue on errors.
		/// </summary>
		protected SqlCommand _newDefaultUpdateBomParent()
		{
			SqlCommand cmd = new SqlCommand("UPDATE bom_parent SET ParentId = @ParentId, ParentScrap = @ParentScrap, SharingPartId = @SharingPartId WHERE (BomId = @BomId) AND (Ufts = @Ufts) ");
			cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ParentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ParentScrap", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "ParentScrap", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SharingPartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SharingPartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}

		/// <summary>
		/// Deletes a parent row keyed the same way as the update, using the Original BomId together
		/// with the Ufts check. A row that another session changed after it was loaded is therefore
		/// left in place, and the adapter sees zero rows affected.
		/// </summary>
		protected SqlCommand _newDefaultDeleteBomParent()
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM bom_parent WHERE (BomId = @BomId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}

		/// <summary>
		/// Adapter select for all component rows of one BOM. SubFlag is computed per row: the
		/// correlated subquery returns 1 when at least one substitute row shares the OpComponentId,
		/// and ISNULL turns the empty result into 0. So a component with two substitutes shows 1
		/// and a component with none shows 0. The Define22 to Define37 and Remark columns are
		/// returned so the insert and update commands can write them back.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponent()
		{
			SqlCommand cmd = new SqlCommand("SELECT OpComponentId AS OpComponentId, BomId AS BomId, SortSeq AS SortSeq, OpSeq AS OpSeq, ComponentId AS ComponentId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, Ufts AS Ufts, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , Remark, ISNULL((Select Top 1 1 from bom_opcomponentsub where bom_opcomponentsub.opcomponentid = BomComponents.opcomponentid),0) as SubFlag FROM bom_opcomponent BomComponents WHERE (BomId = @BomId)");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Shared parameter list for the component insert and update, bound to Current values so
		/// the edited DataSet values are sent. BaseQtyN, BaseQtyD, ChangeRate and AuxBaseQtyN are
		/// decimal(28,6), allowing 22 integer digits. CompScrap is decimal(20,6). OpSeq is a
		/// fixed-width NChar(4). FVFlag and ProductType are TinyInt, range 0 to 255. BomId, SortSeq
		/// and ComponentId are the parameters marked as not nullable.
		/// </summary>
		private void __AddComponentSubmit(SqlCommand cmd) 
		{
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NChar, 4, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "OpSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffBegDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffEndDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@FVFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "FVFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@CompScrap", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "CompScrap", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ByproductFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ByproductFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "AuxUnitCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuxBaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "AuxBaseQtyN", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ProductType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ProductType", System.Data.DataRowVersion.Current, null));
          
			// The insert and update texts reference @Define22 through @Define37, and no parameter
			// with those names is added directly in this method. Supplying them is left to this
			// helper call.
			CommonCMDParameters.Add_Define_Detail(cmd);

			cmd.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
			
		}
		/// <summary>
		/// Inserts a component row. OpComponentId is read from the DataRow, so the caller must
		/// assign it before the adapter runs, because the statement does not generate it or read a
		/// key back. Ufts is not in the column list, so the database supplies it, and the row has
		/// to be re-read before it can pass the Ufts check of an update or delete.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponent()
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO bom_opcomponent(OpComponentId ,BomId, SortSeq, OpSeq, ComponentId, EffBegDate, EffEndDate, FVFlag, BaseQtyN, BaseQtyD, CompScrap, ByproductFlag, OptionsId, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , Remark) values (@OpComponentId , @BomId, @SortSeq, @OpSeq, @ComponentId, @EffBegDate, @EffEndDate, @FVFlag, @BaseQtyN, @BaseQtyD, @CompScrap, @ByproductFlag, @OptionsId, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @ProductType , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @Remark )");
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OpComponentId", System.Data.DataRowVersion.Current, null));
			__AddComponentSubmit(cmd);
			cmd.Parameters.Add(new SqlParameter("@OpComponentId1",  SqlDbType.Int,4,ParameterDirection.Input,false,((System.Byte)(10)),((System.Byte)(0)),"OpComponentId",System.Data.DataRowVersion.Current,null));
			return cmd;
		}

		/// <summary>
		/// Rewrites every detail column of a component row, including BomId taken from the Current
		/// version, so moving a component row to another BOM in the DataSet is saved as well. Rows
		/// are found by OpComponentId, which the helper adds, and by the Ufts check. As with the
		/// other updates, a stale Ufts leaves the row unchanged.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponent()
		{
			SqlCommand cmd = new SqlCommand("UPDATE bom_opcomponent SET BomId = @BomId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, CompScrap = @CompScrap, ByproductFlag = @ByproductFlag, OptionsId = @OptionsId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, AuxBaseQtyN = @AuxBaseQtyN, ProductType = @ProductType , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , Remark = @Remark WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts) ");
			__AddComponentSubmit(cmd);
			CommonCMDParameters.Add_Ufts_Original(cmd);
			CommonCMDParameters.Add_PersistParam(cmd, "OpComponentId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Deletes only the bom_opcomponent row. Location rows and substitute rows that carry the
		/// same OpComponentId are not removed by this statement; they have their own delete
		/// commands below. OpComponentId and Ufts are both added through helper calls.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponent()
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM bom_opcomponent WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam_Original(cmd, "OpComponentId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}
		
		/// <summary>
		/// Loads the locations of every component of one BOM in a single round trip by joining on
		/// OpComponentId. It returns the same five columns as the per-component select below, so
		/// either command can fill the same DataTable. A BOM with no location rows gives an empty
		/// result.
		/// </summary>
		protected SqlCommand _newSelectComponentLocs_All()
		{
			SqlCommand cmd = new SqlCommand("SELECT bom_opcomponentloc.LocationId AS LocationId, bom_opcomponentloc.OpComponentId AS OpComponentId, bom_opcomponentloc.SortSeq AS SortSeq, bom_opcomponentloc.Loc AS Loc, bom_opcomponentloc.Ufts AS Ufts " +
				" FROM bom_opcomponent, bom_opcomponentloc " +
				" WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentloc.OpComponentId = bom_opcomponent.OpComponentId)");
			CommonCMDParameters.Add_QueryParam(cmd, "@BomId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Loads the location rows of a single component row. Its column list is identical to the
		/// whole-BOM version above, so the two results have the same shape.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentLocs()
		{
			SqlCommand cmd = new SqlCommand("SELECT LocationId AS LocationId, OpComponentId AS OpComponentId, SortSeq AS SortSeq, Loc AS Loc, Ufts AS Ufts FROM bom_opcomponentloc ComponentLocs WHERE (OpComponentId = @OpComponentId)");
			CommonCMDParameters.Add_QueryParam(cmd, "@OpComponentId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Inserts a location row. LocationId, OpComponentId and SortSeq come from the DataRow and
		/// are marked not nullable. Loc is an optional NVarChar of up to 255 characters. Ufts is
		/// left to the database, as in the other inserts.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentLocs()
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO bom_opcomponentloc(LocationId, OpComponentId, SortSeq, Loc) values (@LocationId, @OpComponentId, @SortSeq, @Loc) ");
			cmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LocationId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OpComponentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Loc", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Loc", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@LocationId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LocationId", System.Data.DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Updates a location row found by its Original LocationId and by Ufts. The SET list does
		/// not include LocationId, so the key never changes. OpComponentId is written from the
		/// Current version, so reassigning a location to another component row in the DataSet is
		/// saved.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentLocs()
		{
			SqlCommand cmd = new SqlCommand("UPDATE bom_opcomponentloc SET OpComponentId = @OpComponentId, SortSeq = @SortSeq, Loc = @Loc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts) ");
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OpComponentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Loc", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, ((System.Byte)(0)), 0, "Loc", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "LocationId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			cmd.Parameters.Add(new SqlParameter("@LocationId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LocationId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Deletes a location row by its Original LocationId, guarded by the Ufts check so that a
		/// row changed by another session since it was read is not removed.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentLocs()
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM bom_opcomponentloc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@LocationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LocationId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}

		/// <summary>
		/// Loads the substitutes of every component of one BOM by joining substitute rows to
		/// component rows on OpComponentId. The column list matches the per-component substitute
		/// select below, including Define22 to Define37, so both results fit the same DataTable.
		/// </summary>
		protected SqlCommand _newSelectComponentSubs_All()
		{
			SqlCommand cmd = new SqlCommand("SELECT aa.ComponentSubId, aa.OpComponentId, aa.Sequence, aa.PartId, aa.Factor, aa.EffBegDate, aa.EffEndDate, aa.Ufts, aa.ReplaceFlag " +
				" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 " +
				" FROM bom_opcomponent a, bom_opcomponentsub aa " +
				" WHERE (a.BomId = @BomId) AND (aa.OpComponentId = a.OpComponentId)");
			CommonCMDParameters.Add_QueryParam(cmd, "@BomId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Loads the substitute rows of a single component row, with the same columns as the
		/// whole-BOM substitute query above.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentSubs()
		{
			SqlCommand cmd = new SqlCommand("SELECT ComponentSubId, OpComponentId, Sequence, PartId, Factor, EffBegDate, EffEndDate, Ufts, ReplaceFlag " +
				" , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 " +
				" FROM bom_opcomponentsub ComponentSubstitutes WHERE (OpComponentId = @OpComponentId)");
			CommonCMDParameters.Add_QueryParam(cmd, "@OpComponentId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Inserts a substitute row. Factor is decimal(20,6): a factor of 0.5 is sent as 0.500000.
		/// ReplaceFlag is a bit. EffBegDate and EffEndDate are DateTime parameters with precision
		/// 23 and scale 3, the shape of a SQL Server datetime. The Define columns come from the
		/// shared helper. Ufts is left to the database.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentSubs()
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO bom_opcomponentsub(ComponentSubId, OpComponentId, Sequence, PartId, Factor, EffBegDate, EffEndDate, ReplaceFlag "+ 
				" , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 " +
				" ) values (@ComponentSubId, @OpComponentId, @Sequence, @PartId, @Factor, @EffBegDate, @EffEndDate, @ReplaceFlag " +
				" , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 " +
				" ) ");
			cmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentSubId", System.Data.DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OpComponentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Sequence", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Sequence", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Factor", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "Factor", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffBegDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffEndDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReplaceFlag", System.Data.DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@ComponentSubId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentSubId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Updates a substitute row found by ComponentSubId and Ufts. It rewrites the component
		/// link, sequence, part, factor, effective dates, ReplaceFlag and the sixteen Define
		/// columns from the Current values. ComponentSubId itself is not in the SET list, so the
		/// key stays fixed.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentSubs()
		{
			SqlCommand cmd = new SqlCommand("UPDATE bom_opcomponentsub SET OpComponentId = @OpComponentId, Sequence = @Sequence, PartId = @PartId" +
				", Factor = @Factor, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate" +
				", ReplaceFlag = @ReplaceFlag"  +
				" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 " +
				" WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@OpComponentId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OpComponentId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Sequence", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Sequence", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Factor", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "Factor", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffBegDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffBegDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EffEndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EffEndDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReplaceFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentSubId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@ComponentSubId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentSubId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Deletes a substitute row by its Original ComponentSubId, with the same Ufts guard as the
		/// update. A zero-row result means the row was changed or removed after it was loaded.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentSubs()
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM bom_opcomponentsub WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@ComponentSubId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ComponentSubId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}

		/// <summary>
		/// Loads the option rows referenced by the components of one BOM, joined on OptionsId. A
		/// component whose OptionsId is NULL contributes nothing, because an equality test with
		/// NULL is never true. If two components point to the same OptionsId, that option row
		/// appears once for each of them.
		/// </summary>
		protected SqlCommand _newSelectComponentOption_All()
		{
			SqlCommand cmd = new SqlCommand("SELECT bom_opcomponentopt.OptionsId AS OptionsId, bom_opcomponentopt.Offset AS Offset, bom_opcomponentopt.WIPType AS WIPType, bom_opcomponentopt.AccuCostFlag AS AccuCostFlag, bom_opcomponentopt.DrawDeptCode AS DrawDeptCode, bom_opcomponentopt.Whcode AS WhCode, bom_opcomponentopt.OptionalFlag AS OptionalFlag, bom_opcomponentopt.MutexRule AS MutexRule, bom_opcomponentopt.PlanFactor AS PlanFactor, bom_opcomponentopt.Ufts AS Ufts " +
				" FROM bom_opcomponent, bom_opcomponentopt " +
				" WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentopt.OptionsId = bom_opcomponent.OptionsId)");
			CommonCMDParameters.Add_QueryParam(cmd, "@BomId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Loads one option row by OptionsId. It returns the same columns as the whole-BOM option
		/// query, apart from the letter case of the Whcode alias.
		/// </summary>
		protected SqlCommand _newDefaultSelectComponentOption()
		{
			SqlCommand cmd = new SqlCommand("SELECT OptionsId AS OptionsId, Offset AS Offset, WIPType AS WIPType, AccuCostFlag AS AccuCostFlag, DrawDeptCode AS DrawDeptCode, Whcode AS Whcode, OptionalFlag AS OptionalFlag, MutexRule AS MutexRule, PlanFactor AS PlanFactor, Ufts AS Ufts FROM bom_opcomponentopt ComponentOption WHERE (OptionsId = @OptionsId) ");
			CommonCMDParameters.Add_QueryParam(cmd, "@OptionsId", SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// Inserts an option row. OptionsId uses the Default row version, which for an added row is
		/// its current value. Offset is a SmallInt, range -32768 to 32767. WIPType and MutexRule
		/// are TinyInt. PlanFactor is decimal(20,6). DrawDeptCode and Whcode are limited to 12 and
		/// 10 characters.
		/// </summary>
		protected SqlCommand _newDefaultInsertComponentOption()
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO bom_opcomponentopt(OptionsId, Offset, WIPType, AccuCostFlag, DrawDeptCode, Whcode, OptionalFlag, MutexRule, PlanFactor) values (@OptionsId, @Offset, @WIPType, @AccuCostFlag, @DrawDeptCode, @Whcode, @OptionalFlag, @MutexRule, @PlanFactor) ");
			cmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@Offset", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "Offset", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WIPType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "WIPType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AccuCostFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "AccuCostFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DrawDeptCode", SqlDbType.NVarChar, 12, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DrawDeptCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Whcode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Whcode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OptionalFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "OptionalFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MutexRule", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MutexRule", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanFactor", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "PlanFactor", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OptionsId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Updates an option row found by its Original OptionsId and by Ufts. OptionsId is not in
		/// the SET list, so the key never changes. A stale Ufts leaves the row unchanged.
		/// </summary>
		protected SqlCommand _newDefaultUpdateComponentOption()
		{
			SqlCommand cmd = new SqlCommand("UPDATE bom_opcomponentopt SET Offset = @Offset, WIPType = @WIPType, AccuCostFlag = @AccuCostFlag, DrawDeptCode = @DrawDeptCode, Whcode = @Whcode, OptionalFlag = @OptionalFlag, MutexRule = @MutexRule, PlanFactor = @PlanFactor WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts) ");
			cmd.Parameters.Add(new SqlParameter("@Offset", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "Offset", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WIPType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "WIPType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AccuCostFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "AccuCostFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DrawDeptCode", SqlDbType.NVarChar, 12, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DrawDeptCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Whcode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Whcode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OptionalFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "OptionalFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MutexRule", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MutexRule", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanFactor", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "PlanFactor", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			cmd.Parameters.Add(new SqlParameter("@OptionsId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Deletes an option row by its Original OptionsId under the usual Ufts check.
		/// </summary>
		protected SqlCommand _newDefaultDeleteComponentOption()
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM bom_opcomponentopt WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@OptionsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OptionsId", System.Data.DataRowVersion.Original, null));
			CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}
		/// <summary>
		/// SELECT bom_bom.BomId FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @bomtype or @bomtype = 3)
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomIdsByPartId()
		{
			// Lists the BOM ids of one parent part. A @bomtype of 3 makes the OR true for every
			// row, so all types are returned. With @bomtype = 1 only BOMs whose BomType is 1
			// match; with 3, BOMs of type 1 and type 2 both come back.
			SqlCommand cmd = new SqlCommand(@"SELECT bom_bom.BomId FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @bomtype or @bomtype = 3)");
			cmd.Parameters.Add(new SqlParameter("@partid",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@bomtype",SqlDbType.Int,10));
			return cmd;
		}

		/// <summary>
		/// SELECT Count(1) FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @BomType or @BomType = 3) 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomCountByPartIdAndBomType()
		{
			// Counts the same set that the id query above lists. With ExecuteScalar it returns 0,
			// not null, when the part has no matching BOM, because COUNT always yields one row.
			SqlCommand cmd = new SqlCommand("SELECT Count(1) FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @BomType or @BomType = 3)");
					cmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@BomType",SqlDbType.Int,10));
			return cmd;
		}

		/// <summary>
		/// SELECT bom_opcomponent.SortSeq,bom_opcomponent.OpSeq,bom_opcomponent.ComponentId,CInvCode=a.InvCode,CInvName = i1.cInvName,CInvStd = i1.cInvStd,CInvAddCode = i1.cInvAddCode,CFree1=a.Free1,CFree2=a.Free2,CFree3=a.Free3,CFree4=a.Free4,CFree5=a.Free5,CFree6=a.Free6,CFree7=a.Free7,CFree8=a.Free8,CFree9=a.Free9,CFree10=a.Free10,CInvDefine1=i1.cInvDefine1,CInvDefine2=i1.cInvDefine2,CInvDefine3=i1.cInvDefine3,CInvDefine4 = i1.cInvDefine4,CInvDefine5 = i1.cInvDefine5,CInvDefine6 = i1.cInvDefine6,CInvDefine7 = i1.cInvDefine7,CInvDefine8 = i1.cInvDefine8,CInvDefine9 = i1.cInvDefine9,CInvDefine10 = i1.cInvDefine10,CInvDefine11 = i1.cInvDefine11,CInvDefine12 = i1.cInvDefine12,CInvDefine13 = i1.cInvDefine13,CInvDefine14 = i1.cInvDefine14,CInvDefine15= i1.cInvDefine15,CInvDefine16 = i1.cInvDefine16,bom_opcomponentsub.Sequence,bom_opcomponentsub.PartId, InvCode=b.InvCode,InvName = i2.cInvName,InvStd = i2.cInvStd,InvAddCode = i2.cInvAddCode,Free1=b.Free1,Free2=b.Free2,Free3=b.Free3,Free4=b.Free4,Free5=b.Free5,Free6=b.Free6,Free7=b.Free7,Free8=b.Free8,Free9=b.Free9,Free10=b.Free10,InvDefine1 = i2.cInvDefine1,InvDefine2 = i2.cInvDefine2,InvDefine3 = i2.cInvDefine3,InvDefine4 = i2.cInvDefine4,InvDefine5 = i2.cInvDefine5,InvDefine6 = i2.cInvDefine6,InvDefine7 = i2.cInvDefine7,InvDefine8 = i2.cInvDefine8,InvDefine9 = i2.cInvDefine9,InvDefine10 = i2.cInvDefine10,InvDefine11 = i2.cInvDefine11,InvDefine12 = i2.cInvDefine12,InvDefine13 = i2.cInvDefine13,InvDefine14 = i2.cInvDefine14,InvDefine15= i2.cInvDefine15,InvDefine16 = i2.cInvDefine16,Policy=i2.cSRPolicy,WhCode = i2.cDefWareHouse,UnitCode=c.cComUnitName, bom_opcomponentsub.Factor,bom_opcomponentsub.ReplaceFlag,bom_opcomponentsub.EffBegDate,bom_opcomponentsub.EffEndDate,Onhand = (select sum(v.iQuantity+ v.fInQuantity - v.fOutQuantity + v.fTransInQuantity - v.fTransOutQuantity) from v_CurrentPartStock v,Warehouse  w  where w.cWhCode = v.cWhCode and w.bMRP=1 and v.partid = bom_opcomponentsub.PartId) ,bom_opcomponentsub.ComponentSubId,bom_opcomponent.OpComponentId,SubIssQty=0.000000 FROM bom_opcomponentsub inner join  bom_opcomponent on bom_opcomponent.OpComponentId = bom_opcomponentsub.OpComponentId inner join bas_part a on bom_opcomponent.ComponentId = a.PartId inner join bas_part b on  bom_opcomponentsub.PartId = b.PartId  inner join inventory i1 on a.InvCode = i1.cInvCode inner join inventory i2 on  b.InvCode = i2.cInvCode inner join ComputationUnit c on i2.cComUnitCode = c.cComUnitCode WHERE bom_opcomponent.BomId = @BomId order By bom_opcomponent.SortSeq,bom_opcomponentsub.Sequence
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newRetrieveComponentSubByBomId()
		{
			// Returns one row per substitute of every component of a BOM, with inventory details
			// for both the component (the C-prefixed columns from aliases a and i1) and the
			// substitute (aliases b and i2). Because every join is an inner join, a substitute
			// whose component or part has no bas_part, inventory or ComputationUnit row is
			// dropped. SubIssQty is a constant 0.000000 in every row.
			SqlCommand cmd = new SqlCommand("SELECT bom_opcomponent.SortSeq,bom_opcomponent.OpSeq,bom_opcomponent.ComponentId,CInvCode=a.InvCode,CInvName = i1.cInvName,CInvStd = i1.cInvStd,CInvAddCode = i1.cInvAddCode,CFree1=a.Free1,CFree2=a.Free2,CFree3=a.Free3,CFree4=a.Free4,CFree5=a.Free5,CFree6=a.Free6,CFree7=a.Free7,CFree8=a.Free8,CFree9=a.Free9,CFree10=a.Free10,CInvDefine1=i1.cInvDefine1,CInvDefine2=i1.cInvDefine2,CInvDefine3=i1.cInvDefine3,CInvDefine4 = i1.cInvDefine4,CInvDefine5 = i1.cInvDefine5,"+
				"CInvDefine6 = i1.cInvDefine6,CInvDefine7 = i1.cInvDefine7,CInvDefine8 = i1.cInvDefine8,CInvDefine9 = i1.cInvDefine9,CInvDefine10 = i1.cInvDefine10,CInvDefine11 = i1.cInvDefine11,CInvDefine12 = i1."+
				"cInvDefine12,CInvDefine13 = i1.cInvDefine13,CInvDefine14 = i1.cInvDefine14,CInvDefine15= i1.cInvDefine15,CInvDefine16 = i1.cInvDefine16,"+
				"bom_opcomponentsub.Sequence,bom_opcomponentsub.PartId, InvCode=b.InvCode,InvName = i2.cInvName,InvStd = i2.cInvStd,InvAddCode = i2.cInvAddCode,Free1=b.Free1,Free2=b.Free2,"+
				"Free3=b.Free3,Free4=b.Free4,Free5=b.Free5,Free6=b.Free6,Free7=b.Free7,Free8=b.Free8,Free9=b.Free9,Free10=b.Free10,InvDefine1 = i2.cInvDefine1,InvDefine2 = i2.cInvDefine2,InvDefine3 = i2.cInvDefine3,"+
				"InvDefine4 = i2.cInvDefine4,InvDefine5 = i2.cInvDefine5,InvDefine6 = i2.cInvDefine6,InvDefine7 = i2.cInvDefine7,InvDefine8 = i2.cInvDefine8,InvDefine9 = i2.cInvDefine9,"+
				"InvDefine10 = i2.cInvDefine10,InvDefine11 = i2.cInvDefine11,InvDefine12 = i2.cInvDefine12,InvDefine13 = i2.cInvDefine13,InvDefine14 = i2.cInvDefine14,InvDefine15= i2.cInvDefine15,"+
				"InvDefine16 = i2.cInvDefine16,Policy=i2.cSRPolicy,WhCode = i2.cDefWareHouse,UnitCode=c.cComUnitName, bom_opcomponentsub.Factor,bom_opcomponentsub.ReplaceFlag,bom_opcomponentsub.EffBegDate,"+
				"bom_opcomponentsub.EffEndDate,Onhand = (select sum(v.iQuantity+ v.fInQuantity - v.fOutQuantity + v.fTransInQuantity - v.fTransOutQuantity) from v_CurrentPartStock v,Warehouse  w ");
			// The text is built by appending pieces, so each joint depends on a trailing space or
			// comma, such as the one after "Warehouse  w ". Onhand sums stock in warehouses with
			// bMRP = 1: for iQuantity 10, fInQuantity 5, fOutQuantity 3, fTransInQuantity 2 and
			// fTransOutQuantity 1 it is 13. A part with no such stock rows gets NULL, because SUM
			// over no rows is NULL.
			cmd.CommandText += "where w.cWhCode = v.cWhCode and w.bMRP=1 and v.partid = bom_opcomponentsub.PartId) ,";
				cmd.CommandText += @"bom_opcomponentsub.ComponentSubId,bom_opcomponent.OpComponentId,SubIssQty=0.000000 FROM bom_opcomponentsub inner join 
				bom_opcomponent on bom_opcomponent.OpComponentId = bom_opcomponentsub.OpComponentId inner join bas_part a on bom_opcomponent.ComponentId = a.PartId 
				inner join bas_part b on  bom_opcomponentsub.PartId = b.PartId  inner join inventory i1 on a.InvCode = i1.cInvCode inner join inventory i2 on 
				b.InvCode = i2.cInvCode inner join ComputationUnit c on i2.cComUnitCode = c.cComUnitCode ";
			// Sorting by component SortSeq and then by substitute Sequence keeps each component's
			// substitutes together and in their own order.
			cmd.CommandText += "WHERE bom_opcomponent.BomId = @BomId order By bom_opcomponent.SortSeq,bom_opcomponentsub.Sequence";
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
			return cmd;
		}
		/// <summary>
		/// select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc,VerEffDate=VersionEffDate,aa.IdentCode,aa.IdentDesc,aa.Status , aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 ,p.cBasEngineerFigNo  from bom_bom aa,bom_parent b,bas_part p where aa.BomId = b.BomId and aa.BomId = @BomId and b.ParentId = p.PartId and coalesce(b.SharingPartId,0)=0
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomDsByBomIdInterface()
		{
			// Header of one BOM together with its parent part's engineering figure number.
			// coalesce(SharingPartId, 0) = 0 treats a NULL SharingPartId like 0, so the BOM's own
			// parent row qualifies and the sharing rows do not. If that own parent row has no
			// bas_part match, nothing is returned.
			SqlCommand cmd = new SqlCommand("select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc,VerEffDate=VersionEffDate,aa.IdentCode,aa.IdentDesc,aa.Status " +
				", aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 " +
				",p.cBasEngineerFigNo  from bom_bom aa,bom_parent b,bas_part p where aa.BomId = b.BomId and aa.BomId = @BomId and b.ParentId = p.PartId and coalesce(b.SharingPartId,0)=0");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
			return cmd;
		}
		/// <summary>
		/// select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc,VerEffDate=VersionEffDate,VerEndDate=VersionEndDate,aa.IdentCode,aa.IdentDesc,aa.Status , aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 ,p.cBasEngineerFigNo from bom_bom aa,bom_parent b,bas_part p where aa.BomId = b.BomId and b.ParentId = p.PartId and b.ParentId = @PartId and aa.BomType = @BomType and aa.Status in {Status}
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomDsByPartIdInterface()
		{
			// Delegates to the Hashtable overload without any control parameters.
			return _newGetBomDsByPartIdInterface(null);
		}

		protected SqlCommand _newGetBomDsByPartIdInterface(Hashtable controlParams)
		{
			// Unlike the other filters, the status list is not a parameter. The value of
			// controlParams["Status"] is appended to the text right after "in ", so it has to be a
			// complete parenthesised list: "(1,3)" yields "aa.Status in (1,3)". Only BOMs of the
			// given @BomType for the given @PartId are returned, with their version dates and
			// Define1 to Define16.
			SqlCommand cmd = new SqlCommand("select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc," +
				"VerEffDate=VersionEffDate,VerEndDate=VersionEndDate,aa.IdentCode,aa.IdentDesc,aa.Status " +
				", aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 " +
				",p.cBasEngineerFigNo " +
				" from bom_bom aa,bom_parent b,bas_part p " +
				" where aa.BomId = b.BomId and b.ParentId = p.PartId and b.ParentId = @PartId and aa.BomType = @BomType and aa.Status in " + (controlParams == null ? null : controlParams["Status"]));
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@BomType", SqlDbType.Int, 10));
			// Writes into the caller's own Hashtable: when it has a "User" key, "KeyUser" is set
			// to "aa.CreateUser", the creator column under this query's alias for bom_bom. The
			// caller therefore sees the new entry after the call returns.
			if(controlParams != null && controlParams.ContainsKey("User"))
			{
				controlParams["KeyUser"] = "aa.CreateUser";
			}
			return cmd;
		}
		/// <summary>
		/// SELECT count(1) FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsExistBomByParentId()
		{
			// Counts the parent's own BOM rows, excluding rows with a non-zero SharingPartId. A
			// result of 0 means the part has no BOM of its own.
			SqlCommand cmd = new SqlCommand("SELECT count(1) FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
					return cmd;
		}

		/// <summary>
		/// SELECT count(1) FROM bom_opcomponent WHERE ComponentId = @ComponentPartId AND bomid in ( SELECT Bomid FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0 )
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsComponentOfBomParent()
		{
			// Counts how often a part appears as a component in the parent's own BOMs, the same
			// rows the count above covers. A non-zero result means the part is already a direct
			// component of that parent.
			SqlCommand cmd = new SqlCommand("SELECT count(1) FROM bom_opcomponent WHERE ComponentId = @ComponentPartId AND bomid in ( SELECT Bomid FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0 )");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@ComponentPartId",SqlDbType.Int,10));
			return cmd;
		}

		/// <summary>
		/// select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId > 0 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsCommonBomParent()
		{
			// Counts the parent rows of the part that carry a positive SharingPartId, which is the
			// complement of the SharingPartId = 0 rows the other queries use. Rows with a negative
			// SharingPartId are in neither set.
			SqlCommand cmd = new SqlCommand("select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId > 0");
			cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
			return cmd;
		}

		/// <summary>
		/// select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId = @SharingPartId 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsCommonBomOfBomParent()
		{
			// Counts the parent rows that link this parent to exactly the given SharingPartId, so
			// it answers whether that one sharing link already exists.
			SqlCommand cmd = new SqlCommand("select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId = @SharingPartId");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
					cmd.Parameters.Add(new SqlParameter("@SharingPartId",SqlDbType.Int,10));
					return cmd;
		}
		/// <summary>
		/// 判断BOM下的子BOM是否存在
		/// SELECT Count(p.ParentId) AS cnt FROM bom_bom b, bom_parent p  WHERE p.ParentId = @ParentId AND b.BomId = p.BomId AND b.BomType = 2 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newIsSubBomExist()
		{
			// Counts the parent's BOMs whose BomType is 2. The result is given the column name
			// cnt.
			SqlCommand cmd = new SqlCommand("SELECT Count(p.ParentId) AS cnt FROM bom_bom b, bom_parent p  WHERE p.ParentId = @ParentId AND b.BomId = p.BomId AND b.BomType = 2");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
					return cmd;
		}
		/// <summary>
		/// select b.ComponentId,b.OpSeq,InvCode=i.cInvCode,InvAddCode=i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,EngineerFigNo=a.cBasEngineerFigNo,a.Free1,a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,ComUnitName = c.cComUnitName,b.EffBegDate,b.EffEndDate,InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,b.FVFlag,FVQty=b.FVFlag,d.WIPType,b.CompScrap,b.BaseQtyN,b.BaseQtyD,Qty=(case b.FVFlag when 0 then round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) ,@Scale) else round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100) ,@Scale) end),AuxUnitCode = b.AuxUnitCode,AuxUnitName = c1.cComUnitName,b.ChangeRate,b.AuxBaseQtyN,AuxQty=(case b.FVFlag when 0 then round(b.AuxBaseQtyN / b.BaseQtyD  * (1 + b.CompScrap/100),@AuxScale) else round(b.AuxBaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100),@AuxScale) end),b.ProductType,b.Define22,b.Define23,b.Define24,b.Define25,b.Define26,b.Define27,b.Define28,b.Define29,b.Define30,b.Define31,b.Define32,b.Define33,b.Define34,b.Define35,b.Define36,b.Define37,b.Remark from bom_parent h inner join bom_opcomponent b on h.BomId = b.BomId inner join bas_part a on b.ComponentId = a.PartId inner join inventory i on a.InvCode = i.cInvCode inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode left outer join bom_opcomponentopt d on d.OptionsId = b.OptionsId left outer join ComputationUnit c1 on b.AuxUnitCode = c1.cComunitCode where h.BomId = @BomId and h.SharingPartId = 0
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetComponentDsInterface()
		{
			// Component quantities are derived in SQL. With BaseQtyN 2, BaseQtyD 1, CompScrap 5,
			// ParentScrap 10 and @Scale 2: FVFlag 0 gives round(2/1*1.05, 2) = 2.10; any other
			// FVFlag also divides by (1 - 0.10), giving 2.33. AuxQty uses AuxBaseQtyN and
			// @AuxScale in the same way. A BaseQtyD of 0, or a ParentScrap of 100 on the second
			// branch, makes the division raise an error. Options and the auxiliary unit use left
			// joins, so their columns may be NULL.
			SqlCommand cmd = new SqlCommand(@"select b.ComponentId,b.OpSeq,InvCode=i.cInvCode,InvAddCode=i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,EngineerFigNo=a.cBasEngineerFigNo,a.Free1,a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,ComUnitName = c.cComUnitName,b.EffBegDate,b.EffEndDate,InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,b.FVFlag,FVQty=b.FVFlag,d.WIPType,b.CompScrap,b.BaseQtyN,b.BaseQtyD,
Qty=(case b.FVFlag when 0 then round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) ,@Scale) else round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100) ,@Scale) end),
AuxUnitCode = b.AuxUnitCode,AuxUnitName = c1.cComUnitName,b.ChangeRate,b.AuxBaseQtyN,AuxQty=(case b.FVFlag when 0 then round(b.AuxBaseQtyN / b.BaseQtyD  * (1 + b.CompScrap/100),@AuxScale) else round(b.AuxBaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100),@AuxScale) end),b.ProductType,
b.Define22,b.Define23,b.Define24,b.Define25,b.Define26,b.Define27,b.Define28,b.Define29,b.Define30,b.Define31,b.Define32,b.Define33,b.Define34,b.Define35,b.Define36,b.Define37,b.Remark
from bom_parent h inner join bom_opcomponent b on h.BomId = b.BomId inner join bas_part a on b.ComponentId = a.PartId inner join inventory i on a.InvCode = i.cInvCode 
inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode 
left outer join bom_opcomponentopt d on d.OptionsId = b.OptionsId 
left outer join ComputationUnit c1 on b.AuxUnitCode = c1.cComunitCode 
where h.BomId = @BomId and h.SharingPartId = 0");
			// @Scale and @AuxScale are the digit counts passed to ROUND for Qty and AuxQty. Each
			// must be set, since a NULL length makes ROUND return NULL.
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Scale", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@AuxScale", SqlDbType.Int, 10));
			return cmd;
		}
		
		/// <summary>
		/// exec Usp_BO_ExpandATOByBomId @partid,@bomid,@Date,@cbomid
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetExpandATOInterface()
		{
			// EXEC with bare values passes arguments by position, so the order in the text fixes
			// that the part id, BOM id, date and the last id fill the first through fourth
			// procedure arguments. Reordering the Add calls would not change this, but reordering
			// the text would.
			SqlCommand cmd = new SqlCommand("exec Usp_BO_ExpandATOByBomId @partid,@bomid,@Date,@cbomid");
			cmd.Parameters.Add(new SqlParameter("@partid", SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter("@bomid", SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime));
			cmd.Parameters.Add(new SqlParameter("@cbomid", SqlDbType.Int));
			return cmd;
		}
		/// <summary>
		/// 	SELECT VersionEffDate FROM bom_bom, bom_parent WHERE bom_bom.BomId = bom_parent.BomId  AND BomType = 1 AND bom_bom.Version = @Version AND bom_parent.ParentId = @ParentId 
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetVersionEffDateByPartenIdVersion()
		{
		
			// Reads the effective date of one version of a parent's type-1 BOM. If no such version
			// exists, ExecuteScalar returns null.
			SqlCommand cmd = new SqlCommand(@"	SELECT VersionEffDate FROM bom_bom, bom_parent WHERE bom_bom.BomId = bom_parent.BomId 
 AND BomType = 1 AND bom_bom.Version = @Version AND bom_parent.ParentId = @ParentId ");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
					cmd.Parameters.Add(new SqlParameter("@Version",SqlDbType.Int,10));
					return cmd;
		}
		/// <summary>
		/// 	SELECT CustBomId as id FROM bom_cbom WHERE ParentId = @ParentId AND Code = @Code
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetCBomIdByCode()
		{
		
			// Looks up the bom_cbom id for a parent part and code, returned under the alias id.
			// @Code is declared as NVarChar with size 10.
			SqlCommand cmd = new SqlCommand(@" SELECT CustBomId as id FROM bom_cbom WHERE ParentId = @ParentId AND Code = @Code");
					cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
					cmd.Parameters.Add(new SqlParameter("@Code",SqlDbType.NVarChar, 10));
					return cmd;
		}

		/// <summary>
		/// Counts the parent rows of a BOM. A result of 0 means no bom_parent row refers to that
		/// BomId.
		/// </summary>
		protected SqlCommand _newIsBomIdExist()
		{
		
			SqlCommand cmd = new SqlCommand(@"SELECT Count(ParentId ) as cnt FROM bom_parent WHERE bom_parent.BomId = @BomId");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
					return cmd;
		}

		protected SqlCommand _newGetComponentNameFreesDsByBomId() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandBySglParent_Parent");
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
			return cmd;
		}

        
        /// <summary>
        /// Returns a command whose text runs the procedure with no arguments, so no parameter needs
        /// to be filled before executing it.
        /// </summary>
        protected SqlCommand _newExpandBomBySglParent_Parent() {
            return new SqlCommand("Exec Usp_BO_ExpandBySglParent_Parent");
        }

		/// <summary>
		/// Arguments are passed by position in the order ParentId, EffDate, Type, IsPlanRate, Lev,
		/// StartLev. A true IsPlanRate is sent as bit 1. The size of 10 has no effect on the
		/// DateTime, TinyInt and Int parameters.
		/// </summary>
		protected SqlCommand _newExpandBomBySglParent() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandBySglParent @ParentId,@EffDate,@Type,@IsPlanRate,@Lev,@StartLev");
			cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 10));
			cmd.Parameters.Add(new SqlParameter("@Type", SqlDbType.TinyInt, 10));
			cmd.Parameters.Add(new SqlParameter("@IsPlanRate", SqlDbType.Bit, 1));
			cmd.Parameters.Add(new SqlParameter("@Lev", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@StartLev", SqlDbType.Int, 10));
			return cmd;
		}
				
		/// <summary>
		/// Like the single-parent variant, the text runs the procedure without arguments, so this
		/// command has no parameters to fill.
		/// </summary>
		protected SqlCommand _newExpandBomBySglComponent_Parent() {
			return new SqlCommand("Exec Usp_BO_ExpandBySglComp_Parent");
		}

		protected SqlCommand _newExpandBomBySglComponent() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandBySglComp @ComponentId,@EffDate,@IsPlanRate,@Lev,@StartLev");
			cmd.Parameters.Add(new SqlParameter("@ComponentId", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 10));
			cmd.Parameters.Add(new SqlParameter("@IsPlanRate", SqlDbType.Bit, 1));
			cmd.Parameters.Add(new SqlParameter("@Lev", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@StartLev", SqlDbType.Int, 10));
			return cmd;
		}
		
		protected SqlCommand _newPreExpandBomByParent() {
			SqlCommand cmd = new SqlCommand("SELECT b.BomId,Part = b.ParentId, a.VersionEffDate " +
				" INTO #bond_tmp " +
				" FROM bom_bom a, bom_parent b, bas_part c, Inventory i " +
				" WHERE a.BomType = 1 AND a.BomId = b.BomId AND c.PartId = b.ParentId AND c.InvCode = i.cInvCode AND a.Version BETWEEN @SVersion AND @EVersion AND a.VersionEffDate <= @SDate AND a.VersionEndDate > @EDate AND ((" +
				" c.InvCode > @SInvCode" +
				") OR ((" +
				" c.InvCode = @SInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @SFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 ))" +
				" AND (i.bConfigFree2 = 0 OR @SFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 ))" +
				" AND (i.bConfigFree3 = 0 OR @SFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 ))" +
				" AND (i.bConfigFree4 = 0 OR @SFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 ))" +
				" AND (i.bConfigFree5 = 0 OR @SFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 ))" +
				" AND (i.bConfigFree6 = 0 OR @SFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 ))" +
				" AND (i.bConfigFree7 = 0 OR @SFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 ))" +
				" AND (i.bConfigFree8 = 0 OR @SFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 ))" +
				" AND (i.bConfigFree9 = 0 OR @SFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 ))" +
				" AND (i.bConfigFree10 = 0 OR @SFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 ))))" +
				" AND ((" +
				" c.InvCode < @EInvCode" +
				" ) OR ((" +
				" c.InvCode = @EInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @EFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1))" +
				" AND (i.bConfigFree2 = 0 OR @EFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2))" +
				" AND (i.bConfigFree3 = 0 OR @EFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3))" +
				" AND (i.bConfigFree4 = 0 OR @EFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4))" +
				" AND (i.bConfigFree5 = 0 OR @EFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5))" +
				" AND (i.bConfigFree6 = 0 OR @EFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6))" +
				" AND (i.bConfigFree7 = 0 OR @EFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7))" +
				" AND (i.bConfigFree8 = 0 OR @EFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8))" +
				" AND (i.bConfigFree9 = 0 OR @EFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9))" +
				" AND (i.bConfigFree10 = 0 OR @EFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10)))) " +
				" ORDER BY a.BomId,a.VersionEffDate " +
				" DELETE #bond_tmp" +
				" FROM #bond_tmp t, bom_opcomponent b" +
				" WHERE t.Part = b.ComponentId");
			cmd.Parameters.Add(new SqlParameter("@SInvCode",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EInvCode",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree1",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree1",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree2",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree2",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree3",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree3",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree4",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree4",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree5",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree5",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree6",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree6",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree7",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree7",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree8",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree8",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree9",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree9",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree10",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree10",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SVersion", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@EVersion", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 10));
			cmd.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 10));
			return cmd;
		}
		 
        /// <summary>
        /// Returns a parameterless command whose text runs the procedure with no arguments.
        /// </summary>
        protected SqlCommand _newExpandBomByParent_Parent() {
            return new SqlCommand("Exec Usp_BO_ExpandByParent_Parent ");
        }

		/// <summary>
		/// Four arguments are passed by position: Type, IsPlanRate, Lev, StartLev. No parent id is
		/// included in this text.
		/// </summary>
		protected SqlCommand _newExpandBomByParent() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandByParent @Type,@IsPlanRate,@Lev,@StartLev");
			cmd.Parameters.Add(new SqlParameter("@Type", SqlDbType.TinyInt, 10));
			cmd.Parameters.Add(new SqlParameter("@IsPlanRate", SqlDbType.Bit, 1));
			cmd.Parameters.Add(new SqlParameter("@Lev", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@StartLev", SqlDbType.Int, 10));
			return cmd;
		}

		protected SqlCommand _newPreExpandBomByComp() {
			SqlCommand cmd = new SqlCommand("SELECT b.BomId,Part = b.ComponentId" +
				" INTO #bond_tmp" +
				" FROM bom_bom a, bom_opcomponent b, bas_part c, Inventory i" +
				" WHERE a.BomType = 1 AND a.BomId = b.BomId AND c.PartId = b.ComponentId" +
				" AND c.InvCode = i.cInvCode AND b.EffBegDate <= @EffDate AND b.EffEndDate > @EffDate AND ((" +
				" c.InvCode > @SInvCode" +
				") OR ((" +
				" c.InvCode = @SInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @SFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 ))" +
				" AND (i.bConfigFree2 = 0 OR @SFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 ))" +
				" AND (i.bConfigFree3 = 0 OR @SFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 ))" +
				" AND (i.bConfigFree4 = 0 OR @SFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 ))" +
				" AND (i.bConfigFree5 = 0 OR @SFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 ))" +
				" AND (i.bConfigFree6 = 0 OR @SFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 ))" +
				" AND (i.bConfigFree7 = 0 OR @SFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 ))" +
				" AND (i.bConfigFree8 = 0 OR @SFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 ))" +
				" AND (i.bConfigFree9 = 0 OR @SFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 ))" +
				" AND (i.bConfigFree10 = 0 OR @SFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 ))))" +
				" AND ((" +
				" c.InvCode < @EInvCode" +
				" ) OR ((" +
				" c.InvCode = @EInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @EFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1))" +
				" AND (i.bConfigFree2 = 0 OR @EFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2))" +
				" AND (i.bConfigFree3 = 0 OR @EFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3))" +
				" AND (i.bConfigFree4 = 0 OR @EFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4))" +
				" AND (i.bConfigFree5 = 0 OR @EFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5))" +
				" AND (i.bConfigFree6 = 0 OR @EFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6))" +
				" AND (i.bConfigFree7 = 0 OR @EFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7))" +
				" AND (i.bConfigFree8 = 0 OR @EFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8))" +
				" AND (i.bConfigFree9 = 0 OR @EFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9))" +
				" AND (i.bConfigFree10 = 0 OR @EFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10))))" +
				" DELETE #bond_tmp" +
				" FROM #bond_tmp t, bom_parent b" +
				" WHERE t.Part = b.ParentId");
			// The text references @SFree1 through @SFree10 and @EFree1 through @EFree10, and these
			// two helper calls are the ones given those prefixes and the bounds 1 and 10. Both
			// code bounds and the date come from the other two calls.
			CommonCMDParameters.Add_QueryParam(cmd,new string[] {"@SInvCode", "@EInvCode"},SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_SeriateQueryParam(cmd,"@SFree",1,10, SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_SeriateQueryParam(cmd,"@EFree",1,10, SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_QueryParam(cmd, "@EffDate", SqlDbType.DateTime, 10);
			return cmd;
		}

		protected SqlCommand _newExpandBomByComp_Parent() {
			return new SqlCommand("Exec Usp_ExpandByComp_Parent");
		}
		
		protected SqlCommand _newExpandBomByComp() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandByComp");
			cmd.Parameters.Add(new SqlParameter("@Type", SqlDbType.TinyInt, 10));
			cmd.Parameters.Add(new SqlParameter("@IsPlanRate", SqlDbType.Bit, 1));
			cmd.Parameters.Add(new SqlParameter("@Lev", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@StartLev", SqlDbType.Int, 10));
			return cmd;
		}

		protected SqlCommand _newPreExpandBomCompQty() {
			SqlCommand cmd = new SqlCommand("SELECT bom_parent.BomId, PartId = bom_parent.ParentId" +
				" INTO #tmp_bomparent FROM bom_parent WHERE 1 = 2" +
				" INSERT INTO #tmp_bomparent " +
				" SELECT p.BomId, p.ParentId FROM bom_bom b, bom_parent p, bas_part c, Inventory i" +
				" WHERE (((" +
				" @BomType < 2 ) AND ( b.BomType = 1 ) AND (b.Version >= @SVersion AND b.Version <= @EVersion " +
				" ) AND (b.VersionEffDate <= @SDate AND b.VersionEndDate > @EDate " +
				" )) OR ((" +
				" @BomType <> 1) AND ( b.BomType = 2 ) " +
				" AND (b.IdentCode BETWEEN @SIdentCode AND @EIdentCode )" +
				" ) ) AND ( b.BomId = p.BomId ) AND ( c.PartId = p.ParentId ) AND c.InvCode = i.cInvCode AND ((" +
				" c.InvCode > @SInvCode" +
				") OR ((" +
				" c.InvCode = @SInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @SFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 ))" +
				" AND (i.bConfigFree2 = 0 OR @SFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 ))" +
				" AND (i.bConfigFree3 = 0 OR @SFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 ))" +
				" AND (i.bConfigFree4 = 0 OR @SFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 ))" +
				" AND (i.bConfigFree5 = 0 OR @SFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 ))" +
				" AND (i.bConfigFree6 = 0 OR @SFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 ))" +
				" AND (i.bConfigFree7 = 0 OR @SFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 ))" +
				" AND (i.bConfigFree8 = 0 OR @SFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 ))" +
				" AND (i.bConfigFree9 = 0 OR @SFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 ))" +
				" AND (i.bConfigFree10 = 0 OR @SFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 ))))" +
				" AND ((" +
				" c.InvCode < @EInvCode" +
				" ) OR ((" +
				" c.InvCode = @EInvCode )" +
				" AND (i.bConfigFree1 = 0 OR @EFree1 = ''" +
				" OR (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1))" +
				" AND (i.bConfigFree2 = 0 OR @EFree2 = ''" +
				" OR (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2))" +
				" AND (i.bConfigFree3 = 0 OR @EFree3 = ''" +
				" OR (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3))" +
				" AND (i.bConfigFree4 = 0 OR @EFree4 = ''" +
				" OR (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4))" +
				" AND (i.bConfigFree5 = 0 OR @EFree5 = ''" +
				" OR (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5))" +
				" AND (i.bConfigFree6 = 0 OR @EFree6 = ''" +
				" OR (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6))" +
				" AND (i.bConfigFree7 = 0 OR @EFree7 = ''" +
				" OR (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7))" +
				" AND (i.bConfigFree8 = 0 OR @EFree8 = ''" +
				" OR (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8))" +
				" AND (i.bConfigFree9 = 0 OR @EFree9 = ''" +
				" OR (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9))" +
				" AND (i.bConfigFree10 = 0 OR @EFree10 = ''" +
				" OR (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10))))" +
				" DELETE #tmp_bomparent" +
				" FROM #tmp_bomparent t, bom_opcomponent b" +
				" WHERE t.BomId = b.BomId AND t.PartId = b.ComponentId");
			cmd.Parameters.Add(new SqlParameter("@BomType",SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@SInvCode",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EInvCode",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree1",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree1",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree2",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree2",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree3",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree3",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree4",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree4",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree5",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree5",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree6",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree6",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree7",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree7",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree8",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree8",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree9",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree9",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SFree10",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EFree10",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SVersion",SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@EVersion",SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 10));
			cmd.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 10));
			cmd.Parameters.Add(new SqlParameter("@SIdentCode",SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@EIdentCode",SqlDbType.NVarChar, 20));
			return cmd;
		}

		protected SqlCommand _newExpandBomCompQty() {
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_ExpandCompQty @Qty,@Sel,@IsPlanRate,@Lev");
			cmd.Parameters.Add(new SqlParameter("@Qty",SqlDbType.Decimal, 34));
			cmd.Parameters.Add(new SqlParameter("@Sel",SqlDbType.TinyInt, 10));
			cmd.Parameters.Add(new SqlParameter("@IsPlanRate", SqlDbType.Bit, 1));
			cmd.Parameters.Add(new SqlParameter("@Lev", SqlDbType.Int, 10));
			return cmd;
		}

		/// <summary>
		/// select InvCode = v.InvCode,InvName = v.InvName,InvAddCode = v.InvAddCode,InvStd = v.InvStd, 
		///UnitName = v.ComUnitName,ParentScrap = d.ParentScrap,ParentUseQty=1.0 ,InvAttr=v.InvAttr,LeadTime=v.LeadTime,EngineerFigNo=p.cBasEngineerFigNo,InvFree1=p.Free1,InvFree2=p.Free2,InvFree3=p.Free3,InvFree4=p.Free4,InvFree5=p.Free5,
		///InvFree6=p.Free6,InvFree7=p.Free7,InvFree8=p.Free8,InvFree9=p.Free9,InvFree10=p.Free10,
		///InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4, 
		///InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8, 
		///InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12,
		///InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16,
		///Version = b.Version,VersionDesc = b.VersionDesc,VersionEffDate=b.VersionEffDate,Define1 = b.Define1,Define2 = b.Define2,Define3 = b.Define3,Define4 = b.Define4,Define5 = b.Define5,Define6 = b.Define6,Define7 = b.Define7,Define8 = b.Define8,Define9 = b.Define9,Define10 = b.Define10,Define11 = b.Define11,
		///Define12 = b.Define12,Define13 = b.Define13,Define14 = b.Define14,Define15 = b.Define15,
		///Define16 = b.Define16,eh.DocCode as ApplyCode,ed.SortSeq as ApplySeq,Status = b.Status 
		///from bom_bom b inner join bom_parent d on b.BomId = d.BomId inner join bas_part p on p.PartId = d.ParentId
		/// inner join v_bas_inventory v on v.InvCode = p.InvCode
		/// left outer join ecn_ecnapplydetail ed on ed.ApplyDId = b.ApplyDId 
		/// left outer join ecn_ecnapply eh  on ed.ApplyId = eh.ApplyId
		/// where b.BomId = @BomId and p.PartId = @ParentId
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newBO02001ParentByBomId()
		{
			// Returns the header of one BOM for the given parent part, with inventory data from
			// v_bas_inventory, the BOM version and the Define columns. ParentUseQty is always 1.0.
			// The change-application tables are left outer joined, so a BOM without an application
			// still appears with NULL ApplyCode and ApplySeq. Both @BomId and @ParentId must
			// match, so a part that is not that BOM's parent returns nothing.
			SqlCommand cmd = new SqlCommand("SELECT InvCode = v.InvCode,InvName = v.InvName,InvAddCode = v.InvAddCode," +
				"InvStd = v.InvStd, UnitName = v.ComUnitName,ParentScrap = d.ParentScrap,ParentUseQty=1.0 " +
				",InvAttr=v.InvAttr,LeadTime=v.LeadTime,EngineerFigNo=p.cBasEngineerFigNo,InvFree1=p.Free1,InvFree2=p.Free2,InvFree3=p.Free3,InvFree4=p.Free4,InvFree5=p.Free5," +
				"InvFree6=p.Free6,InvFree7=p.Free7,InvFree8=p.Free8,InvFree9=p.Free9,InvFree10=p.Free10, " +
				"InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4, " +
				"InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8, " +
				"InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12," +
				"InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16," + 
				"Version = b.Version,VersionDesc = b.VersionDesc,VersionEffDate=b.VersionEffDate," +
				"Define1 = b.Define1,Define2 = b.Define2,Define3 = b.Define3,Define4 = b.Define4,"+
				"Define5 = b.Define5,Define6 = b.Define6,Define7 = b.Define7,Define8 = b.Define8,"+
				"Define9 = b.Define9,Define10 = b.Define10,Define11 = b.Define11,"+
				"Define12 = b.Define12,Define13 = b.Define13,Define14 = b.Define14,Define15 = b.Define15,"+
				"Define16 = b.Define16,eh.DocCode as ApplyCode,ed.SortSeq as ApplySeq,Status = b.Status "+
				"from bom_bom b inner join bom_parent d on b.BomId = d.BomId inner join bas_part p on p.PartId = d.ParentId\n"+
				"inner join v_bas_inventory v on v.InvCode = p.InvCode\n"+
				"left outer join ecn_ecnapplydetail ed on ed.ApplyDId = b.ApplyDId "+
				"left outer join ecn_ecnapply eh  on ed.ApplyId = eh.ApplyId "+
				"where b.BomId = @BomId and p.PartId = @ParentId ");
			cmd.Parameters.Add(new SqlParameter("@BomId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@LUser",SqlDbType.NVarChar,20));
			cmd.Parameters.Add(new SqlParameter("@ProcDate",SqlDbType.DateTime));
			cmd.Parameters.Add(new SqlParameter("@AccId", SqlDbType.NVarChar, 3));
			return cmd;
		}

		/// <summary>
		/// exec Usp_BO_BO02001Component @BomId,@ParentId,@EffDate,@PlanRate, @QueryType, @ParentUseQty,@StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newBO02001ComponentByBomId()
		{
			// Twelve arguments are passed by position, so the sequence BomId, ParentId, EffDate,
			// PlanRate, QueryType, ParentUseQty, the three status values, LUser, ProcDate and
			// AccId must stay aligned with the procedure. @ParentUseQty is a Decimal; @LUser and
			// @AccId are limited to 20 and 3 characters.
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_BO02001Component @BomId,@ParentId,@EffDate,@PlanRate, @QueryType, @ParentUseQty,@StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId");
			cmd.Parameters.Add(new SqlParameter("@BomId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@ParentId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@EffDate",SqlDbType.DateTime,1));
			cmd.Parameters.Add(new SqlParameter("@PlanRate",SqlDbType.Int,1));
			cmd.Parameters.Add(new SqlParameter("@QueryType",SqlDbType.Int,1));
			cmd.Parameters.Add(new SqlParameter("@ParentUseQty",SqlDbType.Decimal,13));
			cmd.Parameters.Add(new SqlParameter("@StatusNA",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@StatusOP",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@StatusCL",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@LUser",SqlDbType.NVarChar,20));
			cmd.Parameters.Add(new SqlParameter("@ProcDate",SqlDbType.DateTime));
			cmd.Parameters.Add(new SqlParameter("@AccId", SqlDbType.NVarChar, 3));
			return cmd;
		}


		/// <summary>
		/// exec Usp_BO_BO02002Parent @ComponentId,@EffDate,@PlanRate, @StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newBO02002ParentByComponentId()
		{
			// Nine positional arguments, starting from a component instead of a BOM: ComponentId,
			// EffDate, PlanRate, the three status values, LUser, ProcDate and AccId.
			SqlCommand cmd = new SqlCommand(" Exec Usp_BO_BO02002Parent @ComponentId,@EffDate,@PlanRate,@StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId");
			cmd.Parameters.Add(new SqlParameter("@ComponentId",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@EffDate",SqlDbType.DateTime,1));
			cmd.Parameters.Add(new SqlParameter("@PlanRate",SqlDbType.Int,1));
			cmd.Parameters.Add(new SqlParameter("@StatusNA",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@StatusOP",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@StatusCL",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@LUser",SqlDbType.NVarChar,20));
			cmd.Parameters.Add(new SqlParameter("@ProcDate",SqlDbType.DateTime));
			cmd.Parameters.Add(new SqlParameter("@AccId", SqlDbType.NVarChar, 3));
			return cmd;
		}

		/// <summary>
		/// SELECT c.BomId,InvCode=v.InvCode,PartId=s.PartId,InvAddCode=v.InvAddCode,InvName=v.InvName,InvStd=v.InvStd,EngineerFigNo=i.cBasEngineerFigNo,InvFree1=i.Free1,InvFree2=i.Free2,InvFree3=i.Free3,InvFree4=i.Free4,InvFree5=i.Free5,InvFree6=i.Free6,InvFree7=i.Free7,InvFree8=i.Free8,InvFree9=i.Free9,InvFree10=i.Free10,UnitName=v.ComUnitName,Sequence=s.Sequence,Factor=s.Factor,EffBegDate=s.EffBegDate,EffEndDate=s.EffEndDate,ReplaceFlag=s.ReplaceFlag,s.Define22,s.Define23,s.Define24,s.Define25,s.Define26,s.Define27,s.Define28,s.Define29,s.Define30,s.Define31,s.Define32,s.Define33,s.Define34,s.Define35,s.Define36,s.Define37,InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4,InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8,InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12,InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16  FROM bom_opcomponent c INNER JOIN bom_opcomponentsub s ON s.OpComponentId = c.OpComponentId INNER JOIN bas_part i ON s.PartId = i.PartId INNER JOIN v_bas_inventory v ON i.InvCode = v.InvCode  WHERE c.ComponentId = @ComponentId ORDER BY c.BomId,s.Sequence
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newBO02002SubstitutesByComponentId()
		{
			// Lists every substitute of a component across all BOMs that use it, joined to the
			// part and inventory view for codes, names, free items and units. Inner joins drop a
			// substitute whose part has no inventory match. Rows are ordered by BomId and then by
			// Sequence, so each BOM's substitutes stay together in their own order.
			SqlCommand cmd = new SqlCommand("SELECT c.BomId,InvCode=v.InvCode,PartId=s.PartId,InvAddCode=v.InvAddCode,InvName=v.InvName,InvStd=v.InvStd,EngineerFigNo=i.cBasEngineerFigNo,InvFree1=i.Free1,InvFree2=i.Free2,InvFree3=i.Free3,InvFree4=i.Free4,InvFree5=i.Free5,InvFree6=i.Free6,InvFree7=i.Free7,InvFree8=i.Free8,InvFree9=i.Free9,InvFree10=i.Free10,UnitName=v.ComUnitName,Sequence=s.Sequence,Factor=s.Factor,EffBegDate=s.EffBegDate,EffEndDate=s.EffEndDate,ReplaceFlag=s.ReplaceFlag" +
				",s.Define22,s.Define23,s.Define24,s.Define25,s.Define26,s.Define27,s.Define28,s.Define29,s.Define30,s.Define31,s.Define32,s.Define33,s.Define34,s.Define35,s.Define36,s.Define37" +
				",InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4,InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8,InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12,InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16 "+
				" FROM bom_opcomponent c INNER JOIN bom_opcomponentsub s ON s.OpComponentId = c.OpComponentId INNER JOIN bas_part i ON s.PartId = i.PartId "+
				"INNER JOIN v_bas_inventory v ON i.InvCode = v.InvCode "+
				" WHERE c.ComponentId = @ComponentId ORDER BY c.BomId,s.Sequence");
			cmd.Parameters.Add(new SqlParameter("@ComponentId",SqlDbType.Int,10));
					return cmd;
		}

		/// <summary>
		/// SELECT bom_bom.BomId  FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND bom_bom.Status in (@Status1,@Status2,@Status3) And (bom_bom.BomType = @bomtype or @bomtype = 3)
		/// </summary>
		/// <returns>SqlCommand</returns>
		protected SqlCommand _newGetBomIdsByPartIdStatus()
		{
			// Offers three fixed status slots. To ask for one or two statuses, repeat a value,
			// since duplicates in an IN list are harmless: 1, 1, 1 means status 1 only. @bomtype 3
			// again matches every BOM type.
			SqlCommand cmd = new SqlCommand(@"SELECT bom_bom.BomId  FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND bom_bom.Status in (@Status1,@Status2,@Status3) And (bom_bom.BomType = @bomtype or @bomtype = 3)");
			cmd.Parameters.Add(new SqlParameter("@partid",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@Status1",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@Status2",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@Status3",SqlDbType.Int,10));
			cmd.Parameters.Add(new SqlParameter("@bomtype",SqlDbType.Int,10));
					return cmd;
		}
		

		#endregion
	}
}
