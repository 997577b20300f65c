/*
 * Exposes resource records as service calls. Each public method unwraps its parameter bag and
 * creates a new BOResource. It copies the caller's user context onto that object, calls one
 * BOResource method with values read from the bag, and puts the result in the DataObject of a new
 * ServiceReturn before wrapping it against the same parameter. Nothing is kept between calls.
 * Navigation, lookup by code, existence and CRP checks, work-hour bounds and saving all follow
 * this unwrap, call, wrap order.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.EnterpriseServices;

using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BF;

using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// This is the Biz Facade of SelsaRo.U8.SF.BF.BFResource operations
    /// </summary>
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.Enable)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B5A9BE36-54C5-4ee3-B701-5C6EF8B424B5")]
    public class BFResource_R : BFObject
    {
    #region PublicMethod
    /// <summary>
    /// This is the Biz Facade of BOResource's all database operations
    /// 装入资源
    /// </summary>
    public IServiceReturn LoadData(IQueryParameterBase param)
    {
      // Unwraps the parameter before any of its values are read; the same param is handed back to
      // _WrapObject at the end.
      this._UnWrapObject(param);

      BOResource anBO = new BOResource();
      // The user context is copied onto the new business object before any call on it, so the
      // BOResource query runs under the caller's context.
      UserContextHelper.TransUserContext(this, anBO);
      int Id;
      ResourceDs anResourceDs = null;
      // The "Command" string picks the navigation step. A missing, non-string or unknown command
      // matches no case, so anResourceDs stays null and null is returned as the data object.
      string action = param["Command"] as string;
      switch (action)
      {
        case "LoadFirst":
          anResourceDs = anBO.LoadFirst();
          break;
        case "LoadNext":
          // LoadNext, LoadPrev and LoadById need "ResId" as a boxed int. A missing value or one of
          // another type makes this cast throw before the business object is called.
          Id = (int)param["ResId"];
          anResourceDs = anBO.LoadNext(Id);
          break;
        case "LoadPrev":
          Id = (int)param["ResId"];
          anResourceDs = anBO.LoadPrev(Id);
          break;
        case "LoadLast":
          anResourceDs = anBO.LoadLast();
          break;
        case "LoadById":
          Id = (int)param["ResId"];
          anResourceDs = anBO.LoadById(Id);
          break;
      }
      IServiceReturn anIServiceReturn = new ServiceReturn();
      // Only the dataset from the chosen case is returned; no result code is set here.
      anIServiceReturn.Datas.DataObject = anResourceDs;
      return this._WrapObject(param, anIServiceReturn);
    }

    public IServiceReturn GetIdByCode(IQueryParameterBase param)
    {
      this._UnWrapObject(param);
      // Because of the "as" cast, a non-string "Code" is passed on as null rather than throwing.
      string Code = param["Code"] as string;
      IServiceReturn anIServiceReturn = new ServiceReturn();
      BOResource anBO = new BOResource();
      UserContextHelper.TransUserContext(this, anBO);
      int ResId = anBO.GetIdByCode(Code);
      anIServiceReturn.Datas.DataObject = ResId;
      return this._WrapObject(param, anIServiceReturn);
    }

    public IServiceReturn GetResQtyIdByResIdWcId(IQueryParameterBase param)
    {
      this._UnWrapObject(param);
      // Both ids must be boxed ints, and the business object's id comes back as the data object
      // unchanged.
      int ResId = (int)param["ResId"];
      int WcId = (int)param["WcId"];
      IServiceReturn anIServiceReturn = new ServiceReturn();
      BOResource anBO = new BOResource();
      UserContextHelper.TransUserContext(this, anBO);
      int ResQtyId = anBO.GetResQtyIdByResIdWcId(ResId, WcId);
      anIServiceReturn.Datas.DataObject = ResQtyId;
      return this._WrapObject(param, anIServiceReturn);
    }

    /// <summary>
    /// 是否为CRP中使用的资源
    /// </summary>
    /// <param name="aResId"></param>
    /// <param name="aWcId"></param>
    /// <returns>资源与工作中心绑定则返回true, 否则返回false</returns>
    public IServiceReturn IsCrpResByResIdWcId(IQueryParameterBase param)
    {
      this._UnWrapObject(param);
      int ResId = (int)param["ResId"];
      int WcId = (int)param["WcId"];
      IServiceReturn anIServiceReturn = new ServiceReturn();
      BOResource anBO = new BOResource();
      UserContextHelper.TransUserContext(this, anBO);
      bool IsCrpRes = anBO.IsCrpResByResIdWcId(ResId, WcId);
      anIServiceReturn.Datas.DataObject = IsCrpRes;
      return this._WrapObject(param, anIServiceReturn);
    }

    public IServiceReturn IsIdExist(IQueryParameterBase param)
    {
      this._UnWrapObject(param);
      // Returns the bool from BOResource as the data object; no exception is raised for an id that
      // does not exist.
      int ResId = (int)param["ResId"];
      IServiceReturn anIServiceReturn = new ServiceReturn();
      BOResource anBO = new BOResource();
      UserContextHelper.TransUserContext(this, anBO);
      bool ret = anBO.IsIdExist(ResId);
      anIServiceReturn.Datas.DataObject = ret;
      return this._WrapObject(param, anIServiceReturn);
    }

    /// <summary>
    /// This is the Biz Facade of BOResource's all database operations
    /// </summary>
    /// <param name="anIPersistParameter">This is the parameter for the BFResource, the aruguement type is SelsaRo.U8.Framework.BE.DsPersistParameter</param>
    /// <returns>This is the return for the BFResource, the return type is SelsaRo.U8.Framework.BE.IPersistParameterList</returns>
    public IServiceReturn Save(IPersistParameterBase param)
    {
      this._UnWrapObject(param);
      DataSet anDataSet = param.DataObject as DataSet;
      int ResId = -1;
      // Only the first row of the "Resource" table is inspected, so the dataset must contain that
      // table with at least one row.
      DataRowState State = anDataSet.Tables["Resource"].Rows[0].RowState;
      if (State == DataRowState.Deleted)
        ResId = (int)anDataSet.Tables["Resource"].Rows[0]["ResId", DataRowVersion.Original];
      BOResource anBO = new BOResource();
      UserContextHelper.TransUserContext(this, anBO);
      anBO.Save(anDataSet);
      // For any row that is not deleted, the id is read after Save, so the caller gets the id as
      // Save leaves it in the row.
      if (State != DataRowState.Deleted)
        ResId = (int)anDataSet.Tables["Resource"].Rows[0]["ResId"];
      IServiceReturn anIServiceReturn = new ServiceReturn();
      anIServiceReturn.Datas.DataObject = ResId;
      return this._WrapObject(param, anIServiceReturn);
    }

    public IServiceReturn GetByCode(IQueryParameterBase param)
    {
      this._UnWrapObject(param);
      string ResCode = (string)param["ResCode"];
      IServiceReturn anIServiceReturn = new ServiceReturn();
      BOResource boResource = new BOResource();
      UserContextHelper.TransUserContext(this, boResource);

      // The id from GetIdByCode goes straight into LoadById on the same business object without a
      // check. Whatever id an unmatched code yields decides what is loaded.
      int id = boResource.GetIdByCode(ResCode);
      ResourceDs anResourceDs = boResource.LoadById(id);

      anIServiceReturn.Datas.DataObject = anResourceDs;
      return this._WrapObject(param, anIServiceReturn);
    }


    /// <summary>
    /// 取工作中心对应资源的最大负荷
    /// </summary>
    /// <param name="WcId">工作中心ID</param>
    /// <param name="sDate">当前CRP的开始时间</param>
    /// <param name="eDate">当前CRP的结束时间</param>
    /// <returns>工作中心对应的资源的最大负荷</returns>
    public IServiceReturn GetMaxWorkHourByWcId(IQueryParameterBase param)
    {
        this._UnWrapObject(param);
        int WcId = (int)param["WcId"];
        // Both dates must be boxed DateTime values and are passed through unchanged as the CRP
        // period.
        DateTime sDate = (DateTime)param["sDate"];
        DateTime eDate = (DateTime)param["eDate"];
        IServiceReturn anIServiceReturn = new ServiceReturn();
        BOResource anBO = new BOResource();
        UserContextHelper.TransUserContext(this, anBO);
        // Returns the decimal maximum load from BOResource for this work centre and period.
        decimal QtyMax = anBO.GetMaxWorkHourByWcId(WcId, sDate, eDate);
        anIServiceReturn.Datas.DataObject = QtyMax;
        return this._WrapObject(param, anIServiceReturn);
    }

    /// <summary>
    /// 取工作中心对应资源的最小负荷
    /// </summary>
    /// <param name="WcId">工作中心ID</param>
    /// <param name="sDate">当前CRP的开始时间</param>
    /// <param name="eDate">当前CRP的结束时间</param>
    /// <returns>工作中心对应的资源的最小负荷</returns>
    public IServiceReturn GetMinWorkHourByWcId(IQueryParameterBase param)
    {
        this._UnWrapObject(param);
        int WcId = (int)param["WcId"];
        DateTime sDate = (DateTime)param["sDate"];
        DateTime eDate = (DateTime)param["eDate"];
        IServiceReturn anIServiceReturn = new ServiceReturn();
        BOResource anBO = new BOResource();
        UserContextHelper.TransUserContext(this, anBO);
        // Mirrors GetMaxWorkHourByWcId with the same inputs but returns the minimum load.
        decimal QtyMin = anBO.GetMinWorkHourByWcId(WcId, sDate, eDate);
        anIServiceReturn.Datas.DataObject = QtyMin;
        return this._WrapObject(param, anIServiceReturn);
    }
    #endregion

	}
}
