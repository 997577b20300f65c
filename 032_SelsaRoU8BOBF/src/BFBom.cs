/*
 * Exposes BOM (bill of materials) queries as service methods that all take one parameter bag
 * indexed by key name. Every method calls _UnWrapObject on the bag first and then reads typed
 * values out of it by key. It builds a new business object for that call, gives it the caller's
 * user context, and forwards the values to the matching method. It then stores the result in
 * ServiceReturn.Datas.DataObject and returns it through _WrapObject. No state is kept between
 * calls beyond what the class inherits, and the two report methods at the end chain a part lookup,
 * a version lookup and a BOM expansion.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using System.Data;
using SelsaRo.U8.Framework.ServiceMarkable;

using SelsaRo.U8.Framework;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.BAS.BO;



namespace SelsaRo.U8.BO.BF
{
    /// <summary>
    ///  BO的业务功能
    /// </summary>
    [EnterpriseService(EnterpriseServiceOption.Required)]
    [ServiceVisible(true)]
    public class BFBom : SelsaRo.U8.WELNOREN.BF.BFObject
    {
        #region 初期对应的方法,由存储过程对应的方法 20101024
        /// <summary>
        /// 根据子件ID取得BOM ID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomIdByOpComponentId(IQueryParameterBase param)
        {
            // Unwrapping has to come before any key is read, because every later line reads the
            // bag this call prepares; the same order is used in every method below.
            _UnWrapObject(param);
            // Unboxing with (int) needs the stored value to be a boxed int. A long, a string or a
            // null under "OpComponentId" throws before any query runs.
            int iOpComponentId = (int)param["OpComponentId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            // A new BOBom is created per call and takes the caller's user context before it is
            // used, so the query runs with this service's context rather than a default one.
            UserContextHelper.TransUserContext(this, bo);
            // The single int result goes to the caller unchanged; this method adds no check for a
            // missing BOM.
            int ds = bo.GetBomIdByOpComponentId(
                    iOpComponentId

                    );
            // The result is boxed into DataObject, so the caller must unbox it as int on the other
            // side.
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// 根据id取BOM的类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomTypeByBomId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int iBomId = (int)param["BomId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            int ds = bo.GetBomTypeByBomId(
                    iBomId

                    );
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
        }


        /// <summary>
        /// 获取共用件父件id
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetCmnBomParentIdBySharingId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // The sharing part id is read under the key "PartId" here, while
            // IsExistCommandBomBySharingId reads the same kind of id under "SharingPartId";
            // callers must use the key each method expects.
            int SharingPartId = (int)param["PartId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            int[] ds = bo.GetCmnBomParentIdBySharingId(
                    SharingPartId

                    );
            // An int array is returned as is, so an empty array or null from the business object
            // reaches the caller unchanged.
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
        }


        /// <summary>
        /// Br是否存在父件生效版本是共用件的
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsExistCommandBomBySharingId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int SharingPartId = (int)param["SharingPartId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            bool ds = bo.IsExistCommandBomBySharingId(
                    SharingPartId

                    );
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// 通过物料ID获取物料所有展开状态的BOMID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomIdsByPartId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int partId = (int)param["PartId"];
            // BomType is a required boxed int. The method has no default, so leaving it out of the
            // bag fails at the unboxing.
            int bomType = (int)param["BomType"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // Both values go through in the order part id, then BOM type, matching the order they
            // are read.
            int[] ds = bo.GetBomIdsByPartId(partId, bomType);
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// 通过物料获取BOM数量
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomCountByPartId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int partId = (int)param["PartId"];
            int bomType = (int)param["BomType"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The count comes back as a plain int and is placed in DataObject without any range
            // check.
            int count = bo.GetBomCountByPartId(partId,bomType);
            ret.Datas.DataObject = count;
            return _WrapObject(param, ret);
        }

        /// <summary>
        /// 判断是否为父件的子件
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsComponentOfParent(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            int ComponentPartId = (int)param["ComponentPartId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The service name IsComponentOfParent forwards to IsComponentOfBomParent, with the
            // parent id first and the component part id second.
            bool isComponent = bo.IsComponentOfBomParent(ParentId, ComponentPartId);
            ret.Datas.DataObject = isComponent;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 根据父件ID 查Bom 是否存在
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsExistBomByParentId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The flag is stored as a boxed bool, so false and "not found" look the same to the
            // caller.
            bool isCmn = bo.IsExistBomByParentId(ParentId);
            ret.Datas.DataObject = isCmn;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 判断是否共用件的父件
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsCommonBomParent(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            bool isCmn = bo.IsCommonBomParent(ParentId);
            ret.Datas.DataObject = isCmn;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 判断是否为父件的共用件
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsCommonBomOfBomParent(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            int SharingPartId = (int)param["SharingPartId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();

            // The user context is copied onto the business object before the two ids are passed in
            // the order parent, then sharing part.
            UserContextHelper.TransUserContext(this, bo);
            bool isCmn = bo.IsCommonBomOfBomParent(ParentId, SharingPartId);
            ret.Datas.DataObject = isCmn;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 获取BOM的子件内容
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadComponentSubByBomId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int BomId = (int)param["BomId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The whole DataSet from the business object becomes the payload, with no table or row
            // filtering at this layer.
            DataSet ds = bo.LoadComponentSubByBomId(BomId);
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 获取物料的共用BOM
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetCBomIdByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int parentId = (int)param["ParentId"];
            // A string cast accepts null, so a missing "Code" value is passed on as null instead
            // of failing here, unlike the int keys above.
            string code = (string)param["Code"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            int bomId = bo.GetCBomIdByCode(parentId, code);
            ret.Datas.DataObject = bomId;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 判断BOM是否存在
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsBomIdExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int BomId = (int)param["BomId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            bool isExist = bo.IsBomIdExist(BomId);
            ret.Datas.DataObject = isExist;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 是否存在父件BOM
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsSubBomExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            bool isExist = bo.IsSubBomExist(ParentId);
            ret.Datas.DataObject = isExist;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 取版本生效日期
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetVersionEffDateByPartenIdVersion(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ParentId = (int)param["ParentId"];
            int Version = (int)param["Version"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // A DateTime is a value type, so the caller always gets a boxed DateTime in DataObject
            // and never null.
            DateTime time = bo.GetVersionEffDateByPartenIdVersion(ParentId, Version);
            ret.Datas.DataObject = time;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 获取物料对应Bom集合
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomIdsByPartIdStatus(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int PartId = (int)param["PartId"];
            // The cast to int[] needs the bag to hold a real int array. A null entry passes
            // through as null, but an object[] or a list throws InvalidCastException.
            int[] Status = (int[])(param["Status"]);
            int bomType = (int)param["BomType"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // Status values filter the BOM ids together with the part id and BOM type, in that
            // argument order.
            int[] bomIds = bo.GetBomIdsByPartIdStatus(PartId, Status, bomType);
            ret.Datas.DataObject = bomIds;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        ///  根据BOM ID返回BOM基本信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomDsByBomIdInterface(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int bomId = (int)param["BomId"];
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The interface call is keyed by BOM id alone, and BO02001 below reuses it to read a
            // version's effective date.
            DataSet bomDS = bo.GetBomDsByBomIdInterface(bomId);
            ret.Datas.DataObject = bomDS;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 根据物料返回BOM基本信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetBomDsByPartIdInterface(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int partId = (int)param["PartId"];
            int bomType = (int)param["BomType"];
            // In this method Status is read as a string, unlike the int[] used by
            // GetBomIdsByPartIdStatus and the BO02001/BO02002 methods. The caller has to send the
            // type each method casts to.
            string Status = (string)param["Status"]; 
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            DataSet bomDS = bo.GetBomDsByPartIdInterface(partId, bomType, Status);
            ret.Datas.DataObject = bomDS;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 获取ATO/PTO子物料
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetComponentDsInterface(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int bomId = (int)param["BomId"];
            // Quantity and auxiliary decimal scales are read first from a separate BOScale object
            // so they can be handed to the component query.
            BOScale bortcomm = new BOScale();
            UserContextHelper.TransUserContext(this, bortcomm);
            // Both scale values are fetched once per call and are not cached between requests.
            int qtyScale = bortcomm.GetScale();
            int AuxScale = bortcomm.GetAuxScale();

            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            // Here the BOM object gets its context by direct assignment of this.context instead of
            // through UserContextHelper.TransUserContext, as the other methods do.
            bo.context = this.context;
            // The two scales ride along with the BOM id so the returned component quantities can
            // be shaped to those precisions.
            DataSet componentDS = bo.GetComponentDsInterface(bomId, qtyScale, AuxScale);
            ret.Datas.DataObject = componentDS;
            return _WrapObject(param, ret);
            

        }

        /// <summary>
        /// 获取物料ID和bomId的展开ATO
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetExpandATOInterface(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int partId = (int)param["PartId"];
            int bomId = (int)param["BomId"];
            int cBomId = (int)param["CBomId"];
            // Convert.ToDateTime accepts either a DateTime or a parsable string. A null value
            // becomes DateTime.MinValue instead of throwing.
            DateTime Date = Convert.ToDateTime(param["Date"]);
            IServiceReturn ret = new ServiceReturn();
            BOBom bo = new BOBom();
            UserContextHelper.TransUserContext(this, bo);
            // The arguments are read as PartId, BomId, CBomId and Date, but passed as part, BOM,
            // date and then CBomId; keep that order if the signature changes.
            DataSet expandDS = bo.GetExpandATOInterface(partId, bomId, Date, cBomId);
            ret.Datas.DataObject = expandDS;
            return _WrapObject(param, ret);
            
            
        }

        /// <summary>
        /// BO02001 按BOMID拆解
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn BO02001ByBomId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int bomId = (int)param["BomId"];
            int ParentId = (int)param["ParentId"];
            // The effective date goes through Convert.ToDateTime, so string input is parsed with
            // the current culture settings.
            DateTime effDate = Convert.ToDateTime(param["EffDate"]);
            int queryType = (int)param["QueryType"];
            int planRate = (int)param["PlanRate"];
            // A decimal unbox needs a boxed decimal exactly. A boxed double or int under
            // "ParentUseQty" throws even when its value would fit.
            decimal parentUseQty = (decimal)param["ParentUseQty"];
            int[] status = (int[])(param["Status"]);

            BOBom bom = new BOBom();
            UserContextHelper.TransUserContext(this, bom);
            // The seven values are passed in the order they were read, which matches the
            // positional parameters of BO02001ByBomId.
            DataSet returnDS = bom.BO02001ByBomId(bomId, ParentId, effDate, queryType, planRate, parentUseQty, status);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = returnDS;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 获取替代物料
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetComponentSubstitutesByComponenetId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int ComponentId = (int)param["ComponentId"];
            BOBom bom = new BOBom();
            UserContextHelper.TransUserContext(this, bom);
            // Only the component id is needed, and the substitute rows come back as a DataSet.
            DataSet returnDS = bom.GetComponentSubstitutesByComponenetId(ComponentId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = returnDS;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 被组件使用情况查询
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn BO02002ParentByComponentId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int componentId = (int)param["ComponentId"];
            DateTime effDate = Convert.ToDateTime(param["EffDate"]);
            int planRate = (int)param["PlanRate"];
            int[] status = (int[])(param["Status"]);
            BOBom bom = new BOBom();
            UserContextHelper.TransUserContext(this, bom);
            // This reverse lookup, from a component up to its parents, takes a date, a plan-rate
            // flag and a status array as filters.
            DataSet returnDS = bom.BO02002ParentByComponentId(componentId, effDate, planRate, status);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = returnDS;
            return _WrapObject(param, ret);
            
        }
        /// <summary>
        /// 单BOM分解
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn BO02001(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            string InvCode = (string)param["InvCode"];
            // Free items arrive as a string array and, together with the inventory code, identify
            // one part.
            string[] FreeItem = (string[])(param["Free"]);
            int selectedVer = (int)param["Version"];
            DateTime VerEffDate = Convert.ToDateTime(param["VersionEffDate"]);
            int QueryType = (int)param["QueryType"];
            int PlanRateFlag = (int)param["PlanRateFlag"];
            int startLev = (int)param["StartLev"];
            // The top level is fixed at 2 and is never read from the bag, so callers cannot change
            // it.
            int TopLev = 2;

            BOPart ipart = new BOPart();
            UserContextHelper.TransUserContext(this, ipart);
            // The part id comes from the inventory code plus free items and drives both the
            // version lookup and the expansion.
            int PartId = ipart.GetIdByInvFree(InvCode, FreeItem);
            BOBom ibom = new BOBom();
            DataSet dsAllVersion, dsReturnData;
            UserContextHelper.TransUserContext(this, ibom);
            if (!Object.Equals(selectedVer, null))
            {
                // A standard-BOM object translates the part and version into a BOM id.
                BOStandardBom iNormbom = new BOStandardBom();
                UserContextHelper.TransUserContext(this, iNormbom);
                int bomId = iNormbom.GetIdByParentVersion(PartId, selectedVer);
                // The BOM's base information is loaded so its recorded effective date can be used.
                dsAllVersion = ibom.GetBomDsByBomIdInterface(bomId);
                if (!Object.Equals(dsAllVersion, null))
                {
                    // The "Bom" table's first row supplies VerEffDate, which replaces the date the
                    // caller sent. For example, a request for version 3 expands with version 3's
                    // own stored effective date, not with "VersionEffDate".
                    VerEffDate = Convert.ToDateTime(dsAllVersion.Tables["Bom"].Rows[0]["VerEffDate"]);
                }
                
            }
            // The expansion runs on the part id, whatever date is current at this point, the query
            // type, the plan-rate flag, the fixed top level 2 and the caller's start level.
            dsReturnData = ibom.ExpandBomBySglParent(PartId, VerEffDate, QueryType, PlanRateFlag, TopLev, startLev);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = dsReturnData;
            return _WrapObject(param, ret);
            
        }

        /// <summary>
        /// 单层报出
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn BO02002(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            string InvCode = (string)param["InvCode"];
            string[] FreeItem = (string[])(param["Free"]);
            DateTime VerEffDate = Convert.ToDateTime(param["VersionEffDate"]);
            int PlanRateFlag = (int)param["PlanRateFlag"];
            int startLev = (int)param["StartLev"];
            // The query type is fixed at 2 here, unlike BO02001, which reads it from the bag.
            int QueryType = 2;

            BOPart ipart = new BOPart();
            UserContextHelper.TransUserContext(this, ipart);
            // The part is resolved the same way as in BO02001, by inventory code plus free items.
            int PartId = ipart.GetIdByInvFree(InvCode, FreeItem);

            BOBom ibom = new BOBom();
            DataSet ds;
            UserContextHelper.TransUserContext(this, ibom);

            // This expands upward from a single component. The arguments go in the order plan-rate
            // flag, then query type, which is the reverse of ExpandBomBySglParent.
            ds = ibom.ExpandBomBySglComponent(PartId, VerEffDate, PlanRateFlag, QueryType, startLev);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return _WrapObject(param, ret);
            
        }




        #endregion
        
    }
}
