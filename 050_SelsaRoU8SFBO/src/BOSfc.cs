/*
 * Business-layer facade over DACSfc for routing, operation and FC02005 temporary-table queries.
 * Each method builds a new DACSfc, passes this object and the DAC to
 * UserContextHelper.TransUserContext, then makes one DAC call and passes back its result. Nothing
 * is cached between calls. The FC02005 methods all take the same guid, which links
 * CreateTableForFC02005, RefreshTableForFC02005, FC02005, GetTableForFC02005, FC02005Tree and
 * FC02005Detail. Where a DAC method fills a DataSet and returns a count, some wrappers turn a
 * count below 1 into null, and others ignore the count.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;

namespace SelsaRo.U8.SF.BO
{
    /// <summary>
    /// Holds no fields, so every public method works only on its arguments and a DACSfc it creates
    /// itself.
    /// </summary>
    public class BOSfc : BusinessObject
	{ 
        public BOSfc()
        {
        }

        /// <summary>
        /// 根据共享项目id 得到项目下的工艺卡的id
        /// 按分配时记录的工艺卡的共享分配时记录共享参数组的对应关系 失效
        /// </summary>
        public int[] GetCmnPRoutingPartIdBySharingId(int partId)
        {
            DACSfc dac = new DACSfc();
            // Runs before the DAC call, so the DAC already has this object's context when the
            // query runs. The same pattern appears in every method below.
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCmnPRoutingPartIdBySharingId(partId);
        }

        /// <summary>
        /// 根据共享项目id 得到项目下的工艺卡的id
        /// 按分配时记录的工艺卡的共享分配时记录共享参数组的对应关系 2007-9-30
        /// </summary>
        public int[] GetCmnPRoutingPartIdBySharingIdForDisuse(int partId)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCmnPRoutingPartIdBySharingIdForDisuse(partId);
        }

        /// <summary>
        /// 根据存货代码查询存在下属工艺卡
        /// </summary>
        /// <param name="invCode">存货代码</param>
        /// <returns>存货下属工艺路线ID数组</returns>
        public int[] GetPRoutingIdsByInvCode(string invCode)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetPRoutingIdsByInvCode(invCode);
        }

        /// <summary>
        /// 通过ID判断工艺路线中是否包含工序
        /// </summary>
        public bool IsTransExistByMoRoutingDId(int moRoutingDId)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            int result = dac.GetTranscntByMoRoutingDId(moRoutingDId);
            // Only a positive count gives true. A count of 0 (or a negative value) gives false.
            return result > 0;
        }

        public System.Data.DataSet GetSFBFAllocate(int transformId)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet state = new DataSet();
            int result = dac.GetSFBFAllocate(state, transformId);
            // A count of 0 gives null, not an empty DataSet, so callers must test for null before
            // reading tables.
            if (result < 1)
            {
                return null;
            }
            return state;
        }

        #region FC02005
        /// <summary>
        /// 保存临时表
        /// </summary>
        public bool FC02005(Hashtable con)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.FC02005(con);
        }

        /// <summary>
        /// 创建临时GUID表
        /// </summary>
        public bool CreateTableForFC02005(string guid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.CreateTableForFC02005(guid);
        }


        /// <summary>
        /// Takes the guid used with CreateTableForFC02005, plus tbcode and duedate, and returns
        /// whatever flag the DAC reports.
        /// </summary>
        public bool RefreshTableForFC02005(string guid, string tbcode,DateTime duedate)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.RefreshTableForFC02005(guid, tbcode, duedate);
        }

        /// <summary>
        /// 查询临时表
        /// </summary>
        public DataSet GetTableForFC02005(string guid, bool flag)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            // The DAC return value is not checked, so this always returns a DataSet, possibly with
            // no rows, never null.
            dac.GetTableForFC02005(ds, guid, flag);
            return ds;
        }

        /// <summary>
        /// 获得树
        /// </summary>
        public DataSet FC02005Tree(string guid, int modid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            int result = dac.FC02005Tree(ds, guid, modid);
            // Unlike GetTableForFC02005, an empty result here is reported as null.
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        public DataSet FC02005Detail(string guid, int modid, int wcid, int resid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            // The node is picked by modid, wcid and resid together with the guid. A count below 1
            // again gives null.
            int result = dac.FC02005Detail(ds, guid, modid, wcid, resid);
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        public int[] GetMoroutingDIds(Hashtable con)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            // The contents of con are read only by the DAC; this layer adds no keys and does no
            // checking.
            return dac.GetMoroutingDIds(con);
        }

        /// <summary>
        /// 查询替换物料信息
        /// </summary>
        public DataSet  FC02005List(int[] ids, int resid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            int result = dac.FC02005List(ds, ids, resid);
            // For example, an empty ids array that makes the DAC report 0 rows gives null, not an
            // empty DataSet.
            if (result < 1)
            {
                return null;
            }
            return ds;

        }

        #endregion
        public DataSet GetMoRoutingDetails4Shift(Hashtable con)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            // Like GetTableForFC02005, the fill count is ignored and the DataSet is returned as
            // filled.
            dac.GetMoRoutingDetails4Shift(ds, con);
            return ds;
        }

        /// <summary>
        /// 在工序转换单中存在指定的工序
        /// </summary>
        public bool ExistSTInByMoDId(int modid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            return dac.ExistSTInByMoDId(modid);
        }

        /// <summary>
        /// 查询没有工艺卡的物料
        /// </summary>
        public DataSet GetPartsWithNoRouting(Hashtable con)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds = new DataSet();
            // Always returns a DataSet; an empty one means no matching parts were found.
            dac.GetPartsWithNoRouting(ds, con);
            return ds;
        }

        public bool IsSubFlagReferenceByMoRoutingDId(int mordid)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            // The boolean comes straight from the DAC, with no count conversion as in
            // IsTransExistByMoRoutingDId.
            return dac.IsSubFlagReferenceByMoRoutingDId(mordid);
        }

        public bool IsExistSubFlagBetweenOpSeq(int moRoutingId, string opseq, string inopseq)
        {
            DACSfc dac = new DACSfc();
            UserContextHelper.TransUserContext(this, dac);
            // Both operation sequence values are passed as strings, unchanged, with moRoutingId.
            return dac.IsExistSubFlagBetweenOpSeq(moRoutingId, opseq, inopseq);
        }
    }
}
