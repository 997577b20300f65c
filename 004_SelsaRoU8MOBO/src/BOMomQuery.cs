/*
 * Runs read-only queries that fill three typed datasets: a list filtered by a hashtable of
 * arguments, and the allocation and routing rows for one detail id. Each method builds a new
 * DACMomQuery and copies this object's user context into it before querying. A reported row count
 * of zero or less is not returned as an empty dataset; it raises UFNoDataException.
 */
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

namespace SelsaRo.U8.MO.BO
{
    public class BOMomQuery : BusinessObject
    {
        #region Public Methods
        /// <summary>
        /// 获取动态表的数据
        /// </summary>
        /// <param name="args">各种参数</param>
        public MO03005ListDs GetMO03005ListData(System.Collections.Hashtable args)
        {
            SelsaRo.U8.MO.DAC.DACMomQuery dac = new SelsaRo.U8.MO.DAC.DACMomQuery();
            // The context must be copied before the query call so the data-access object runs
            // under the same user context as this business object.
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, dac);
            MO03005ListDs ds = new MO03005ListDs();
            // The DAC fills ds in place and returns a row count; only a positive count lets the
            // filled dataset reach the caller.
            int count = dac.GetMO03005ListData(ds, args);
            if (count > 0)
            {
                return ds;
            }
            else
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
        }

        /// <summary>
        /// Same pattern as the list query, keyed by a single detail id instead of an argument
        /// table.
        /// </summary>
        public MO03005MoAllocatesDs GetMO03005MoAllocatesData(int moDId)
        {
            SelsaRo.U8.MO.DAC.DACMomQuery dac = new SelsaRo.U8.MO.DAC.DACMomQuery();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, dac);
            MO03005MoAllocatesDs ds = new MO03005MoAllocatesDs();
            int count = dac.GetMO03005MoAllocatesData(ds, moDId);
            if (count > 0)
            {
                return ds;
            }
            else
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
        }

        public MO03005MoRoutingsDs GetMO03005MoRoutingsData(int moDId)
        {
            SelsaRo.U8.MO.DAC.DACMomQuery dac = new SelsaRo.U8.MO.DAC.DACMomQuery();
            SelsaRo.U8.WELNOREN.Common.UserContextHelper.TransUserContext(this, dac);
            MO03005MoRoutingsDs ds = new MO03005MoRoutingsDs();
            int count = dac.GetMO03005MoRoutingsData(ds, moDId);
            if (count > 0)
            {
                return ds;
            }
            else
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
        }
        #endregion
    }
}
