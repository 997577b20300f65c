using System;
using SelsaRo.U8.CRM.BO.CusValue;
using SelsaRo.U8.CRM.ViewDO.CusValue;

namespace SelsaRo.U8.CRM.BF.CusValue
{
    /// <summary>Customer value: the pyramid of a value model, a customer's value trend, and the scheduled calculation of every model's history.</summary>
    public class CusValueBF : BFBase
    {
        /// <summary>
        /// Calculates and stores the value history of every value model, for the session of the user
        /// token (the scheduler's alert calls this); false when it fails (the error is in the warnings).
        /// </summary>
        public bool BeginPyramidCalcu(string userToken)
        {
            return Try(() =>
            {
                CusValueBO bo = Bo<CusValueBO>();
                bo.setCusValueLoginCongig(userToken);
                return bo.BeginPyramidCalcu();
            });
        }

        /// <summary>The customers of a value model in its layers, for the trade period and customer conditions.</summary>
        public CusValueViewReturnData GetCusValue(string modelId, string tradeStart, string tradeEnd, string cusCondition, string cusCodeXml)
        {
            return Try(() => Bo<CusValueBO>().queryCusValue(modelId, tradeStart, tradeEnd, cusCondition, cusCodeXml));
        }

        /// <summary>A customer's value over the period by month or year, as the chart XML.</summary>
        public string GetCusTrendValue(string cusCode, string modelId, string tradeStart, string tradeEnd, string timeType)
        {
            return Try(() => Bo<CusValueBO>().queryCusTrendValue(cusCode, modelId, tradeStart, tradeEnd, timeType));
        }
    }
}
