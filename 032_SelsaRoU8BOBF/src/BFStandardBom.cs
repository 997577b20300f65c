/*
 * Exposes standard BOM reads as service calls. Each public method unwraps its query parameter and
 * reads typed values from it by key. It then creates a fresh BOStandardBom, runs one lookup on it,
 * and puts the single result into a new ServiceReturn's Datas.DataObject before wrapping it
 * against the same parameter. No state is kept between calls, since every method builds its own
 * business object. LoadData picks one of five navigation loads by a command string; every other
 * method returns one int or bool found from a parent id, optionally with a version, date or status
 * list.
 */
using System;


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
    public class BFStandardBom : BFObject
    {
        /// <summary>
        /// Returns a StandardBomDs chosen by param["Command"]: LoadFirst and LoadLast need no other
        /// key, while LoadNext, LoadPrev and LoadById also read param["BomId"]. A command that
        /// matches no case, including a missing (null) one, leaves ds null, so the caller gets a
        /// ServiceReturn whose DataObject is null rather than an error.
        /// </summary>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            System.Diagnostics.Trace.WriteLine("BO.BF.BFStandardBom.LoadData Start");
            try
            {
                // Called before any key is read; the same param object is passed back to
                // _WrapObject when the result is returned.
                _UnWrapObject(param);
                BOStandardBom o = new BOStandardBom();
                // TransUserContext(this, o) runs before any method on o; every method in this
                // class repeats this step right after creating its business object.
                UserContextHelper.TransUserContext(this, o);
                StandardBomDs ds = null;
                string cmd = (string)param["Command"];
                switch (cmd)
                {
                    case "LoadFirst":
                        ds = o.LoadFirst();
                        break;
                    case "LoadNext":
                        {
                            // Each case declares its own BomId inside braces so the three
                            // same-named locals do not clash; the cast unboxes and throws if the
                            // stored value is not a boxed int, for example a long or a string.
                            int BomId = (int)param["BomId"];
                            ds = o.LoadNext(BomId);
                            break;
                        }
                    case "LoadPrev":
                        {
                            int BomId = (int)param["BomId"];
                            ds = o.LoadPrev(BomId);
                            break;
                        }
                    case "LoadLast":
                        ds = o.LoadLast();
                        break;
                    case "LoadById":
                        {
                            int BomId = (int)param["BomId"];
                            ds = o.LoadById(BomId);
                            break;
                        }
                }
                IServiceReturn ret = new ServiceReturn();
                ret.Datas.DataObject = ds;
                System.Diagnostics.Trace.WriteLine("BO.BF.BFStandardBom.LoadData End");
                return _WrapObject(param, ret);
            }
            catch (Exception e)
            {
                // Failures from unwrapping, casting or loading are traced with this prefix and
                // then thrown again, so the caller still sees them; the End trace line is skipped
                // on failure.
                Utils.TraceWriteException(e, "BOM.LoadData Failure:");
                throw e;
            }
        }

        /// <summary>
        /// Returns the id found for ParentId and Version, not the parent id, because the ParentId
        /// local is reused for the result. No method below has a try/catch, so errors, including a
        /// missing key that makes an int cast throw on null, go straight to the caller.
        /// </summary>
        public IServiceReturn GetIdByParentVersion(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            int Version = (int)param["Version"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentVersion(ParentId, Version);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Same shape as GetIdByParentVersion, but the second key is VersionDate and must hold a
        /// boxed DateTime.
        /// </summary>
        public IServiceReturn GetIdByParentVersionDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            DateTime VersionDate = (DateTime)param["VersionDate"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentVersionDate(ParentId, VersionDate);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Reads only ParentId and returns the bool from IsStdBomExist, boxed into DataObject.
        /// </summary>
        public IServiceReturn IsStdBomExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            bool result = o.IsStdBomExist(ParentId);
            ret.Datas.DataObject = result;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Reads ParentId into a local named id and returns the int that GetNewVersion computes for
        /// it.
        /// </summary>
        public IServiceReturn GetNewVersion(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int id = (int)param["ParentId"];
            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            int result = o.GetNewVersion(id);
            ret.Datas.DataObject = result;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// The date here is read under the key Date, not VersionDate as in
        /// GetIdByParentVersionDate, so callers must use the key matching the method.
        /// </summary>
        public IServiceReturn GetIdByParentDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            DateTime Date = (DateTime)param["Date"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentDate(ParentId, Date);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// The three Lock methods read the same keys as their unlocked counterparts and differ only
        /// in calling the _Lock variant on BOStandardBom.
        /// </summary>
        public IServiceReturn GetIdByParentVersionLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            int Version = (int)param["Version"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentVersion_Lock(ParentId, Version);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        public IServiceReturn GetIdByParentVersionDateLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            DateTime VersionDate = (DateTime)param["VersionDate"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentVersionDate_Lock(ParentId, VersionDate);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        public IServiceReturn GetIdByParentDateLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            DateTime Date = (DateTime)param["Date"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentDate_Lock(ParentId, Date);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Status is read as an int[] and passed through unchanged; a null stored under that key
        /// passes as null, since a reference cast of null succeeds.
        /// </summary>
        public IServiceReturn GetIdByParentVersionStatus(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            int Version = (int)param["Version"];

            int[] Status = (int[])param["Status"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentVersionStatus(ParentId, Version, Status);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// Date counterpart of GetIdByParentVersionStatus, reading the same Status key alongside
        /// Date.
        /// </summary>
        public IServiceReturn GetIdByParentDateStatus(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ParentId = (int)param["ParentId"];
            DateTime Date = (DateTime)param["Date"];

            int[] Status = (int[])param["Status"];

            IServiceReturn ret = new ServiceReturn();
            BOStandardBom o = new BOStandardBom();
            UserContextHelper.TransUserContext(this, o);
            ParentId = o.GetIdByParentDateStatus(ParentId, Date, Status);
            ret.Datas.DataObject = ParentId;
            return _WrapObject(param, ret);
        }
    }
}
