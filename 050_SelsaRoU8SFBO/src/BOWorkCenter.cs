/*
 * Loads work center datasets by id or in full, looks up a work center id by its code, and saves a
 * dataset through DACWorkCenter. Each DAC call gets this object's user context first. After the
 * write, Save walks a pre-save copy of the dataset. It calls the entity remover for each deleted
 * work center and rejects any added code that the department lookup reports as existing.
 */
#region namespace

using System.Data;

using WELNOREN = SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;

using BASExecutor = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor;
using EnumEntityRemoverType = SelsaRo.U8.WELNOREN.Common.EnumEntityRemoverType;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using WELNOREN_COMMON = SelsaRo.U8.WELNOREN.Common;

#endregion

namespace SelsaRo.U8.SF.BO
{
    public class BOWorkCenter : SelsaRo.U8.WELNOREN.BO.BusinessObject
    {
        public BOWorkCenter()
            : base()
        { }

        #region 根据ID获取业务对象
        /// <summary>
        /// 根据ID获取业务对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns>业务对象集</returns>		
        public WorkCenterDs LoadById(int id)
        {
            DACWorkCenter DACWIntance = new DACWorkCenter();
            UserContextHelper.TransUserContext(this, DACWIntance);

            WorkCenterDs ds = new WorkCenterDs();
            // RetrieveById fills ds and returns a count. Fewer than one row raises
            // UFNoDataException instead of returning an empty dataset.
            int r = DACWIntance.RetrieveById(ds, id);
            if (r < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }
        #endregion

        #region 获取所有业务对象
        /// <summary>
        /// 获取所有业务对象
        /// </summary>
        /// <returns>所有业务对象</returns>
        public WorkCenterDs LoadAll()
        {
            DACWorkCenter DACWIntance = new DACWorkCenter();
            UserContextHelper.TransUserContext(this, DACWIntance);

            WorkCenterDs ds = new WorkCenterDs();
            // An empty result also raises UFNoDataException here, so callers never get an empty
            // dataset back.
            int r = DACWIntance.RetrieveAll(ds);
            if (r < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }
        #endregion

        #region 根据编码取ID
        /// <summary>
        /// 根据编码获取其内码
        /// </summary>
        /// <param name="wcCode"></param>
        /// <returns></returns>
        public int GetIdByCode(string wcCode)
        {
            DACWorkCenter DACWIntance = new DACWorkCenter();
            UserContextHelper.TransUserContext(this, DACWIntance);

            // The code goes to the DAC unchanged.
            return DACWIntance.GetIdByCode(wcCode);
        }
        #endregion

        #region 修改保存业务对象
        /// <summary>
        /// 修改保存业务对象
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public new DataSet Save(DataSet ds)
        {
            // The copy keeps row states and original values, so deleted and added rows can still
            // be told apart after the write.
            DataSet BefSaveDs = ds.Copy();

            DACWorkCenter DACWIntance = new DACWorkCenter();
            UserContextHelper.TransUserContext(this, DACWIntance);

            DACWIntance.Save(ds);

            //修改成功后校验
            foreach (DataRow r in BefSaveDs.Tables[0].Rows)
            {
                if (r.RowState == DataRowState.Deleted)//删除
                {
                    // A deleted row's current values cannot be read, so the id comes from
                    // DataRowVersion.Original.
                    int WcId = (int)r["WcId", DataRowVersion.Original];
                    BASExecutor.BFEntityRemover_Remove(WELNOREN_COMMON.EnumEntityRemoverType.WorkCenter, WcId, this);
                }
                else if (r.RowState == DataRowState.Added)//新增
                {
                    // This check runs after DACWIntance.Save has already been called with ds. A
                    // code reported as existing raises a business error with the code as the
                    // message argument.
                    string code = (string)r["WcCode"];
                    if (BASExecutor.BFDepartment_IsCodeExist(code,this))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014057",code));
                    }
                }
            }
            return ds;
        }
        #endregion
    }
}
