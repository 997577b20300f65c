using System;
using System.Data;
using System.Reflection;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.DAC;

namespace SelsaRo.U8.WELNORENCommon.BF
{
    /// <summary>The documents of one kind that the data export asks for, read by 122's DACDTF.</summary>
    public class BFDTF : BFObject
    {
        /// <summary>
        /// Fills "DataObject" (a new DataSet when none is given) with the documents of the kind
        /// "DocType" that meet the SQL condition "Condition", through DACDTF.Retrieve&lt;DocType&gt;ByCondition.
        /// </summary>
        public IServiceReturn GetDataByCondition(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            DataSet data = (DataSet)param["DataObject"] ?? new DataSet();
            DACDTF dac = new DACDTF();
            UserContextHelper.TransUserContext(this, dac);
            MethodInfo retrieve = typeof(DACDTF).GetMethod("Retrieve" + (string)param["DocType"] + "ByCondition");
            if (retrieve == null)
                throw new NotSupportedException("Documents of the kind " + param["DocType"] + " are not exported.");
            retrieve.Invoke(dac, new object[] { data, (string)param["Condition"] });
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = data;
            return _WrapObject(param, serviceReturn);
        }
    }
}
