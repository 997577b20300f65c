/*
 * Serves operation records. Callers can look up an Id by code, check that an Id exists, load by
 * code or by navigation command, save, and fetch labor-hour data for the routing behind a BOM.
 * Each method unwraps its parameter and builds fresh business objects, copying the user context
 * onto each one before calling it, then wraps the result. GetByCode chains two calls: it resolves
 * a code to an Id, then loads that Id. GetProcListByBomID reads BOM data, picks a routing Id by
 * one of two rules, and queries labor hours for that routing.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.SF.BF
{
	[Guid("BF5F3420-50F3-4796-BBB2-A777A1CBE75D")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[EnterpriseService(EnterpriseServiceOption.Required)]
    [ServiceVisibleAttribute(true)]
	public class BFOperation_R : SelsaRo.U8.WELNOREN.BF.BFObject
    {
		public BFOperation_R()
		{}

        /// <summary>
        /// Returns the Id that BOOperation resolves for OpCode. The string cast lets a null value
        /// through unchanged.
        /// </summary>
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            string Code = (string)param["OpCode"];

            IServiceReturn retValue = new ServiceReturn();
            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);
            int result = boOperation.GetIdByCode(Code);
            retValue.Datas.DataObject = result;
            return this._WrapObject(param, retValue);
        }

        /// <summary>
        /// Replies with whatever BOOperation.IsIdExist returns for the integer Id.
        /// </summary>
        public IServiceReturn IsIdExist(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int Id = (int)param["Id"];

            IServiceReturn retValue = new ServiceReturn();
            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);
            retValue.Datas.DataObject = boOperation.IsIdExist(Id);
            return this._WrapObject(param, retValue);
        }

        public IServiceReturn GetByCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            string OpCode = (string)param["OpCode"];

            IServiceReturn retValue = new ServiceReturn();
            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);

            // The code is first resolved to an Id and only that Id is loaded, so an unknown code
            // loads whatever LoadByID returns for the Id that GetIdByCode gives back.
            int locOpId = boOperation.GetIdByCode(OpCode);
            SelsaRo.U8.WELNOREN.DOSchema.SF.OperationDs doOperation = boOperation.LoadByID(locOpId);

            retValue.Datas.DataObject = doOperation;
            return this._WrapObject(param, retValue);
        }

        /// <summary>
        /// 根据BomId获取工序委外信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns>DataSet of 工序,工序委外加工,加工小时-加工费用</returns>
        public IServiceReturn GetProcListByBomID(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int BomId = (int)param["BomId"];
            // The BOM's first row supplies ParentId (passed as InvId), VerEffDate and IdentCode;
            // an empty table throws on Rows[0].
            DataSet bomDs = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBom_GetBomDsByBomIdInterface(BomId, this);
            int InvId = (int)bomDs.Tables[0].Rows[0]["ParentId"];
            // A DBNull VerEffDate becomes DateTime.MinValue, which then acts as the marker for
            // choosing the routing rule below.
            DateTime VerEffDate =
                (bomDs.Tables[0].Rows[0]["VerEffDate"].Equals(DBNull.Value)) ? DateTime.MinValue : Convert.ToDateTime(bomDs.Tables[0].Rows[0]["VerEffDate"]);
            int locRoutingID = 0;
            // Without an effective date, the routing comes from
            // BOSubPRouting.GetIdByIdentCode(InvId, identCode). With a date, it comes from
            // BOStdPRouting.GetIdByDate(InvId, date).
            if (VerEffDate == DateTime.MinValue)
            {
                string identCode="";
                // The test is against null, not DBNull, so a DBNull IdentCode still passes, and
                // its ToString yields an empty string, the same as the default.
                if (!object.Equals(bomDs.Tables[0].Rows[0]["IdentCode"],null))
                {
                    identCode = bomDs.Tables[0].Rows[0]["IdentCode"].ToString();
                }
                SelsaRo.U8.SF.BO.BOSubPRouting boSubPRouting = new SelsaRo.U8.SF.BO.BOSubPRouting();
                SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boSubPRouting);

                locRoutingID = boSubPRouting.GetIdByIdentCode(InvId, identCode);

            }
            else
            {
                SelsaRo.U8.SF.BO.BOStdPRouting boStdPRouting = new SelsaRo.U8.SF.BO.BOStdPRouting();
                SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boStdPRouting);
                locRoutingID = boStdPRouting.GetIdByDate(InvId, VerEffDate);
            }

            IServiceReturn retValue = new ServiceReturn();
            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);
            // Labor hours are fetched for whichever routing Id the chosen rule produced.
            DataSet ds = boOperation.GetLaborHrbyId(locRoutingID);

            retValue.Datas.DataObject = ds;
            return this._WrapObject(param, retValue);

          
        }

        /// <summary>
        /// Chooses a navigation query from Command. Next, Prev and ById are keyed by the integer
        /// OperationId, while First and Last need no key. An unrecognised command leaves the result
        /// null.
        /// </summary>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);

            int opId;
            SelsaRo.U8.WELNOREN.DOSchema.SF.OperationDs doOperation = null;
            string cmd = (string)param["Command"];

            switch (cmd)
            {
                case "LoadFirst":
                    doOperation = boOperation.LoadFirst();
                    break;
                case "LoadNext":
                    opId = (int)param["OperationId"];
                    doOperation = boOperation.LoadNext(opId);
                    break;
                case "LoadPrev":
                    opId = (int)param["OperationId"];
                    doOperation = boOperation.LoadPrev(opId);
                    break;
                case "LoadLast":
                    doOperation = boOperation.LoadLast();
                    break;
                case "LoadById":
                    opId = (int)param["OperationId"];
                    doOperation = boOperation.LoadByID(opId);
                    break;
            }

            IServiceReturn retValue = new ServiceReturn();
            retValue.Datas.DataObject = doOperation;
            return this._WrapObject(param, retValue);
        }

        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            SelsaRo.U8.WELNOREN.DOSchema.SF.OperationDs doOperation = (SelsaRo.U8.WELNOREN.DOSchema.SF.OperationDs)param.DataObject;

            //Id of deleted operation
            int locOpId = -1;
            // The row state is captured before saving and decides where the reply Id comes from. A
            // Deleted row's current values cannot be read, so its Id is taken from the Original
            // version first. For inserts and updates, the Id is read from the dataset returned by
            // Save.
            DataRowState prevState = doOperation.Operation[0].RowState;
            if (prevState == DataRowState.Deleted)
                locOpId = (int)doOperation.Operation[0]["OperationId", DataRowVersion.Original];

            //Save operation
            SelsaRo.U8.SF.BO.BOOperation boOperation = new SelsaRo.U8.SF.BO.BOOperation();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, boOperation);
            // doOperation is replaced by the dataset Save returns, and an inserted or updated
            // row's Id is read from that dataset.
            doOperation = boOperation.Save(doOperation);

            //Id of inserted&updated operation
            if (prevState != DataRowState.Deleted)
                locOpId = doOperation.Operation[0].OperationId;

            IServiceReturn retValue = new ServiceReturn();
            // The reply is the Id of the deleted, inserted or updated operation.
            retValue.Datas.DataObject = locOpId;
            return this._WrapObject(param, retValue);
        }
	}
}
