/*
 * Offers the same BOSubPRouting reads and save as BFSubPRouting, but is registered with
 * EnterpriseServiceOption.Local instead of Client. Each public method unwraps its parameter,
 * creates business objects, passes them through TransUserContext and wraps the result with
 * _WrapObject. Save differs in two ways. Before saving it calls
 * BASExecutor.BFBasProcess_UpdSfcPart with the routing's part id, and it returns the routing id
 * rather than the saved dataset. The class declares no fields, so nothing is shared between calls.
 */
using System;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.BF
{	
	[Guid("F08A8E2D-6E3F-4669-8786-73EE3BF998C6")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[EnterpriseService(EnterpriseServiceOption.Local)]
	[ServiceVisible(true)]
	public class BFSubPRouting_R : BFObject
	{
		public BFSubPRouting_R()
		{
		}

		/// <summary>
		/// An unrecognised Command leaves ds null, and that null is returned as the data object. Id
		/// must be a boxed int for the three commands that read it.
		/// </summary>
		public IServiceReturn LoadData(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			int id;
			PRoutingDs ds = null;
			switch ((string)param["Command"])
			{
				case "LoadFirst":
					ds = bo.LoadFirst();
					break;
				case "LoadNext":
					id = (int)param["Id"];
					ds = bo.LoadNext(id);
					break;
				case "LoadPrev":
					id = (int)param["Id"];
					ds = bo.LoadPrev(id);
					break;
				case "LoadLast":
					ds = bo.LoadLast();
					break;
				case "LoadById":
					id = (int)param["Id"];
					ds = bo.LoadById(id);
					break;
			}
			IServiceReturn ret = new ServiceReturn();
			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}

		/// <summary>
		/// Needs a row at index 0 in both Prouting and ProutingPart; an empty table throws
		/// IndexOutOfRangeException before any business object is created.
		/// </summary>
		public IServiceReturn Save(IPersistParameterBase param)
		{
			this._UnWrapObject(param);
			PRoutingDs ds = (PRoutingDs)param.DataObject;
			DataRow prRow = ds.Prouting[0];
			DataRow ppRow = ds.ProutingPart[0];
			DataRowState rowState = prRow.RowState;
            
            BOSfcProcess boShar = new BOSfcProcess();
			this.TransUserContext(boShar);
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			BOPRouting boCommon = new BOPRouting();
			this.TransUserContext(boCommon);
			// The -1 is never returned, because both branches below assign id.
			int id = -1;
			
			if (rowState == DataRowState.Deleted)
			{
				id = Convert.ToInt32(prRow["PRoutingId", DataRowVersion.Original]);
				// Like the routing id, the part id is read from the Original version. UpdSfcPart
				// runs for that part before the common routing is removed.
				int partId = Convert.ToInt32(ppRow["PartId", DataRowVersion.Original]);
				BASExecutor.BFBasProcess_UpdSfcPart(partId, this);
				boCommon.DeleteCommonPRoutingById(id);
			}
			else
			{
				id = ds.Prouting[0].PRoutingId;
				int partId = ds.ProutingPart[0].PartId;
				// UpdSfcPart is called for the part on every path, always before bo.Save.
				BASExecutor.BFBasProcess_UpdSfcPart(partId, this);
			}
			ds = bo.Save(ds);
			// After saving, non-deleted rows take their id from the returned dataset, while a
			// deleted row keeps the id read from the Original version.
			if (rowState != DataRowState.Deleted)
			{
				id = ds.Prouting[0].PRoutingId;
			}

			IServiceReturn ret = new ServiceReturn();
			// The caller receives the id, not the dataset; for a new routing this is the id from
			// the saved dataset.
			ret.Datas.DataObject = id;

			if (rowState == DataRowState.Added)
			{
				id = ds.Prouting[0].PRoutingId;
				// Creating the sharing table and adding the entry share one try, so either failure
				// becomes a UFBusinessException carrying the original exception.
				try
				{
					SFExecutor.BFSfcProcess_CreateTmpTableSharingPRouting(this);
					int effect = boShar.AddSharingPRouting(id);
					System.Diagnostics.Trace.Write("AddSharingBom Return Value" + effect.ToString(), "Info");
				}
				catch (Exception e)
				{
					throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), e);
				}
			}
			else if (rowState == DataRowState.Deleted)
			{
				// Uses the id read from the Original version before bo.Save ran.
				try
				{
					int effect = boShar.DeleteSharingPRouting(id);
					System.Diagnostics.Trace.Write("DeleteSharingBom " + effect.ToString() + " Row Effected", "Info");
				}
				catch (Exception e)
				{
					throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), e);
				}
			}
			return _WrapObject(param, ret);
		}

		public IServiceReturn GetIdByIdentCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partId = (int)param["PartId"];
			string identCode = (string)param["IdentCode"];
			IServiceReturn ret = new ServiceReturn();
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			int id = bo.GetIdByIdentCode(partId, identCode);

			ret.Datas.DataObject = id;
			return _WrapObject(param, ret);
		}

		public IServiceReturn GetSubProutingCntByPartId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partId = (int)param["PartId"];
			IServiceReturn ret = new ServiceReturn();
            BOSubPRouting bo = new BOSubPRouting();
            this.TransUserContext(bo);
			ret.Datas.DataObject = bo.GetSubProutingCntByPartId(partId);
			return _WrapObject(param, ret);
		}

		public IServiceReturn GetByIdentCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partId = (int)param["PartId"];
			string identCode = (string)param["IdentCode"];
			IServiceReturn ret = new ServiceReturn();
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			BOPRouting boProuting = new BOPRouting();
			this.TransUserContext(boProuting);
			int id = bo.GetIdByIdentCode(partId, identCode);
			PRoutingDs ds = boProuting.LoadById(id);

			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}

		public IServiceReturn GetIdByIdentCodeLock(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partId = (int)param["PartId"];
			string identCode = (string)param["IdentCode"];
			IServiceReturn ret = new ServiceReturn();
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			int id = bo.GetIdByIdentCode_Lock(partId, identCode);

			ret.Datas.DataObject = id;
			return _WrapObject(param, ret);
		}
    }
}
