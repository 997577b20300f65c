/*
 * Wraps the first Morouting row of a MoRoutingDs dataset as a business entity. Most scalar
 * properties read from that row and write through _SetProperty, while Part and MoQty live only in
 * fields. The operation rows (the MoroutingDetail table, sorted by OpSeq) and the user-defined
 * items are created on first access. The __Check methods validate order ids by querying the MOM
 * and SF executors, and throw CheckException on the first failure. SetMoId turns an order code and
 * sequence into ids, Delete removes the routing and its rows, and the May methods check each
 * operation row before a delete or a re-plan.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BE
{
	public class MoRouting : BusinessEntity
	{
		private MoRoutingDs __dataSet;
		private MoRoutingDs.MoroutingRow __dataSource;
		private PartRefItem __part;

		public MoRouting(MoRoutingDs doObj)
			: base("MoRouting", doObj)
		{
			__dataSet = doObj;
			// Only row 0 is wrapped, so the dataset must hold at least one Morouting row or
			// indexing throws here.
			__dataSource = doObj.Morouting[0];

			_Init(__dataSource);

			// Part stays null until a caller assigns it, so __CheckChildFactorAuxUnitCode cannot
			// match before then.
			__part = null;

		}

		#region Properties

		public int MoRoutingId
		{
			get
			{
				
				return __dataSource.MoRoutingId;
			}
		}

		public int MoId
		{
			get
			{
				
				return __dataSource.MoId;
			}
			set
			{
				_SetProperty("MoId", value);
			}
		}

		public int MoDId
		{
			get
			{
				
				return __dataSource.MoDId;
			}
			set
			{
				_SetProperty("MoDId", value);
			}
		}

		public PartRefItem Part
		{
			get { return __part; }
			set { __part = value; }
		}

		/// <summary>
		/// MoQty is held only in this field and never passes through _SetProperty, so it is not
		/// written to the Morouting row.
		/// </summary>
		private decimal __moqty = 0;

		public decimal MoQty
		{
			get { return __moqty; }
			// The setter stores the value passed, independent of the current Qty.
			set { __moqty = value; }
		}

		public decimal Qty
		{
			get
			{
				
				return __dataSource.Qty;
			}
			set
			{
				_SetProperty("Qty", value);
			}
		}

		public int VTid
		{
			get
			{
				
				return __dataSource.VTid;
			}
			set
			{
				_SetProperty("VTid", value);
			}
		}

		public MoRoutingDetailCollection MoRoutingDetails
		{
			get
			{
				// The collection is built once on first read, and later reads return the stored
				// inner item.
				MoRoutingDetailCollection obj = (MoRoutingDetailCollection)_GetInnerDataItem("MoRoutingDetails");
				if (obj == null)
				{
					obj = (MoRoutingDetailCollection)_CreateInnerDataItem("MoRoutingDetails");
				}
				return obj;
			}
		}

		private void __PrepareInnerItemDataSource_MoRoutingDetails(out object objName, out DataView dv, out object[] param)
		{
			// When MoRoutingId is null, all three outputs are null, which tells the caller there
			// is no detail data to bind.
			if (IsPropertyNull("MoRoutingId"))
			{
				dv = null;
				objName = null;
				param = null;
				return;
			}
			DataTable table = _DataSource.Table.DataSet.Tables["MoroutingDetail"];
			// The empty filter keeps all current rows, and "OpSeq ASC" gives index 0 the lowest
			// operation sequence.
			dv = new DataView(table, "", "OpSeq ASC", DataViewRowState.CurrentRows);
			objName = "MoRoutingDetails";
			// The routing id goes to the collection as its only construction parameter.
			param = new object[] { this.MoRoutingId };
		}
		#endregion

		
		public SelsaRo.U8.WELNOREN.BE.UserDefinedItems UserDefinedItem
		{
			get
			{
				SelsaRo.U8.WELNOREN.BE.UserDefinedItems obj = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)_GetDirectDataItem("UserDefinedItem");
				if (obj == null)
				{
					obj = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
				}
				return obj;
			}
		}

		private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
		{
			objName = "UserDefinedItem";
			// Null columns leave the choice of user-defined columns to the framework.
			cols = null;
		}

		#region Checks

		ItemChangeEventArgs __CheckPropertyMoId(object oldVal, object newVal)
		{
			// This validates the MoId property as it is now, not newVal; only oldVal is recorded
			// in the returned args.
			__CheckMoId(MoId);
			ItemChangeEventArgs args = new ItemChangeEventArgs("MoId");
			args.OldData["MoId"] = oldVal;
			return args;
		}


		private void __CheckMoId(int id)
		{
			bool res = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_IsMoIdExist(id, this);
			if (!res)
				throw new CheckException(-1013006, this,
											 CResource.CreateResource("U8.MOM.1013006", id));
		}

		ItemChangeEventArgs __CheckPropertyMoDId(object oldVal, object newVal)
		{
			__CheckMoDId(MoDId);
			ItemChangeEventArgs args = new ItemChangeEventArgs("MoDId");
			args.OldData["MoDId"] = oldVal;
			return args;
		}

		private void __CheckMoDId(int id)
		{
			// The checks run in order and the first failure throws: the detail must exist, pass
			// the SF authorization lookup, not return true from BFMom_IsMoTranSfcByMoDId, and have
			// class 2.
			if (!MOMExecutor.BFMom_IsMoDIdExist(id, this))
				throw new CheckException(-1014020, this,
											 CResource.CreateResource("U8.SFC.1014020"));
			if (!SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(id, this))
				throw new CheckException(-1020019, this,
											 CResource.CreateResource("U8.BOM.1020019"));
			if (MOMExecutor.BFMom_IsMoTranSfcByMoDId(id, this))
				throw new CheckException(-1013008, this,
											 CResource.CreateResource("U8.MOM.1013008"));
			if (MOMExecutor.BFMom_GetMoClassByMoDId(id, this) != 2)
				throw new CheckException(-1014063, this,
											 CResource.CreateResource("U8.SFC.1014063"));
		}

		/// <summary>
		/// This overload does the same check but puts the caller's order code in the error message
		/// instead of the numeric id.
		/// </summary>
		private void __CheckMoId(int id , string code)
		{
			bool res = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_IsMoIdExist(id, this);
			if (!res)
				throw new CheckException(-1013006, this,
											 CResource.CreateResource("U8.MOM.1013006", code));
		}

		
		/// <summary>
		/// 辅计量单位对应的借用件编码
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		protected ItemChangeEventArgs __CheckChildFactorAuxUnitCode(ItemChangeEventArgs args)
		{
			// The check throws only when Part is a valid reference and its inventory ComUnitCode
			// equals the proposed AuxUnitCode; otherwise args are returned unchanged.
			if (PartRef.Instance.IsValidRefItem(this.Part) && this.Part.Inventory.ComUnitCode == (string)args.NewData["AuxUnitCode"])
			{
				throw new CheckException(-1014101, this,
											 CResource.CreateResource("U8.SFC.1014101"));
			}
			return args;
		}
		#endregion

		public void SetMoId(string Code, int Seq)
		{
			// With an empty Code nothing is looked up or set, and neither id changes.
			if (Code.Length > 0)
			{
				int moId = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetMoIdByCode(Code, this);
				// An id below 1 from the lookup means the code was not found.
				if (moId < 1)
				{
					throw new CheckException(-1013006, this,
											 CResource.CreateResource("U8.MOM.1013006", Code));
				}
				else
				{
					// MoId is set before the MoDId lookup, so if a later check throws, MoId has
					// already changed.
					_SetProperty("MoId", moId);
				}

				int moDId;
				// When Seq is 0, only MoId is resolved and MoDId keeps its earlier value; for
				// example, ("X", 0) sets MoId alone.
				if (Seq != 0)
				{
                    moDId = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetMoDIdByCode(Code, Seq, 3, this);
					if (moDId < 1)
					{
						throw new CheckException(-1014020, this,
												   CResource.CreateResource("U8.SFC.1014020"));
					}
					// A detail line that already has an STOrder is rejected before MoDId is set.
					if (SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_ExistsSTOrderByMoDId(moDId, this))
					{
						throw new CheckException(-8712020, this,
												 CResource.CreateResource("U8.SFC.8712020"));
					}
					_SetProperty("MoDId", moDId);
				}
			}
		}

		#region overided methods

		protected override void _CheckCoherence()
		{			
			// The last-operation flag on the detail rows is refreshed as part of the coherence
			// check.
			MoRoutingDetails.UpdateLastFlag();
		}

		public override void Delete()
		{
			// With no dataset or no header row, Delete returns quietly without calling the
			// remover.
			if (__dataSet == null)
				return;
			if (__dataSet.Morouting.Rows.Count < 1)
				return;

			BASExecutor.BFEntityRemover_Remove(SelsaRo.U8.WELNOREN.Common.EnumEntityRemoverType.EntityRemoverType_MoRouting, this.MoRoutingId, this);
			
			// The loop runs backwards because DataRow.Delete removes rows that are still in Added
			// state from the collection, which would shift the forward indices.
			for (int i = __dataSet.MoroutingInsp.Rows.Count - 1; i >= 0; i--)
			{
				__dataSet.MoroutingInsp.Rows[i].Delete();
			}
            // The header row is marked deleted last, after the remover call and the inspection
            // rows.
            __dataSet.Morouting.Rows[0].Delete();
                
		}
		#endregion

		#region check on child entity

		/// <summary>
		/// Both branches run the same four checks in the same order; only the error codes differ
		/// (true means deleting a row, false means re-planning).
		/// </summary>
		public void MayDeleteDetail(int row, bool isdelete)   //检查是删除工序行还是删除整个工艺路线行
		{
			if (isdelete)
			{
				if (SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_CanDeleteByOrder(this.MoDId, MoRoutingDetails[row].OpSeq, this))
					throw new Framework.BE.Exceptions.CheckException(-1014070, this,
												 CResource.CreateResource("U8.SFC.1014070"));

				// A row counts as first when its OpSeq equals the lowest OpSeq in the collection.
				bool isFirstRow = MoRoutingDetails[row].OpSeq == MoRoutingDetails.GetMinOpSeq();
				if (MoRoutingDetails.IsUpdate(row, isFirstRow))
				{
					throw new Framework.BE.Exceptions.CheckException(-1014072, this,
												 CResource.CreateResource("U8.SFC.1014072"));
				}
				// Rows still in Added state skip the two lookups keyed by MoRoutingDId.
				if (MoRoutingDetails[row].ItemState != DataRowState.Added
					&& SFExecutor.BFWorkHrNote_IsMoRoutingDIdExist(MoRoutingDetails[row].MoRoutingDId, this))
					throw new Framework.BE.Exceptions.CheckException(-1014088, this,
												 CResource.CreateResource("U8.SFC.1014088"));

				if (MoRoutingDetails[row].ItemState != DataRowState.Added
				   &&SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_CanDeleteByHYOrder(MoRoutingDetails[row].MoRoutingDId, this))
					throw new Framework.BE.Exceptions.CheckException(-8712010, this,
												 CResource.CreateResource("U8.SFC.8712010"));
			}
			else
			{
				if (SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_CanDeleteByOrder(this.MoDId, MoRoutingDetails[row].OpSeq, this))
					throw new Framework.BE.Exceptions.CheckException(-1014126, this,
												 CResource.CreateResource("U8.SFC.1014126"));

				bool isFirstRow = MoRoutingDetails[row].OpSeq == MoRoutingDetails.GetMinOpSeq();
				if (MoRoutingDetails.IsUpdate(row, isFirstRow))
				{
					throw new Framework.BE.Exceptions.CheckException(-1014127, this,
												 CResource.CreateResource("U8.SFC.1014127"));
				}
				if (MoRoutingDetails[row].ItemState != DataRowState.Added
					&& SFExecutor.BFWorkHrNote_IsMoRoutingDIdExist(MoRoutingDetails[row].MoRoutingDId, this))
					throw new Framework.BE.Exceptions.CheckException(-1014128, this,
												 CResource.CreateResource("U8.SFC.1014128"));

				if (MoRoutingDetails[row].ItemState != DataRowState.Added
					&& SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_CanDeleteByHYOrder(MoRoutingDetails[row].MoRoutingDId, this))
					throw new Framework.BE.Exceptions.CheckException(-8712011, this,
												 CResource.CreateResource("U8.SFC.8712011"));
			}
		}

		public void MayDeleteAll()
		{
			// Each row is only checked, and the first failing row stops the loop; nothing is
			// deleted here.
			for (int i = 0; i < MoRoutingDetails.Count; i++)
			{
				this.MayDeleteDetail(i, true);
			}
		}

		/// <summary>
		/// 工艺路线重新制单前的校验
		/// </summary>
		public void MayReRoutingPlan()
		{
			// This is the reverse of __CheckMoDId: re-planning is refused exactly when the class
			// is 2.
			if (MOMExecutor.BFMom_GetMoClassByMoDId(MoDId, this) == 2)
			{
				throw new Framework.BE.Exceptions.CheckException(-1014136, this,
												CResource.CreateResource("U8.SFC.1014136"));
			}

			// All operation rows must then pass the re-plan branch of MayDeleteDetail.
			for (int i = 0; i < MoRoutingDetails.Count; i++)
			{
				this.MayDeleteDetail(i, false);
			}
		}
		#endregion
	}
}
