/*
 * Exposes BOSubPRouting operations as service entry points: each public method unwraps its
 * parameter, creates its business objects, passes each through TransUserContext, calls into them
 * and wraps the result in a ServiceReturn with _WrapObject. Reads go through BOSubPRouting, except
 * that GetByIdentCode uses a separate BOPRouting to load the full dataset. Save coordinates three
 * objects. On deletion it removes the common routing record, then it saves through BOSubPRouting,
 * then it adds or removes the routing's sharing entry through BOSfcProcess, depending on the row
 * state captured before saving. The class declares no fields, and each method builds its objects
 * afresh.
 */
using System;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;
using SelsaRo.U8.SF.BE;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.BF
{
	[Guid("7E151E76-D1DD-4309-B193-E5794B2DE575")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[EnterpriseService(EnterpriseServiceOption.Client)]
	[ServiceVisible(true)]
	public class BFSubPRouting : BFObject
	{
		public BFSubPRouting()
		{
		}

		/// <summary>
		/// Dispatches on param["Command"]. LoadFirst and LoadLast need no id, while LoadNext,
		/// LoadPrev and LoadById read param["Id"], which must hold a boxed int or the cast throws.
		/// An unrecognised command matches no case, so ds stays null and a null data object is
		/// returned.
		/// </summary>
		public IServiceReturn LoadData(IQueryParameterBase param)
		{
			// Called before any value is read from param, and paired with _WrapObject on the same
			// param on the way out.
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
					// BOSubPRouting inherits LoadById from BOPRouting.
					ds = bo.LoadById(id);
					break;
			}
			IServiceReturn ret = new ServiceReturn();
			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}

        /// <summary>
        /// The first Prouting row decides the path. Deleted removes the common routing and later
        /// the sharing entry, Added creates the sharing entry after saving, and any other state,
        /// such as Modified, only saves. The state is captured before bo.Save, so the later
        /// branches act on the state as submitted.
        /// </summary>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            PRoutingDs ds = (PRoutingDs)param.DataObject;
            // An empty Prouting table throws IndexOutOfRangeException here, before any business
            // object is created.
            DataRow prRow = ds.Prouting[0];
            DataRowState rowState = prRow.RowState;

            BOSfcProcess boShar = new BOSfcProcess();
            this.TransUserContext(boShar);
            BOSubPRouting bo = new BOSubPRouting();
            this.TransUserContext(bo);
            BOPRouting boCommon = new BOPRouting();
            this.TransUserContext(boCommon);
            int id;
            if (rowState == DataRowState.Deleted)
            {
                // A deleted DataRow throws when its current values are read, so the id comes from
                // the Original version.
                id = Convert.ToInt32(prRow["PRoutingId", DataRowVersion.Original]);
                // The common routing record is removed before bo.Save runs, and the id kept here
                // is the one DeleteSharingPRouting uses after the save.
                boCommon.DeleteCommonPRoutingById(id);
            }
            else
            {
                id = ds.Prouting[0].PRoutingId;
            }
            ds = bo.Save(ds);

            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;

            if (rowState == DataRowState.Added)
            {
                // For a new row the id is read again from the dataset bo.Save returned, so the
                // sharing entry uses the id as saved.
                id = ds.Prouting[0].PRoutingId;
                try
                {
                    // Runs just before AddSharingPRouting inside one try, so a failure in either
                    // step surfaces as the same UFBusinessException with the original exception as
                    // its inner exception.
                    SFExecutor.BFSfcProcess_CreateTmpTableSharingPRouting(this);
                    int effect = boShar.AddSharingPRouting(id);
                    System.Diagnostics.Trace.Write(
                        "AddSharingBom Return Value" + effect.ToString(), "Info");
                }

                catch (Exception e)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), e);
                }
            }
            else if (rowState == DataRowState.Deleted)
            {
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

		/// <summary>
		/// Returns only the id BOSubPRouting resolves for the part and ident code. PartId must be a
		/// boxed int and IdentCode a string, or the casts throw.
		/// </summary>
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

        /// <summary>
        /// Same shape as GetSubProutingCntByPartId, but it returns the ForDisuse count.
        /// </summary>
        public IServiceReturn GetSubProutingCntByPartIdForDisuse(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["PartId"];
            IServiceReturn ret = new ServiceReturn();
            BOSubPRouting bo = new BOSubPRouting();
            this.TransUserContext(bo);
            ret.Datas.DataObject = bo.GetSubProutingCntByPartIdForDisuse(partId);
            return _WrapObject(param, ret);
        }

		/// <summary>
		/// Resolves the id through BOSubPRouting, then loads the whole dataset through a separate
		/// BOPRouting; both are given the user context before use.
		/// </summary>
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

		/// <summary>
		/// Same lookup as GetIdByIdentCode, but it goes through GetIdByIdentCode_Lock.
		/// </summary>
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

		public IServiceReturn GetIdByIdentCodeStatus(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partId = (int)param["PartId"];
			string identCode = (string)param["IdentCode"];
			// Status must be an int[]; any other type throws InvalidCastException.
			int[] status = (int[])param["Status"];
			IServiceReturn ret = new ServiceReturn();
			BOSubPRouting bo = new BOSubPRouting();
			this.TransUserContext(bo);
			int id = bo.GetIdByIdentCodeStatus(partId, identCode, status);
			ret.Datas.DataObject = id;
			return _WrapObject(param, ret);
		}
    }
}
