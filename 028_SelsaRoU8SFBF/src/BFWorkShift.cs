/*
 * Serves read-only work shift queries. Each public method unwraps the incoming query parameter and
 * creates a BOWorkShift. It copies this service's user context onto that object and runs one
 * lookup. The result, a WorkShiftDs, an int id or a bool, goes into a new ServiceReturn, which is
 * wrapped against the same parameter before it is returned. Keys are read from param only after
 * the unwrap.
 */
using System;
using System.EnterpriseServices;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 班次(BFWorkShift) 的摘要说明
    /// </summary>
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.Required)]
    [System.Runtime.InteropServices.Guid("CA920A2A-1BA6-4035-9881-922E49E48275")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class BFWorkShift : BFObject
    {
        /// <summary>
        /// 从数据库中载入数据到数据对象中
        /// </summary>
        /// <param name="param">查询参数，可以指定参数执行上述不同的查询</param>
        /// <returns>返回符合条件的数据,用户可以强制转换成对应的数据对象</returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            // Unwrap first, because the "Command" and "Id" keys below are read from param
            // afterwards.
            this._UnWrapObject(param);

            BOWorkShift svrProcess = new BOWorkShift();
            // The business object gets this service's user context before its first query.
            UserContextHelper.TransUserContext(this, svrProcess);

            int id;
            // Stays null when "Command" matches no case, so the default branch returns a
            // ServiceReturn whose DataObject is null instead of throwing.
            WorkShiftDs workShift = null;
            // A null "Command" also falls to default; a value that is not a string makes the cast
            // throw.
            switch ((string)param["Command"])
            {
                case "LoadFirst":
                    workShift = svrProcess.LoadFirst();
                    break;
                case "LoadNext":
                    // Each "Id" read is an unbox to int, so it fails when the entry is absent or
                    // holds another numeric type such as a long.
                    id = (int)param["Id"];
                    workShift = svrProcess.LoadNext(id);
                    break;
                case "LoadPrev":
                    id = (int)param["Id"];
                    workShift = svrProcess.LoadPrev(id);
                    break;
                case "LoadLast":
                    workShift = svrProcess.LoadLast();
                    break;
                case "LoadById":
                    id = (int)param["Id"];
                    workShift = svrProcess.LoadById(id);
                    break;
                default:
                    break;
            }
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = workShift;
            return this._WrapObject(param, ret);
        }

        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // The key here is "WorkShiftId", while the LoadById command of LoadData reads "Id".
            int id = (int)param["WorkShiftId"];
            IServiceReturn ret = new ServiceReturn();
            BOWorkShift svrProcess = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrProcess);
            WorkShiftDs ds = svrProcess.LoadById(id);

            ret.Datas.DataObject = ds;
            return this._WrapObject(param, ret);
        }

        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            IServiceReturn ret = new ServiceReturn();
            BOWorkShift svrProcess = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrProcess);
            WorkShiftDs ds = svrProcess.LoadAll();

            ret.Datas.DataObject = ds;
            return this._WrapObject(param, ret);

        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            string code = (string)param["Code"];
            IServiceReturn ret = new ServiceReturn();
            BOWorkShift svrProcess = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrProcess);

            // A code lookup is two calls: resolve the code to an id, then load by that id.
            // Whatever GetIdByCode returns for an unknown code is passed straight to LoadById.
            int id = svrProcess.GetIdByCode(code);
            WorkShiftDs ds = svrProcess.LoadById(id);
            
            ret.Datas.DataObject = ds;
            return this._WrapObject(param, ret);
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            string code = (string)param["Code"];
            IServiceReturn ret = new ServiceReturn();
            BOWorkShift svrProcess = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrProcess);

            int id = svrProcess.GetIdByCode(code);

            // The id is boxed into DataObject, so a reader must unbox it as int.
            ret.Datas.DataObject = id;
            return this._WrapObject(param, ret);
        }

        public IServiceReturn IsIdExist(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // Same "WorkShiftId" key as LoadById.
            int id = (int)param["WorkShiftId"];
            IServiceReturn ret = new ServiceReturn();
            BOWorkShift svrProcess = new BOWorkShift();
            UserContextHelper.TransUserContext(this, svrProcess);

            // The bool result is boxed into DataObject in the same way as the id in GetIdByCode.
            bool IsExist = svrProcess.IsIdExist(id);

            ret.Datas.DataObject = IsExist;
            return this._WrapObject(param, ret);
        }

    }
}
