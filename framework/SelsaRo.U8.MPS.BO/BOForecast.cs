using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.MPS.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.MPS.BO
{
    /// <summary>
    /// The demand forecasts (mps_forecast, its lines and the lines spread over their periods,
    /// mps_forecastdata), their batch operations and their workflow audit.
    /// </summary>
    public class BOForecast : BOMpsObject
    {
        public ForecastDs LoadData(string command, int id)
        {
            DACForecast dac = _DAC<DACForecast>();
            int target = _NavigateId(command, id, () => dac.GetFirstId(true), () => dac.GetLastId(true), i => dac.GetPrevId(i, true), i => dac.GetNextId(i, true));
            if (!_Found(command, target)) return null;
            ForecastDs ds = new ForecastDs();
            return dac.RetrieveById(ds, target) > 0 ? ds : null;
        }

        /// <summary>Saves the forecast, numbers a new one (docNoParam) and spreads its lines; the forecast's id.</summary>
        public int Save(ForecastDs ds, AutoDocNoGenerateParam docNoParam)
        {
            bool deleted = ds.Forecast.Rows.Count > 0 && ds.Forecast.Rows[0].RowState == DataRowState.Deleted;
            _DAC<DACForecast>().Save(ds);
            if (deleted) return 0;
            ForecastDs.ForecastRow head = ds.Forecast[0];
            if (docNoParam != null)
            {
                docNoParam.DocId = head.ForecastId;
                docNoParam.DocNo = head.FoCode;
                UpdateAutoDocNo(docNoParam);
            }
            ReAverageFO(head.ForecastId);
            return head.ForecastId;
        }

        protected override bool _IsAutoDocNoExist(string docNo)
        {
            return _DAC<DACForecast>().GetCntByFoCode(docNo) > 0;
        }

        protected override void _UpdateDocNo(int id, string docNo)
        {
            _DAC<DACForecast>().UpdDocNo(id, docNo);
        }

        /// <summary>Spreads every line of the forecast over its periods anew.</summary>
        public void ReAverageFO(int forecastId)
        {
            ForecastDs ds = new ForecastDs();
            if (_DAC<DACForecast>().RetrieveById(ds, forecastId) < 1) throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            foreach (DataRow line in ds.ForecastDetail.Rows)
            {
                __AverageLine(forecastId, line);
            }
        }

        /// <summary>
        /// Replaces the period lines of a forecast line: its quantity over the periods of its time
        /// bucket (none: all at its start date; 平均分配: evenly; 期间比率分解: by the days of each
        /// period), rounded to whole units as the line says, the remainder on the last period.
        /// </summary>
        private void __AverageLine(int forecastId, DataRow line)
        {
            DACForecast dac = _DAC<DACForecast>();
            int lineId = Convert.ToInt32(line["ForecastDId"]);
            dac.DelAverageFOData(lineId);
            EnumAvgType avgType = line.IsNull("AvgType") ? EnumAvgType.无 : (EnumAvgType)Convert.ToByte(line["AvgType"]);
            DateTime start = Convert.ToDateTime(line["StartDate"]);
            DateTime end = line.IsNull("EndDate") ? start : Convert.ToDateTime(line["EndDate"]);
            decimal qty = line.IsNull("FQty") ? 0 : Convert.ToDecimal(line["FQty"]);
            ArrayList periods = new ArrayList();
            if (avgType == EnumAvgType.无 || line.IsNull("TBId"))
            {
                periods.Add(new DateTime[] { start, end });
            }
            else
            {
                DataSet tb = dac.GetTBDate(avgType, Convert.ToInt32(line["TBId"]), start, end);
                foreach (DataRow period in tb.Tables[0].Rows)
                {
                    periods.Add(new DateTime[] { Convert.ToDateTime(period["StartDate"]), Convert.ToDateTime(period["EndDate"]) });
                }
            }
            decimal[] shares = Spread(qty, periods, avgType, line.IsNull("AvgRounded") ? EnumAvgRounded.四舍五入 : (EnumAvgRounded)Convert.ToByte(line["AvgRounded"]));

            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("ForecastData");
            table.Columns.Add("FDId", typeof(int));
            table.PrimaryKey = new DataColumn[] { table.Columns["FDId"] };
            foreach (string name in new string[] { "ForecastId", "ForecastDId", "SortSeq", "PartId" }) table.Columns.Add(name, typeof(int));
            table.Columns.Add("DemDate", typeof(DateTime));
            table.Columns.Add("SupplyDate", typeof(DateTime));
            table.Columns.Add("FQty", typeof(decimal));
            table.Columns.Add("ActiveFlag", typeof(bool));
            int seq = dac.GetMaxFDataSeq(forecastId);
            for (int i = 0; i < shares.Length; i++)
            {
                DateTime date = ((DateTime[])periods[i])[0];
                table.Rows.Add(-1 - i, forecastId, lineId, ++seq, line["PartId"], date, date, shares[i], line["ActiveFlag"]);
            }
            dac.SaveForecastDataDs(data);
        }

        /// <summary>The quantity of each period (start, end) of a forecast line.</summary>
        public static decimal[] Spread(decimal qty, IList periods, EnumAvgType avgType, EnumAvgRounded rounded)
        {
            decimal[] shares = new decimal[periods.Count];
            if (shares.Length == 0) return shares;
            double[] weights = new double[shares.Length];
            double total = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                DateTime[] period = (DateTime[])periods[i];
                weights[i] = avgType == EnumAvgType.期间比率分解 ? Math.Max(1, (period[1] - period[0]).TotalDays + 1) : 1;
                total += weights[i];
            }
            decimal given = 0;
            for (int i = 0; i < shares.Length - 1; i++)
            {
                decimal share = qty * (decimal)(weights[i] / total);
                shares[i] = rounded == EnumAvgRounded.进位 ? Math.Ceiling(share) : rounded == EnumAvgRounded.舍位 ? Math.Floor(share) : Math.Round(share, MidpointRounding.AwayFromZero);
                given += shares[i];
            }
            shares[shares.Length - 1] = qty - given;
            return shares;
        }

        /// <summary>
        /// Runs an operation on each forecast line of the batch (table ForecastBatch): close (ActiveFlag
        /// off), revert (on), delete, or spread anew; each line's success or error is in the result.
        /// </summary>
        public BatchProcessResult Batch(DataSet batch, string operation)
        {
            BatchProcessResult result = new BatchProcessResult(operation);
            DACForecast dac = _DAC<DACForecast>();
            foreach (DataRow row in batch.Tables[0].Rows)
            {
                object key = row["ForecastDId"];
                try
                {
                    bool done = true;
                    switch (operation)
                    {
                        case "BatchClose":
                        case "BatchRevert":
                            Hashtable paras = new Hashtable();
                            paras["ActiveFlag"] = operation == "BatchRevert";
                            paras["ForecastDId"] = Convert.ToInt32(row["ForecastDId"]);
                            paras["ForecastId"] = Convert.ToInt32(row["ForecastID"]);
                            paras["Ufts"] = row["Ufts"] as byte[];
                            done = dac.UpdateActiveFlag(paras);
                            break;
                        case "BatchDelete":
                            done = dac.DeleteDetail(Convert.ToInt32(row["ForecastDId"]), row["Ufts"] as byte[]);
                            break;
                        case "BatchReAverageFO":
                            __AverageLine(Convert.ToInt32(row["ForecastID"]), row);
                            break;
                    }
                    if (done)
                        result.SuccessResult.Add(key, operation);
                    else
                        result.ErrorResult.Add(key, "The forecast line was changed by another user since it was read.");
                }
                catch (Exception e)
                {
                    result.ErrorResult.Add(key, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Records the workflow's state of a forecast (iVerifyState: 2 approved, 1 back to be
        /// approved, -1 disagreed); an approval makes its lines active, an undone one inactive
        /// (activeFlag), other states leave them.
        /// </summary>
        public void UpdateWorkFlowState(int forecastId, int verifyState, bool? activeFlag)
        {
            _DAC<DACForecast>().UpdateWorkFlowState(forecastId, verifyState, activeFlag);
        }
    }
}
