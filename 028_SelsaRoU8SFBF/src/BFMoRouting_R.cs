/*
 * Exposes read, save and lookup calls on routing records as service methods, each backed by a new
 * BOMoRouting. Every method follows the same path: unwrap the incoming parameter, read typed
 * values from its keys, hand this service's user context to the BO, call one BO method, and put
 * the result in a new ServiceReturn that is wrapped with the same parameter. Nothing is kept in
 * fields, so calls share no state and need no order.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;
using System.Collections;

namespace SelsaRo.U8.SF.BF
{
    [Guid("974E5091-AB7C-4129-9EC0-9F8D331BFAEE")]
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.RequiresTransaction)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BFMoRouting_R : BFObject
    {
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            // Every method unwraps the parameter before reading any key, and later passes the same
            // parameter to _WrapObject.
            _UnWrapObject(param);

            BOMoRouting bo = new BOMoRouting();
            // The BO gets this service's user context before any call on it; each method does this
            // on its own new BO.
            UserContextHelper.TransUserContext(this, bo);
            MoRoutingDs result = null;
            // A null Command is allowed by the string cast and falls to the default case.
            string strCommond = (string)param["Command"];
            // Type is unboxed for every command, including LoadById, which ignores it, so a
            // missing or null value throws here before the switch runs.
            EnumMoOrder type = (EnumMoOrder)param["Type"];

            switch (strCommond)
            {
                case "LoadFirst":
                    result = bo.LoadFirst(type);
                    break;
                case "LoadLast":
                    result = bo.LoadLast(type);
                    break;
                case "LoadById":
                    // Id is read only on this branch, so the other commands do not need the key.
                    int id = (int)param["Id"];
                    result = bo.LoadById(id);
                    break;
                // An unknown or null command leaves result null, so the caller gets a
                // ServiceReturn whose DataObject is null rather than an error.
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

            MoRoutingDs ds = (MoRoutingDs)param.DataObject;
            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            // The dataset returned by the BO replaces the one passed in, so the caller receives
            // what Save produced rather than what it sent.
            ds = bo.Save(ds);      

            IServiceReturn servicereturn = new ServiceReturn();
            servicereturn.Datas.DataObject = ds;

            return _WrapObject(param, servicereturn);            
        }

        public IServiceReturn GetDIdByOpSeq(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoDId = (int)param["MoDId"];
            string OpSeq = (string)param["OpSeq"];

            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            // The int result is boxed into DataObject, so the caller must unbox it as int.
            int DId = bo.GetDIdByOpSeq(MoDId, OpSeq);
            servicereturn.Datas.DataObject = DId;

            return _WrapObject(param, servicereturn);            
        }

        public IServiceReturn GetIdByMoDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoDId = (int)param["MoDId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            // All ids found for the given MoDId come back together as one array.
            int[] id = bo.GetIdByMoDId(MoDId);
            servicereturn.Datas.DataObject = id;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn GetShiftId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingDId = (int)param["MoRoutingDId"];
            int WorkShiftId = (int)param["WorkShiftId"];

            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            int ShiftId = bo.GetShiftId(MoRoutingDId,WorkShiftId);
            servicereturn.Datas.DataObject = ShiftId;

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn IsDIdExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            // Whatever IsDIdExist returns goes straight into DataObject with no conversion.
            servicereturn.Datas.DataObject = bo.IsDIdExist(MoRoutingDId);

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn IsIdExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingId = (int)param["MoRoutingId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            servicereturn.Datas.DataObject = bo.IsIdExist(MoRoutingId);

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn IsQcByDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            servicereturn.Datas.DataObject = bo.IsQcByDId(MoRoutingDId);

            return _WrapObject(param, servicereturn);
        }

        public IServiceReturn IsWsByDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn servicereturn = new ServiceReturn();

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            servicereturn.Datas.DataObject = bo.IsWsByDId(MoRoutingDId);

            return _WrapObject(param, servicereturn);
        }

        /// <summary>
        /// Takes the persist-style parameter, yet reads only the MoRoutingId key through the
        /// indexer; the BO's Hashtable is returned unchanged.
        /// </summary>
        public IServiceReturn ReRoutingPlan(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int MoRoutingId = (int)param["MoRoutingId"];

            BOMoRouting bo = new BOMoRouting();
            UserContextHelper.TransUserContext(this, bo);
            Hashtable t = bo.ReRoutingPlan(MoRoutingId);

            IServiceReturn servicereturn = new ServiceReturn();
            servicereturn.Datas.DataObject = t;

            return _WrapObject(param, servicereturn);
        }
    }
}
