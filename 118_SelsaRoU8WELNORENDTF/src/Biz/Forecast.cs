/*
 * Imports one header row of a ForecastDS dataset as a new bill. The header fields and sixteen
 * header define values are copied first. The body rows whose ForecastId matches are then taken in
 * ForecastDId order and written as detail lines indexed from zero. Optional detail fields are set
 * only when their column is not null. The bill gets the default VTID and is saved, and any
 * exception is traced and rethrown. The overrides give the base class the top table name "Header"
 * and the bill card number.
 */
using System;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 需求预测单
    /// </summary>
    class Forecast : XmlUIPParserObject
    {
        /// <summary>
        /// Typed view of the base class's _DataSource. The constructor fills it, and every import
        /// fills it again.
        /// </summary>
        private ForecastDS __data;
        public Forecast()
            : base(EnumDocType.Forecast)
        {
            __data = (ForecastDS)_DataSource;
        }

        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }



        protected override string _TopTableName
        {
            get { return "Header"; }
        }

        protected override string _BillCardNumber
        {
            get { return "MP21"; }
        }

        protected override bool _ExecuteImport(int topTableRowNo)
        {
            // The cast is repeated so the rows come from the current _DataSource, not the one seen
            // at construction.
            __data = (ForecastDS)_DataSource;

            try
            {
                //处理的时候带上行号
                ForecastDS.HeaderRow handleRow =
                    __data.Header[topTableRowNo];

                MP02001 bill = new MP02001();

                IBillCommand _bill = bill;
                // New is called through IBillCommand before any field is set. Detail properties
                // are set on the same object through IBill.
                _bill.New();
                IBill orgProp = bill;
                bill.FoCode = handleRow.FoCode;
                bill.DocDate = handleRow.DocDate;
                bill.MpsFlag = handleRow.MpsFlag;
                bill.Version = handleRow.FVVersion;
                bill.ReasonCode = handleRow.ReasonCode;

                //表头自定义项
                for (int i = 1; i <= 16; i++)
                {
                    // Reads columns Define_1 through Define_16. A DBNull value becomes an empty
                    // string through ToString.
                    bill.SetDefineProperty(i, handleRow["Define_" + i].ToString());
                }

                //处理明细
                System.Data.DataRow[] rows = __data.Body.Select(" ForecastId = " + handleRow.ForecastId, " ForecastDId ASC");
                // The filter is built by concatenation, for example " ForecastId = 5". The
                // ascending sort means detail index i follows ForecastDId order. With no matching
                // rows, the bill is saved with a header only.
                for (int i = 0; i < rows.Length; i++)
                {
                    ForecastDS.BodyRow bodyRow = (ForecastDS.BodyRow)rows[i];

                    string invCode; string[] freeItems;
                    PartIdHelper.GetInvCodeAndFreeItems(
                        bodyRow, "InvCode",
                        "InvFree",
                        "EngineerFigNo",
                        out invCode, out freeItems);
                    // Splits the InvCode, InvFree and EngineerFigNo columns into a code and free
                    // items, which become the part for detail line i.
                    bill.SetPartId(i, invCode, freeItems);


                    // Start date, end date and quantity are set without a null check, unlike the
                    // fields below.
                    orgProp.SetDetailProperty(i, "DStartDate", bodyRow.StartDate);
                    orgProp.SetDetailProperty(i, "DEndDate", bodyRow.EndDate);
                    orgProp.SetDetailProperty(i, "DFQty", bodyRow.FQty);

                    // Each optional field is skipped entirely when its column is null.
                    if (!bodyRow.IsAuxFQtyNull())
                    {
                        orgProp.SetDetailProperty(i, "DAuxFQty", bodyRow.AuxFQty);
                    }
                    if (!bodyRow.IsAvgTypeNull())
                    {
                        orgProp.SetDetailProperty(i, "DAvgType", bodyRow.AvgType);
                    }
                    if (!bodyRow.IsAuxUnitCodeNull())
                    {
                        orgProp.SetDetailProperty(i, "DAuxUnitCode", bodyRow.AuxUnitCode);
                    }
                    if (!bodyRow.IsChangeRateNull())
                    {
                        orgProp.SetDetailProperty(i, "DChangeRate", bodyRow.ChangeRate);
                    }
                    if (!bodyRow.IsAvgRoundedNull())
                    {
                        orgProp.SetDetailProperty(i, "DAvgRounded", bodyRow.AvgRounded);
                    }
                    if (!bodyRow.IsTBCodeNull())
                    {
                        orgProp.SetDetailProperty(i, "DTbCode", bodyRow.TBCode);
                    }
                    if (!bodyRow.IsRemarkNull())
                    {
                        orgProp.SetDetailProperty(i, "DRemark", bodyRow.Remark);
                    }
                    if (!bodyRow.IsDemandCodeNull())
                    {
                        orgProp.SetDetailProperty(i, "DDemandCode", bodyRow.DemandCode);
                    }
                    if (!bodyRow.IsActiveFlagNull())
                    {
                        orgProp.SetDetailProperty(i, "DActiveFlag", bodyRow.ActiveFlag);
                    }

                    // Copies sixteen columns, Define_22 to Define_37, using p itself as the define
                    // index.
                    for (int p = 22; p <= 37; p++)
                    {
                        bill.SetDetailDDefine(p, bodyRow["Define_" + p].ToString());
                    }


                }

                bill.VTid = this._GetDefaultVTID();

                _bill.Save();
            }
            catch (Exception ex)
            {
                // The exception is logged under the tag "Forecast.DTF.Import" and then rethrown,
                // so callers see the exception rather than false.
                Utils.TraceWriteException(ex, "Forecast.DTF.Import");
                throw ex;
            }

            // Reached only after Save completes without an exception.
            return true;
        }
    }
}
