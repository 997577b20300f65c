/*
 * Reads and saves substitute BOM records. The three lookups hand this object's user context to
 * DACSubstituteBom and return the id it finds for a parent item and identification code; one
 * variant takes a lock and one filters by status. Save checks a non-deleted dataset for coherence.
 * For a new row it also refuses a parent and code pair that already exists, then passes the
 * dataset to DACStandardBom.
 */
using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.BO.BO
{
    public class BOSubstituteBom : BusinessObject
    {
        /// <summary>
        /// 获取替代BOM ID
        /// </summary>
        /// <param name="parentId">父件号ID</param>
        /// <param name="identCode">标识号</param>
        /// <returns>替代BOM的ID</returns>
        public int GetIdByParentIdent(int parentId, string identCode)
        {
            DACSubstituteBom dac = new DACSubstituteBom();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByParentIdent(parentId, identCode);
        }
        /// <summary>
        /// 保存的业务对象
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>集合</returns>
        public StandardBomDs Save(StandardBomDs ds)
        {
            // Only the first row's state decides the checks: a deleted row goes straight to the
            // save, skipping the coherence and duplicate tests.
            DataRowState dataRowState = ds.StandardBom[0].RowState;
            switch (dataRowState)
            {
                case DataRowState.Deleted:
                    break;
                default:
                    {
                        //构建BE 并进行检查
                        BomEntity boBE = new BomEntity(ds);
                        UserContextHelper.TransUserContext(this, boBE);
                        try
                        {
                            boBE.InstanceBom.CheckCoherence();
                        }
                        finally
                        {
                            // Runs in finally, so the BASReferenceObject clearing happens whether
                            // the coherence check passes or throws.
                            SelsaRo.U8.BAS.BE.BASReferenceObject.ClearAll();
                        }
                        if (dataRowState == DataRowState.Added)
                        {
                            //检查替代BOM标识号
                            int bomId = GetIdByParentIdent(boBE.Bom.ParentId, boBE.SubstituteInfo.IdentCode);
                            // Example: adding a substitute BOM whose parent and identification
                            // code already map to id 42 throws a concurrency exception with code
                            // -1019220; a result of 0 or below lets the insert go on.
                            if (bomId > 0)
                                throw new U8MDBConcurrentException(-1019220,
                                    CResource.CreateResource("U8.WELNOREN.DataBase.Concurrent.Insert"));
                        }
                    }
                    break;
            }

            //直接调用DAC保存
            DACStandardBom dac = new DACStandardBom();
            UserContextHelper.TransUserContext(this, dac);
            try
            {
                // Any exception from the data layer, not only a concurrency failure, is wrapped as
                // 1011049 with the original kept as the inner exception; errors thrown before this
                // point are not wrapped.
                dac.Save(ds);
            }
            catch (Exception e)     
            {    //U8.BOM.1011049=保存BOM结构出现并发现象，请重新打开单据后重试
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011049"), e);
            }
            // The same dataset instance that was passed in is returned.
            return ds;
        }
        /// <summary>
        /// 用标识码锁定替代 BOM
        /// </summary>
        /// <param name="parentId">父件号Id</param>
        /// <param name="identCode">标识号</param>
        /// <returns>替代BOM的Id（返回0为或没取到判断是数据加锁失败）</returns>
        public int GetIdByParentIdent_Lock(int parentId, string identCode)
        {
            DACSubstituteBom dac = new DACSubstituteBom();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByParentIdent_Lock(parentId, identCode);
        }


        /// <summary>
        /// 获取替代BOM ID
        /// </summary>
        /// <param name="parentId">父件号ID</param>
        /// <param name="identCode">标识号</param>
        /// <returns>替代BOM的ID</returns>
        public int GetIdByParentIdentStatus(int parentId, string identCode, int[] status)
        {
            DACSubstituteBom dac = new DACSubstituteBom();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByParentIdentStatus(parentId, identCode, status);
        }

    }
}
