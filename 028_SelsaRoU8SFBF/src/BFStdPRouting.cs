/*
 * Exposes standard process-routing documents as a service facade that unpacks each request and
 * delegates to business objects. Every public method follows the same sequence: unwrap the
 * parameter, create a business object, pass it this facade's user context, call it, then wrap the
 * result back against the same parameter. LoadData steps through routings by a command name. Save
 * persists a routing and then adjusts the part's version end dates and shared routings according
 * to whether the header row was added, modified or deleted. The remaining methods are lookups
 * keyed by part id, which return ids, counts, the next version number or a deletability flag.
 */
using System;

using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BE;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using System.Data;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 回写库返回的值前台不用,查询时按条件过滤!!!
    /// </summary>
    [ServiceVisible(true),
    ClassInterface(ClassInterfaceType.AutoDual),
    Guid("D40CEBEA-1CC2-4F9f-B289-2001DD981561"),
    EnterpriseService(EnterpriseServiceOption.Available)]
    public class BFStdPRouting : BFObject
   
    {
        /// <summary>
        /// Holds no state of its own, so every call builds fresh business objects and each request
        /// stands on its own.
        /// </summary>
        public BFStdPRouting()
          : base()
        {
        }

        #region IDocument 成员

        /// <summary>
        /// Picks one record-navigation call from the "Command" value; Next, Prev and ById also need
        /// an "Id" entry relative to which the record is found.
        /// </summary>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
           
            // Must run before any value is read from param, and _WrapObject at the end is called
            // with the same param to pair with it.
            this._UnWrapObject(param);
            
            BOStdPRouting boStdPRouting = new  BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            // Every business object created in this class gets this step before its first call, so
            // it runs under the caller's user context.
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int id;
            PRoutingDs objValue = null;

            string command = (string)param["Command"];
            switch (command)
            {
                case "LoadFirst":
                    objValue = boStdPRouting.LoadFirst();
                    break;
                case "LoadNext":
                    id = (int)param["Id"];
                    objValue = boStdPRouting.LoadNext(id);
                    break;
                case "LoadPrev":
                    id = (int)param["Id"];
                    objValue = boStdPRouting.LoadPrev(id);
                    break;
                case "LoadLast":
                    objValue = boStdPRouting.LoadLast();
                    break;
                case "LoadById":
                    id = (int)param["Id"];
                    objValue = boStdPRouting.LoadById(id);
                    break;
                // An unrecognised command is not an error: objValue stays null and a return
                // carrying no data object is still sent back.
                default:
                    break;
            }
            
            ServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = objValue;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// Saves one routing data set, whose header table Prouting and part table ProutingPart are
        /// both read at row 0, so each must hold at least one row.
        /// </summary>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            
            // The header row's state is read before boStdPRouting.Save replaces objValue, because
            // every branch after the save depends on whether the row was added, modified or
            // deleted.
            PRoutingDs objValue = (PRoutingDs)param.DataObject;

            //保存先前状态
            DataRowState rowState = ((PRoutingDs.ProutingRow)objValue.Prouting.Rows[0]).RowState;
            BOSfcProcess boSfcProcess = new BOSfcProcess();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boSfcProcess);
            #endregion
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion

            BOPRouting boProuting = new BOPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boProuting);
            #endregion

            int ProutingID;
            int partID;
            DateTime versionDate;
            DateTime oldVersionDate = DateTime.MinValue;

            //若为删除, 修改父表的版本失效日期, 删除通用工序
            if (rowState == DataRowState.Deleted)
            {
                // The fields of a deleted DataRow can only be read through
                // DataRowVersion.Original, so the id, part and effective date come from the
                // original values here.
                ProutingID = Convert.ToInt32(objValue.Prouting.Rows[0]["PRoutingId", DataRowVersion.Original]);
                partID = Convert.ToInt32(objValue.ProutingPart.Rows[0]["PartId", DataRowVersion.Original]);
                versionDate = Convert.ToDateTime(objValue.Prouting.Rows[0]["VersionEffDate", DataRowVersion.Original]);
                // On delete the common routing is removed before the standard routing itself is
                // saved.
                boProuting.DeleteCommonPRoutingById(ProutingID);
            }
            else
            {
                // For an added row this id is the one held before saving; it is read again from
                // the saved result further down.
                ProutingID = objValue.Prouting[0].PRoutingId;
                partID = objValue.ProutingPart[0].PartId;
                versionDate = objValue.Prouting[0].VersionEffDate;


                if (rowState == DataRowState.Modified)
                {
                    // Only a modified row keeps its pre-edit effective date; for added rows
                    // oldVersionDate stays DateTime.MinValue and is never used.
                    oldVersionDate = Convert.ToDateTime(objValue.Prouting.Rows[0]["VersionEffDate", DataRowVersion.Original]);
                }

            }
            // From here objValue is the saved data set returned by the business object, and that
            // is what the caller receives.
            objValue = boStdPRouting.Save(objValue);

            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = objValue;

            //判断修改后的生效日期不等于修改前的生效日期时，修改父表的版本失效日期
            if (rowState == DataRowState.Modified)
            {
                // Example: if the effective date was edited from D1 to D2, the part's version end
                // dates are first recalculated as if the D1 version were removed, then as if a D2
                // version were added; an unchanged date skips both calls.
                if (versionDate != oldVersionDate)
                {
                    //分离修改前的生效日期和分离修改后的生效日期
                    try
                    {
                        // Any failure in either call is rethrown as a business exception with the
                        // version-date resource key, keeping the original as the inner exception.
                        boSfcProcess.UpdVersionEndDateByDel(partID, oldVersionDate);
                        boSfcProcess.UpdVersionEndDateByAdd(partID, versionDate);
                    }
                    catch (Exception ex)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), ex);
                    }
                }
            }
            // A new routing is given a new id by the save, so the id is re-read from the saved row
            // before the shared routings are created.
            if (rowState == DataRowState.Added)
            {
                //保存的时候自动增加一条记录
                ProutingID = objValue.Prouting[0].PRoutingId;
                try
                {
                    boSfcProcess.UpdVersionEndDateByAdd(partID, versionDate);
                    System.Diagnostics.Trace.Write("UpdVersionEndDateByAdd", "Info");
                }
                catch (Exception ex)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), ex);
                }

                // 第三步：增加通用工序
                try
                {
                    // This step runs before AddSharingPRouting in the same try block, so a failure
                    // in either one reports the shared-routing resource key.
                    SFExecutor.BFSfcProcess_CreateTmpTableSharingPRouting(this);

                    // 增加通用工序   
                    int AddCmnPRouting = boSfcProcess.AddSharingPRouting(ProutingID);
                    // The count returned by AddSharingPRouting is only traced; it does not change
                    // the result.
                    System.Diagnostics.Trace.Write("AddSharingBom Return Value" + AddCmnPRouting.ToString(), "Info");
                }
                catch (Exception ex)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014047"), ex);
                }

            }
            else if (rowState == DataRowState.Deleted)
            {
                //删除的时候删除最多相应的通用工序
                try
                {
                    // On delete the end dates are recalculated using the original effective date
                    // captured before the save.
                    boSfcProcess.UpdVersionEndDateByDel(partID, versionDate);
                    System.Diagnostics.Trace.Write("UpdVersionEndDateByDel", "Info");
                }
                catch (Exception ex)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), ex);
                }
                try
                {

                    // Shared routings are removed using the original routing id; the number of
                    // affected rows is only traced.
                    int DeleteCmnPRouting = boSfcProcess.DeleteSharingPRouting(ProutingID);
                    System.Diagnostics.Trace.Write("DeleteSharingBom " + DeleteCmnPRouting.ToString() + " Row Effected", "Info");
                }
                catch (Exception ex)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014047"), ex);
                }
            }

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// Returns a nullable id, so a part with no routing matching the date yields a null data
        /// object rather than an error.
        /// </summary>
        public IServiceReturn GetIdByDate(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int? id = boStdPRouting.GetIdByDate(partId, versionDate);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 按分离日期取版本内码
        /// </summary>
        public IServiceReturn GetIdByEffDate(IQueryParameterBase param)
        {
            // Reads the same keys as GetIdByDate but asks the business object for a match on the
            // effective date instead.
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            int? id = boStdPRouting.GetIdByEffDate(partId, versionDate);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }


        /// <summary>
        /// Looks up the routing id for a given part and version number; null is passed through when
        /// nothing matches.
        /// </summary>
        public IServiceReturn GetIdByVersion(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            int version = (int)param["version"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int? id = boStdPRouting.GetIdByVersion(partId, version);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// Returns the number of standard routings for the part as a plain int.
        /// </summary>
        public IServiceReturn GetStdProutingCntByPartId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int cnt = boStdPRouting.GetStdProutingCntByPartId(partId);
            serviceReturn.Datas.DataObject = cnt;

            return this._WrapObject(param, serviceReturn);
        }
        /// <summary>
        /// Same input as GetStdProutingCntByPartId, but the count comes from a separate query on
        /// the business object.
        /// </summary>
        public IServiceReturn GetStdProutingCntByPartIdForDisuse(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int cnt = boStdPRouting.GetStdProutingCntByPartIdForDisuse(partId);
            serviceReturn.Datas.DataObject = cnt;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// Asks the business object for the version number to use for the part's next standard
        /// routing.
        /// </summary>
        public IServiceReturn GetNextVersion(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int version = boStdPRouting.GetNextVersion(partId);
            serviceReturn.Datas.DataObject = version;

            return this._WrapObject(param, serviceReturn);
        }
        /// <summary>
        /// 标准版检查是否存在子工序
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MayStdPRoutingBeDeleted(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // This method reads "PartId" with a capital P, unlike the other lookups, which use
            // "partId".
            int partId = (int)param["PartId"];
            IServiceReturn serviceReturn = new ServiceReturn();
            BOSfc boSfc = new BOSfc();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boSfc);
            #endregion
            int[] cmnid = boSfc.GetCmnPRoutingPartIdBySharingId(partId);
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            BOSubPRouting boSubPRouting = new BOSubPRouting();
            UserContextHelper.TransUserContext(this, boSubPRouting);
            #endregion
            int subcount = boSubPRouting.GetSubProutingCntByPartId(partId);
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int stdcount = boStdPRouting.GetStdProutingCntByPartId(partId);
            bool Deleted = true;
            // Deletion is blocked only when sub routings exist and this is the part's single
            // standard routing: subcount 2 with stdcount 1 throws, while subcount 2 with stdcount
            // 3, or subcount 0, returns true.
            if (subcount > 0 && stdcount.Equals(1))
            {
                Deleted = false;
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014052"));
            }
            serviceReturn.Datas.DataObject = Deleted;

            return this._WrapObject(param, serviceReturn);
        }
        /// <summary>
        /// 标准检查是否存在版本单据号
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetIdByVersionLock(IQueryParameterBase param)
        {
            // Same inputs as GetIdByVersion but calls the business object's _Lock variant of the
            // lookup.
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            int version = (int)param["version"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            #region 2005/9/20 增加代码 将BF中Context传给BO层
            UserContextHelper.TransUserContext(this, boStdPRouting);
            #endregion
            int? id = boStdPRouting.GetIdByVersion_Lock(partId, version);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// 按分离日期取版本内码
        /// </summary>
        public IServiceReturn GetIdByEffDateLock(IQueryParameterBase param)
        {
            // Same inputs as GetIdByEffDate but calls the business object's _Lock variant of the
            // lookup.
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            int? id = boStdPRouting.GetIdByEffDate_Lock(partId, versionDate);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }



        public IServiceReturn GetIdByVersionStatus(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            int version = (int)param["version"];
            // The "Status" entry must be an int array; it is passed unchanged to the business
            // object to narrow the version lookup.
            int[] Status = (int[])param["Status"];

            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            int? id = boStdPRouting.GetIdByVersionStatus(partId, version,Status);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }

        /// <summary>
        /// Combines the date lookup with the same int-array "Status" filter used by
        /// GetIdByVersionStatus, returning a nullable id.
        /// </summary>
        public SelsaRo.U8.Framework.Common.IServiceReturn GetIdByDateStatus(SelsaRo.U8.Framework.Common.IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];
            int[] Status = (int[])param["Status"];
            IServiceReturn serviceReturn = new ServiceReturn();
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            int? id = boStdPRouting.GetIdByDateStatus(partId, versionDate, Status);
            serviceReturn.Datas.DataObject = id;

            return this._WrapObject(param, serviceReturn);
        }
        #endregion
    }
}
