/*
 * Exposes lookups, paged loading and saving of operation records as service methods built on
 * BOOperation. Most methods unwrap the parameter, read keys, hand the user context to a new BO,
 * make one call and wrap the result. GetByCode chains two BO calls, turning a code into an id and
 * then loading that id. GetProcListByBomID reads a BOM dataset through BOMExecutor and, based on
 * whether its VerEffDate is set, picks a routing id from BOSubPRouting or BOStdPRouting before
 * asking BOOperation for labor hours on that id.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.SF.BO;
using System.Data;

namespace SelsaRo.U8.SF.BF
{
    [Guid("5D0A6BA8-17F6-4b4c-B55D-F1E59E0308C2")]
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.RequiresNew)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class BFOperation:BFObject
	{
        /// <summary>
        /// Takes no arguments and sets nothing; every method creates its own BO.
        /// </summary>
        public BFOperation()
        {
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            string strOpCode = (string)param["OpCode"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            int id = bo.GetIdByCode(strOpCode);
            servicereturn.Datas.DataObject = id;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn GetIdByDescription(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // The value comes from the OpCode key, the same key GetIdByCode uses, and is passed to
            // GetIdByDescription as the description.
            string strOpCode = (string)param["OpCode"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            int id = bo.GetIdByDescription(strOpCode);
            servicereturn.Datas.DataObject = id;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn GetCrpFlagByWcIdResId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int WcId = (int)param["WcId"];
            int ResId = (int)param["ResId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            // The bool result is boxed into DataObject, so the caller must unbox it as bool.
            bool flag = bo.GetCrpFlagByWcIdResId(WcId, ResId);
            servicereturn.Datas.DataObject = flag;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn IsIdExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int Id = (int)param["Id"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            servicereturn.Datas.DataObject = bo.IsIdExist(Id);

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn GetByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            string strOpCode = (string)param["OpCode"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            // The id is not checked here, so whatever GetIdByCode returns for an unknown code goes
            // straight to LoadByID.
            int id = bo.GetIdByCode(strOpCode);
            OperationDs ds = bo.LoadByID(id);
            servicereturn.Datas.DataObject = ds;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn GetProcListByBomID(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int BomId = (int)param["BomId"];
           
            // Only the first row of the first table is used below, so an empty table makes the
            // next line throw.
            DataSet ds = BOMExecutor.BFBom_GetBomDsByBomIdInterface(BomId, this);
            // ParentId from the BOM row becomes the MoId passed to both routing lookups below.
            int MoId = (int)ds.Tables[0].Rows[0]["ParentId"];
            // A DBNull VerEffDate becomes DateTime.MinValue, which the next test uses to choose a
            // branch: a DBNull date leads to GetIdByIdentCode, while a real date such as one read
            // from the row leads to GetIdByDate(MoId, that date).
            DateTime BomEffdate = ds.Tables[0].Rows[0]["VerEffDate"].Equals(DBNull.Value) ? DateTime.MinValue : 
                Convert.ToDateTime(ds.Tables[0].Rows[0]["VerEffDate"]);

            // Both branches below overwrite this value, so it never stays 0 because of the branch
            // choice.
            int iSPRoId = 0;//子版工艺主表ID
            if (BomEffdate == DateTime.MinValue)
            {
                //子版工序路线
                string identcode = "";
                // object.Equals is true only for a null reference; DBNull.Value is not null, so a
                // DBNull IdentCode passes this check and is turned into text by ToString.
                if (!object.Equals(ds.Tables[0].Rows[0]["IdentCode"], null))
                {
                    identcode = ds.Tables[0].Rows[0]["IdentCode"].ToString();
                }
                BOSubPRouting bo = new BOSubPRouting();
                UserContextHelper.TransUserContext(this, bo);
                iSPRoId = bo.GetIdByIdentCode(MoId, identcode);
            }
            else
            {
                //标准版工序路线GetIdByDate
                BOStdPRouting bo2 = new BOStdPRouting();
                UserContextHelper.TransUserContext(this, bo2);
                iSPRoId = bo2.GetIdByDate(MoId, BomEffdate);
            }

            IServiceReturn servicereturn = new ServiceReturn();
            BOOperation bor = new BOOperation();
            UserContextHelper.TransUserContext(this, bor);
            // The labor-hour dataset for the chosen routing id is returned as the BO produced it.
            DataSet ds2 = bor.GetLaborHrbyId(iSPRoId);
            servicereturn.Datas.DataObject = ds2;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            int id;
            OperationDs result = null;
            string strCommond = (string)param["Command"];

            // LoadNext, LoadPrev and LoadById read OperationId, while LoadFirst and LoadLast need
            // no id; an unknown or null command leaves result null and returns it without an
            // error.
            switch (strCommond)
            {
                case "LoadFirst":
                    result = bo.LoadFirst();
                    break;
                case "LoadNext":
                    id = (int)param["OperationId"];
                    result = bo.LoadNext(id);
                    break;
                case "LoadPrev":
                    id = (int)param["OperationId"];
                    result = bo.LoadPrev(id);
                    break;
                case "LoadLast":
                    result = bo.LoadLast();
                    break;
                case "LoadById":
                    id = (int)param["OperationId"];
                    result = bo.LoadByID(id);
                    break;
                default:
                    break;
            }

            IServiceReturn servicereturn = new ServiceReturn();
            servicereturn.Datas.DataObject = result;
            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            OperationDs ds = (OperationDs)param.DataObject;
            BOOperation bo = new BOOperation();
            UserContextHelper.TransUserContext(this, bo);
            // The dataset returned by Save replaces the one passed in, so the caller receives the
            // BO's version.
            ds = bo.Save(ds);

            IServiceReturn servicereturn = new ServiceReturn();
            servicereturn.Datas.DataObject = ds;
            return _WrapObject(param, servicereturn);
        }
    }
}
