/*
 * Handles substitute routings. The navigation loads fix the routing type to SubPRouting, and each
 * lookup creates a DACSubPRouting, gives it this object's user context, and returns its result.
 * Save copies the dataset first, checks a non-deleted header through PRoutingEntity, and writes
 * through DACPRouting. It then uses the copy to call the entity remover for each deleted row's
 * original PRoutingId. BASReferenceObject.ClearAll runs in finally.
 */
#region namespace

using System.Data;

using WELNOREN = SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;

#endregion 自动生成代码
namespace SelsaRo.U8.SF.BO
{
    /// <summary>
    /// 替代工艺路线Facade
    /// </summary>
    public class BOSubPRouting : BOPRouting
    {
        #region 构造方法
        public BOSubPRouting()
            : base()
        { }
        #endregion
        #region 加载第一笔业务
        /// <summary>
        /// 加载第一笔业务
        /// </summary>
        /// <returns></returns>
        public PRoutingDs LoadFirst()
        {
            // The routing type is fixed to SubPRouting here and in the three navigation methods
            // below.
            return base.LoadFirst(EnumRountingType.SubPRouting);
        }
        #endregion
        #region 加载最后一笔业务
        /// <summary>
        /// 加载最后一笔业务
        /// </summary>
        /// <returns></returns>
        public PRoutingDs LoadLast()
        {
            return base.LoadLast(EnumRountingType.SubPRouting);
        }
        #endregion
        #region 加载前一笔业务
        /// <summary>
        /// 加载前一笔业务
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PRoutingDs LoadPrev(int Id)
        {
            return base.LoadPrev(Id, EnumRountingType.SubPRouting);
        }
        #endregion
        #region 加载下一笔业务
        /// <summary>
        /// 加载下一笔业务
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PRoutingDs LoadNext(int Id)
        {
            return base.LoadNext(Id, EnumRountingType.SubPRouting);
        }
        #endregion

        #region 修改保存业务对象
        /// <summary>
        /// 修改保存业务对象
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public new PRoutingDs Save(PRoutingDs ds)
        {
            try
            {
                // The copy is taken before the write because DataSet.Copy keeps row states and
                // original values. Deleted rows can then still be found afterwards, whatever the
                // write does to ds.
                PRoutingDs sourceDs = (PRoutingDs)ds.Copy();
                DACSubPRouting intance = new DACSubPRouting();
                UserContextHelper.TransUserContext(this, intance);

                // Only the first Prouting row's state decides whether CheckCoherence runs; a
                // deleted header skips it.
                DataRowState rowState = ds.Prouting[0].RowState;
                if (rowState != DataRowState.Deleted)
                {
                    PRoutingEntity aPRoutingEntity = new PRoutingEntity(ds);
                    UserContextHelper.TransUserContext(this, aPRoutingEntity.InstancePRouting);
                    aPRoutingEntity.InstancePRouting.CheckCoherence();
                }

                DACPRouting PRoutingUpper = new DACPRouting();
                UserContextHelper.TransUserContext(this, PRoutingUpper);
                // The write goes through the general DACPRouting, as for standard routings.
                PRoutingUpper.Save(ds);

                // Removal runs only after the write has returned, for each deleted row of the
                // copy's first table, so a failing write removes nothing.
                foreach (DataRow r in sourceDs.Tables[0].Rows)
                {
                    if (r.RowState == DataRowState.Deleted)//删除
                    {
                        // A deleted row's current values cannot be read, so the id comes from
                        // DataRowVersion.Original.
                        int PRoutingId = (int)r["PRoutingId", DataRowVersion.Original];
                        BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.PRouting, PRoutingId, this);
                    }
                }
            }
            finally
            {
                // Runs whether the write or the removals succeed or throw.
                BASReferenceObject.ClearAll();
            }
            return ds;
        }
        #endregion

        /// <summary>
        /// 根据物料标识+识别码取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="identCode">识别码</param>
        /// <returns>内码</returns>
        public int GetIdByIdentCode(int partId, string identCode)
        {
            DACSubPRouting intance = new DACSubPRouting();
            UserContextHelper.TransUserContext(this, intance);
            // identCode is passed to the DAC unchanged, together with partId.
            return intance.GetIdByIdentCode(partId, identCode);
        }

        /// <summary>
        /// 根据物料标识获取替代工艺路线数量
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <returns>替代工艺路线数量</returns>
        public int GetSubProutingCntByPartId(int partId)
        {
            DACSubPRouting intance = new DACSubPRouting();
            UserContextHelper.TransUserContext(this, intance);
            // Returns the DAC's count for the part as is.
            return intance.GetSubProutingCntByPartId(partId);
        }

        /// <summary>
        /// 根据物料标识获取替代工艺路线数量
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <returns>替代工艺路线数量</returns>
        public int GetSubProutingCntByPartIdForDisuse(int partId)
        {
            DACSubPRouting intance = new DACSubPRouting();
            UserContextHelper.TransUserContext(this, intance);
            // Same as GetSubProutingCntByPartId but calls the ForDisuse query.
            return intance.GetSubProutingCntByPartIdForDisuse(partId);
        }

        /// <summary>
        /// 根据物料标识+识别码取内码（加锁）
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="identCode">识别码</param>
        /// <returns>内码</returns>
        public int GetIdByIdentCode_Lock(int partId, string identCode)
        {
            DACSubPRouting intance = new DACSubPRouting();
            UserContextHelper.TransUserContext(this, intance);
            // Same inputs as GetIdByIdentCode, but it calls the DAC's _Lock counterpart.
            return intance.GetIdByIdentCode_Lock(partId, identCode);
        }

        /// <summary>
        /// 根据物料标识+识别码+状态取内码
        /// </summary>
        /// <param name="partId">物料标识</param>
        /// <param name="identCode">识别码</param>
        /// <param name="status">状态</param>
        /// <returns>内码</returns>
        public int GetIdByIdentCodeStatus(int partId, string identCode, int[] status)
        {
            DACSubPRouting intance = new DACSubPRouting();
            UserContextHelper.TransUserContext(this, intance);
            // The status array is passed to the DAC as given.
            return intance.GetIdByIdentCodeStatus(partId, identCode, status);
        }
    }
}
