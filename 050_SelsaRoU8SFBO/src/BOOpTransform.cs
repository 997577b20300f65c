/*
 * Business object for operation transform documents. Each public method creates a fresh
 * DACOpTransForm and passes it to UserContextHelper.TransUserContext together with this object
 * before making its single accessor call. Save builds an OpTransform from the data set to run
 * CheckCoherence unless the first row is deleted, and then persists through the accessor. The
 * First, Last, Prev and Next loaders only ask the accessor for an id and then go through LoadById,
 * so an id with no record surfaces as the UFNoDataException thrown there. The two protected
 * overrides report whether a document code is already in use and write a code onto a record.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.SF.BO
{
	public class BOOpTransForm: BusinessObject
	{
		public BOOpTransForm()
		{
		}

		/// <summary>
		/// Returns the same data set it was given, after the accessor has saved it. ds must hold at
		/// least one row in its first table, because only Rows[0] decides whether validation runs.
		/// When that first row is deleted, the coherence check is skipped for the whole set.
		/// </summary>
		public DataSet Save(DataSet ds,decimal useqty)
        {
            try
            {
                DataRowState rowState = ds.Tables[0].Rows[0].RowState;
                // 如果不是删除，则进行一致性检测
                if (rowState != DataRowState.Deleted)
                {
                    // The cast requires ds to really be an OpTransformDs; passing a plain DataSet
                    // here throws InvalidCastException before anything is saved.
                    OpTransform opTransForm = new OpTransform((OpTransformDs)ds);
                    UserContextHelper.TransUserContext(this, opTransForm);
                    // UseQty is assigned before CheckCoherence so that the check runs with the
                    // caller's quantity.
                    opTransForm.UseQty = useqty;
                    opTransForm.CheckCoherence();
                }
                DACOpTransForm dacopTransform = new DACOpTransForm();
                UserContextHelper.TransUserContext(this, dacopTransform);
                dacopTransform.Save(ds);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // This sits in finally so it runs even when CheckCoherence or the accessor's Save
                // throws.
                BASReferenceObject.ClearAll();
            }
            return ds;
        }
		
        /// <summary>
        /// Fills a new OpTransformDs through RetrieveById. A count below 1 means no rows were read
        /// and becomes UFNoDataException rather than an empty set. The navigation methods below
        /// rely on this to report an id that matches nothing.
        /// </summary>
        public OpTransformDs LoadById(int opTransformId)
        {
            DACOpTransForm dacOpTransForm = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dacOpTransForm);
            OpTransformDs opTransFormDs = new OpTransformDs();
            int count = dacOpTransForm.RetrieveById(opTransFormDs, opTransformId);

            if (count < 1)
            {
                throw new UFNoDataException();
            }
            return opTransFormDs;
        }
		public OpTransformDs LoadFirst()
        {
            DACOpTransForm dacOpTransForm = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dacOpTransForm);

            // Whatever id the accessor returns, including one with no record, goes straight to
            // LoadById without a check.
            int transformId = dacOpTransForm.GetFirstTransformId(true);

            return LoadById(transformId);
        }
		
        public OpTransformDs LoadLast()
        {
            DACOpTransForm dacOpTransForm = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dacOpTransForm);

            int quotaId = dacOpTransForm.GetLastTransformId(true);

            return LoadById(quotaId);
        }
        public OpTransformDs LoadPrev(string code)
        {
            DACOpTransForm dacOpTransForm = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dacOpTransForm);
            // code is a document code string, not an id; the accessor turns it into the
            // neighbouring id that LoadById then reads.
            int transformId = dacOpTransForm.GetPrevTransformId(code, true);
            return LoadById (transformId);
        }
        public OpTransformDs LoadNext(string code)
        {
            DACOpTransForm dacOpTransForm = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dacOpTransForm);
            int transformId = dacOpTransForm.GetNextTransformId(code, true);

            return LoadById(transformId); ;
        }

		public int GetIdByCode(string Code)
		{
			DACOpTransForm dacOpTransForm = new DACOpTransForm();
			UserContextHelper.TransUserContext( this, dacOpTransForm );
			return dacOpTransForm.GetIdByCode(Code);
		}
        public String GetCheckCodeById(int type,int id)
		{
			DACOpTransForm dacOpTransForm = new DACOpTransForm();
			UserContextHelper.TransUserContext( this, dacOpTransForm );
            return dacOpTransForm.GetCheckCodeById(type, id);
		}
        /// <summary>
        /// 根据PRoutingid获取所有变换单
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public DataSet GetOpTransFormListInterface(int[] Ids)
        {
            DataSet ds = null;
            try
            {
                DACOpTransForm dac = new DACOpTransForm();
                UserContextHelper.TransUserContext(this, dac);
                ds = new DataSet();
                int iRst = dac.GetOpTransFormListInterface(ds, Ids);
                // Returns null, not an empty DataSet, when the accessor reports fewer than 1
                // result, so callers must check for null. The catch only rethrows.
                if (iRst < 1)
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }
        /// <summary>
        /// 根据Id获取变换单
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DataSet GetOpTransFormDs(int Id)
        {
            DataSet ds = null;
            try
            {
                DACOpTransForm dac = new DACOpTransForm();
                UserContextHelper.TransUserContext(this, dac);
                ds = new DataSet();
                int iRst = dac.GetOpTransFormDs(ds, Id);
                // Uses the same null-on-empty rule as the list method: an Id with no rows gives
                // null here, whereas LoadById throws for the same case.
                if (iRst < 1)
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }
		/// <summary>
		/// Returns true when GetCntByCode counts at least one record with docNo; a count of 1 or 2
		/// both give true, and 0 gives false.
		/// </summary>
		protected override bool _IsAutoDocNoExist(string docNo)
		{
			DACOpTransForm dac = new DACOpTransForm();
			UserContextHelper.TransUserContext( this, dac );
			int cnt= dac.GetCntByCode(docNo);
			return cnt > 0 ? true : false;
		}
		protected override void _UpdateDocNo(int id, string docNo)
		{
			DACOpTransForm dac = new DACOpTransForm();
			UserContextHelper.TransUserContext( this, dac );
			dac.UpdDocNo(id, docNo);
		}
        /// <summary>
        /// 根据工作中心Id获取达到尽量利用产能的工序转换单Id及顺序
        /// </summary>
        /// <param name="id">工作中心Id</param>
        /// <returns></returns>
        public DataSet GetOpTransFormDataByWorkHrId(int id)
        {
            DACOpTransForm dac = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetOpTransFormDataByWorkHrId(id);
        }

        public int GetCntByCheckId(int CheckId,int QcType)
        {
            DACOpTransForm dac = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCntByCheckId(CheckId, QcType);
        }
        /// <summary>
        /// 更新请求来源单据单号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="docNo"></param>
        /// <returns></returns>
        public void UpdateIntfaceDocNo(int id, string docNo)
        {
            DACOpTransForm dac = new DACOpTransForm();
            UserContextHelper.TransUserContext(this, dac);
            dac.UpdInterfaceDocNo(id, docNo);
        }

    }
}
