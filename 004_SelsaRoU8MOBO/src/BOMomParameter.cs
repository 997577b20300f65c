/*
 * Reads and writes the manufacturing-order parameter data through a data-access object
 * (DACMomParameter), one freshly created for each call. Every method builds its own DAC, hands it
 * this object's user context through UserContextHelper.TransUserContext, and only then calls the
 * matching DAC method. No state is kept between calls, so the methods can be called in any order.
 * The two dataset loaders treat a result count below one as an error, while the
 * check-authorization loader returns null for a count of zero.
 */
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.MO.DAC;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// Each public method here is a thin wrapper, and the DAC decides the actual queries and
    /// updates.
    /// </summary>
    public class BOMomParameter : SelsaRo.U8.WELNOREN.BO.BusinessObject
    {
        /// <summary>
        /// 根据ID获取数据
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        public MomParameterDs LoadById(int id)
        {                   
  
                DACMomParameter dac = new DACMomParameter();
                // The context is handed over before the DAC call so that the call that follows
                // runs with it.
                UserContextHelper.TransUserContext(this, dac);
                MomParameterDs ds = new MomParameterDs();
                int ret = dac.LoadById(ds,id); 
                // A count of zero or less raises UFNoDataException instead of returning an empty
                // dataset, so callers never get a dataset with no matching row.
                if (ret < 1)
                {
                    throw new UFNoDataException();
                }

                return ds;
          }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>MomParameterDs:数据集</returns>
        public MomParameterDs LoadData()
        {
                
                DACMomParameter dac = new DACMomParameter();
                UserContextHelper.TransUserContext(this, dac);
                MomParameterDs ds = new MomParameterDs();
                int ret = dac.LoadData(ds);
                // Same rule as LoadById: a count of 0 throws rather than returning the empty
                // MomParameterDs.
                if (ret < 1)
                {
                    throw new UFNoDataException();
                }
                return ds;

         }


        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="ds">MomParameterDs:数据集</param>
        /// <returns>MomParameterDs:数据集</returns>
        public MomParameterDs Save(MomParameterDs ds)
        {

           
                DACMomParameter dac = new DACMomParameter();
                UserContextHelper.TransUserContext(this, dac);
                // The caller's dataset is returned as the same reference, so whatever dac.Save
                // sets on it is visible to the caller.
                dac.Save(ds);
                return ds;

        }
                
        /// <summary>
        /// 获取会计年
        /// </summary>
        /// <returns>会计年</returns>
        public int GetAccValue()
        {
                DACMomParameter dac = new DACMomParameter();
                UserContextHelper.TransUserContext(this, dac);

                // The accounting year comes straight from the DAC with no checking here.
                return dac.GetAccValue();
        }

        /// <summary>
        /// 更新会计年
        /// </summary>
        /// <param name="val">输入的会计年</param>
        /// <returns>是否更新了</returns>
        public bool UpdAccValue(int val)
        {
                DACMomParameter dac = new DACMomParameter();
                UserContextHelper.TransUserContext(this, dac);

                return dac.UpdAccValue(val);
        }

        /// <summary>
        /// 更新工序行号增量
        /// </summary>
        /// <param name="val">工序行号增量</param>
        /// <returns>是否成功</returns>
        public bool UpdOpSeqIncrement(int val)
        {
                DACMomParameter dac = new DACMomParameter();
                UserContextHelper.TransUserContext(this, dac);

                return dac.UpdOpSeqIncrement(val);
        }

		#region 物料需求参数涉及到单据授权的更改

        /// <summary>
        /// 获取单据授权值
        /// </summary>
        /// <returns>单据授权值</returns>
        public DataSet GetCheckAuthFlag()
        {
            DACMomParameter dac = new DACMomParameter();
            UserContextHelper.TransUserContext(this, dac);
            MomCheckAuthDs ds=new MomCheckAuthDs();

            int count = 0;

            count = dac.GetCheckAuthFlag(ds);

            // Only a count of exactly 0 gives null; any other count returns the filled dataset, so
            // callers must check for null rather than catch an exception.
            if (count == 0)
                return null;
           
            return ds;
        }


        /// <summary>
        /// 更新单据授权值
        /// </summary>
        /// <param name="ds">输入的单据授权值参数集</param>
        /// <returns>是否更新了</returns>
        public bool UpdCheckAuthFlag(DataSet ds)
        {
            DACMomParameter dac = new DACMomParameter();
            UserContextHelper.TransUserContext(this, dac);
            

            // The DataSet is passed through unchanged, and the boolean from the DAC is returned as
            // is.
            return dac.UpdCheckAuthFlag(ds);
        }


		#endregion



    }

}
