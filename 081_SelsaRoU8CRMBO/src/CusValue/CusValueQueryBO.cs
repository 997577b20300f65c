/*
 * Exposes read-only customer value queries. Each public method passes its frame id and parameter
 * table straight to one CusValuePersist and returns what it gives back, covering current values,
 * history values, and main and sub model rows. The persist is built lazily from the BO context on
 * first use and reused for later calls on the same instance.
 */
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.CusValue;
using SelsaRo.U8.CRM.Persist.CusValue;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using SelsaRo.U8.CRM.Persist;

namespace SelsaRo.U8.CRM.BO.CusValue
{
    public class CusValueQueryBO : BOBase
    {
        
        private CusValuePersist _coursePersist = null;

        /// <summary>
        /// Creates the persist on first access from context.calledContext, so the context must be
        /// set before any query runs. Later calls share that instance.
        /// </summary>
        public CusValuePersist cusValuePersist
        {
            get
            {
                if (_coursePersist == null)
                {
                    _coursePersist = new CusValuePersist(context.calledContext);
                }

                return _coursePersist;
            }            
        }

        public CusValueQueryBO()
        {
            
        }


        public CusValueViewData[] queryCusValue(string frameid, Hashtable paraHt)
        {
            return cusValuePersist.queryCusValue(frameid, paraHt);
        }

        public CusValueViewData[] queryHistoryValue(string frameid, Hashtable paraHt)
        {
            // The empty array is overwritten on the next line, so the caller receives exactly what
            // the persist returns. The same pattern repeats in the two model queries.
            CusValueViewData[] cusValueViewDatas = new CusValueViewData[0];
            cusValueViewDatas = cusValuePersist.queryHistoryValue(frameid, paraHt);
            return cusValueViewDatas;
        }

        public CusModelMainData[] queryCusValueMainModel(string frameid, Hashtable paraHt)
        {
            CusModelMainData[] cusModelMainData = new CusModelMainData[0];
            cusModelMainData = cusValuePersist.queryCusModelMainValue(frameid, paraHt);
            return cusModelMainData;
        }

        public CusModelSubData[] queryCusValueSubModel(string frameid, Hashtable paraHt)
        {
            CusModelSubData[] cusModelSubData = new CusModelSubData[0];
            cusModelSubData = cusValuePersist.queryCusModelSubValue(frameid, paraHt);
            return cusModelSubData;
        }
    }
}
