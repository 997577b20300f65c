/*
 * Exposes substitute BOM id lookups as service calls. Each method unwraps its parameter and reads
 * ParentId and IdentCode, plus an int[] Status for the status variant. It creates a new
 * BOSubstituteBom, passes it with this service to TransUserContext, and returns the int found in
 * Datas.DataObject, wrapped against the same parameter. No state is kept between calls.
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ServiceMarkable;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

using SelsaRo.U8.BO.BO;

namespace SelsaRo.U8.BO.BF
{
    [EnterpriseServiceAttribute(EnterpriseServiceOption.NoTrackability)]
    [ServiceVisibleAttribute(true)]
    public class BFSubstituteBom : BFObject
    {
        public IServiceReturn GetIdByParentIdent(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            string IdentCode = (string)param["IdentCode"];

            IServiceReturn ret = new ServiceReturn();
            BOSubstituteBom o = new BOSubstituteBom();
            UserContextHelper.TransUserContext(this, o);
            int Id = o.GetIdByParentIdent(ParentId, IdentCode);
            ret.Datas.DataObject = Id;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Reads the same keys as GetIdByParentIdent and differs only in calling
        /// GetIdByParentIdent_Lock.
        /// </summary>
        public IServiceReturn GetIdByParentIdentLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            string IdentCode = (string)param["IdentCode"];

            IServiceReturn ret = new ServiceReturn();
            BOSubstituteBom o = new BOSubstituteBom();
            UserContextHelper.TransUserContext(this, o);
            int Id = o.GetIdByParentIdent_Lock(ParentId, IdentCode);
            ret.Datas.DataObject = Id;
            return _WrapObject(param, ret);
        }

        public IServiceReturn GetIdByParentIdentStatus(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            string IdentCode = (string)param["IdentCode"];
            // A null Status passes through to the business object, since a reference cast of null
            // succeeds; a missing ParentId makes the int cast throw.
            int[] Status = (int[])param["Status"];

            IServiceReturn ret = new ServiceReturn();
            BOSubstituteBom o = new BOSubstituteBom();
            UserContextHelper.TransUserContext(this, o);
            int Id = o.GetIdByParentIdentStatus(ParentId, IdentCode, Status);
            ret.Datas.DataObject = Id;
            return _WrapObject(param, ret);
        }
    }
}
