/*
 * Loads and saves common production routing datasets keyed by a bom id. Both methods build a fresh
 * DACCommonPRouting and pass it this object's user context before touching data. Save also wraps
 * the dataset in a CommonPRoutingEntity and runs its coherence check before writing, so a failed
 * check stops the write.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.DAC;

namespace SelsaRo.U8.SF.BO
{
    public class BOCommonPRouting : BusinessObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BOCommonPRouting()
        {
        }


        #region 公用生产工艺路线

        public CommonPRoutingDs LoadById(int bomId)
        {
            DACCommonPRouting dac = new DACCommonPRouting();
            UserContextHelper.TransUserContext(this, dac);

            CommonPRoutingDs ds = new CommonPRoutingDs();
            int iRowCount = dac.RetrieveById(ds, bomId);

            // Zero rows for the bom id is reported as UFNoDataException rather than as an empty
            // dataset.
            if (iRowCount < 1)
            {
                throw new UFNoDataException();
            }

            return ds;
        }


        public CommonPRoutingDs Save(CommonPRoutingDs ds)
        {
            try
            {
                /* 查找业务实体，对业务实体进行验证 */
                CommonPRoutingEntity routingEntity = new CommonPRoutingEntity(ds);
                UserContextHelper.TransUserContext(this, routingEntity);
                routingEntity.CheckCoherence();

                /* 保存经过验证的业务实体 */
                DACCommonPRouting dac = new DACCommonPRouting();
                UserContextHelper.TransUserContext(this, dac);

                dac.Save(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs in finally, so BASReferenceObject is cleared whether the check, the write
                // or neither throws.
                BASReferenceObject.ClearAll();
            }

            return ds;
        }

        #endregion
    }
}
