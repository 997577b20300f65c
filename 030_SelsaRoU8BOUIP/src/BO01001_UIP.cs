/*
 * Supplies the BO01001 variants of the shared BOM detail classes, plus a query object that holds
 * one standard BOM at a time. The query asks BOMExecutor for a record by verb (LoadById,
 * LoadFirst, LoadLast, LoadPrev or LoadNext). On success it wraps the returned dataset in a
 * BomEntity and records its id as CurrentId, which the previous and next moves start from.
 * _SetQueryData maps query names onto these loads, and _LoadData returns the dataset of whichever
 * BOM was loaded last. Saving, deleting and undo do nothing here.
 */
using System;
using System.Data;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.UIP
{
    #region 基类

    public class BO01001_CommonBom : BO01000_CommonBom
    {
        /// <summary>
        /// Resource id of the error text used for common BOM check errors in this form.
        /// </summary>
        protected override string _CheckErrorResourceID
        {
            get
            {
                return "U8.WELNOREN.CheckLogic.CommonBOMLogic.Error";
            }
        }
    }

    public class BO01001_ComponentLoc : BO01000_ComponentLoc
    { }

    public class BO01001_ComponentSubstitute : BO01000_ComponentSubstitute
    { }


    #endregion



    /// <summary>
    /// Read-only navigator over standard BOMs; a load must succeed before _LoadData is called.
    /// </summary>
    public class BO01001_Query : DPQuery
    {
        #region constructor

        public BO01001_Query()
            : base("BO")
        { }

        #endregion

        #region 业管方法
        public void LoadById(int id)
        {
            StandardBomDs vo = null;

            try
            {
                // Argument errors from the load are rethrown as runtime errors, with the original
                // kept as the inner exception.
                vo = BOMExecutor.BFStandardBom_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }

            __bom = new BomEntity(vo);
            CurrentId = __bom.BomId;
        }

        public void LoadFirst()
        {
            StandardBomDs vo = null;
            try
            {
                // First and last need no current record, so -1 is passed as the id.
                vo = BOMExecutor.BFStandardBom_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // When no BOM is found, the held BOM and CurrentId are cleared before the
                // exception is passed on, so the query no longer points at an earlier record.
                __bom = null;
                CurrentId = -1;
                throw ex;
            }

            __bom = new BomEntity(vo);
            CurrentId = __bom.BomId;
        }

        public void LoadLast()
        {
            StandardBomDs vo = null;
            try
            {
                vo = BOMExecutor.BFStandardBom_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                __bom = null;
                CurrentId = -1;
                throw ex;
            }

            __bom = new BomEntity(vo);
            CurrentId = __bom.BomId;
        }

        public void LoadPrev()
        {
            int id = -1;
            try
            {
                id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call BOMExecutor.BFStandardBom_LoadData", ex);
            }

            StandardBomDs vo = null;
            try
            {
                // Moves relative to the current record, so an earlier load must have set
                // CurrentId; otherwise its initial value, int.MinValue, is sent.
                vo = BOMExecutor.BFStandardBom_LoadData("LoadPrev", id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }

            // On success the held BOM and CurrentId move to the record that came back, so the next
            // LoadPrev or LoadNext starts from it.
            __bom = new BomEntity(vo);
            CurrentId = __bom.BomId;
        }

        public void LoadNext()
        {
            int id = -1;
            try
            {
                id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call BOMExecutor.BFStandardBom_LoadData", ex);
            }

            StandardBomDs vo = null;
            try
            {
                vo = BOMExecutor.BFStandardBom_LoadData("LoadNext", id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }

            __bom = new BomEntity(vo);
            CurrentId = __bom.BomId;
        }
        #endregion

        #region 抽象方法实现
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            schemaName = null;
            dataxml = "";
            return false;
        }

        protected override void _SetQueryData(string dataName, string data)
        {
            // The name picks the load; the data string is read only in the by-id case.
            if (dataName == "LoadLast")
            {
                LoadLast();
                return;
            }

            if (dataName == "LoadFirst")
            {
                LoadFirst();
                return;
            }

            {
                // Any other name treats the data as a BOM id in text form. For example, data "42"
                // loads BOM 42, while text that is not a whole number makes Convert.ToInt32 throw.
                LoadById(System.Convert.ToInt32(data));
                return;
            }
        }
        #endregion

        #region 后台服务端暂时不实现的功能
        protected override void _UnDo()
        {
        }

        /// <summary>
        /// Saving is not done by this query; it returns 0.
        /// </summary>
        protected override int _Save()
        {
            return 0;
        }

        protected override void _Delete(int row)
        { }
        #endregion


        #region 返回查询结果集

        protected override DataSet _LoadData()
        {
            // Returns the dataset of the BOM currently held, so a successful load is needed first.
            // __bom is null before any load and after a first or last load that found no data.
            return __bom.InstanceBom.DataObject;
        }

        #endregion
        #region private fields

        private BomEntity __bom;

        /// <summary>
        /// int.MinValue means nothing has been loaded yet; -1 is set after a first or last load
        /// finds no data.
        /// </summary>
        int CurrentId = int.MinValue;

        #endregion
    }

}
