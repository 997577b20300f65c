/*
 * Runs component replacement, part deletion, low-level code calculation and a component-substitute
 * logic check as service calls marked EnterpriseServiceOption.NotSupported. Each method unwraps
 * its parameter, transfers user context to a new BOBomProcess and calls one of its methods, which
 * hands back a DataSet. A non-null DataSet whose first table has rows is read as a list of
 * problems and turned into an exception. A normal return therefore means no DataSet came back or
 * its first table was empty.
 */
namespace SelsaRo.U8.BO.BF
{
    using System;
    using System.Data;

    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.BO.BO;

    using SelsaRo.U8.WELNOREN.BF;
    using SelsaRo.U8.WELNOREN.DAC;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    using SelsaRo.U8.Framework;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.DBConnection;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ServiceMarkable;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.Exceptions;


    [ServiceVisible(true)    
    ,EnterpriseService(EnterpriseServiceOption.NotSupported)
    ]
    public class BFBomProcess_N : BFObject
    {
        public IServiceReturn BomComponentReplace(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int iOldId;
            int iNewId;
            int splitPartType;
            int iSelect;
            DateTime iEffDate;
            string sInvCode;
            string eInvCode;

            DataSet ds = null;
            IServiceReturn result = new ServiceReturn();

            iOldId = (int)param["OldId"];
            iNewId = (int)param["NewId"];
            splitPartType = (int)param["BomType"];
            iSelect = (int)param["Select"];
            // EffDate and both code entries are cast whatever Select holds, so EffDate must be a
            // boxed DateTime even when Select is 0 and the dates go unused.
            iEffDate = (DateTime)param["EffDate"];
            sInvCode = (string)param["SInvCode"];
            eInvCode = (string)param["EInvCode"];
            
            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);


            // "Select" picks the overload. A value of 0 calls the version without dates, and 1
            // passes the effective date as both date arguments. Any other value passes the
            // effective date with DateTime.MinValue as the second date.
            if (iSelect == 0)
            {
                ds = bo.BomComponentReplace(iOldId, iNewId, splitPartType, sInvCode, eInvCode);

            }
            else if (iSelect == 1)
            {
                ds = bo.BomComponentReplace(iOldId, iNewId, splitPartType, iEffDate, iEffDate, sInvCode, eInvCode);
            }
            else
            {
                ds = bo.BomComponentReplace(iOldId, iNewId, splitPartType, iEffDate, DateTime.MinValue, sInvCode, eInvCode);
            }
            // Rows in the first table are raised as a WELNORENPersistenceError that carries the
            // whole DataSet, so a non-empty result never reaches the caller through the return
            // value.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                throw new WELNORENPersistenceError(ds);
            }
            result.Datas.DataObject = ds;

            return _WrapObject(param, result);
        }

        public IServiceReturn BomPartDelete(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int PartId;
            // Convert.ToInt32 accepts any convertible value here, such as a long or a numeric
            // string, unlike the direct casts in the other methods, and it turns null into 0.
            PartId = Convert.ToInt32(param["PartId"]);

            IServiceReturn result = new ServiceReturn();
            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);

            DataSet ds = null;

            ds = bo.BomPartDelete(PartId);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                throw new WELNORENPersistenceError(ds);
            }
            // Success reports the constant 1 rather than the DataSet.
            result.Datas.DataObject = 1;

            return _WrapObject(param, result);
        }

        public IServiceReturn CalLowLevelCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);
            bool errorFlag = Convert.ToBoolean(param["ErrorFlag"]);
            DataSet ds = null;

            ds = bo.CalLowLevelCode(errorFlag);

            IServiceReturn result = new ServiceReturn();
            // With ErrorFlag false, the problem rows travel back inside the exception. With it
            // true, they are dropped and only a fixed resource-based business message is raised.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                if (!errorFlag)
                {
                    throw new WELNORENPersistenceError(ds);
                }
                else
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015062"));
                }
            }
            result.Datas.DataObject = 1;

            return _WrapObject(param, result);
        }

        public IServiceReturn LogicCheckForComponentSub(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int iLlc;

            iLlc = Convert.ToInt32(param["LLC"]);
            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);

            DataSet ds = null;

            ds = bo.LogicCheckForComponentSub(iLlc);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                throw new WELNORENPersistenceError(ds);
            }
            IServiceReturn result = new ServiceReturn();
            // At this point ds is either null or has an empty first table.
            result.Datas.DataObject = ds;

            return _WrapObject(param, result);
        }


    }
}
