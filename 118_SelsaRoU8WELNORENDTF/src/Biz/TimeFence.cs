/*
 * Imports one Header row of TimeFenceDS as a new MP01002 bill, with fence code and description.
 * Each Body row with the same ID becomes a detail line, in SortSeq order, carrying sequence,
 * DemOrgType and days.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.MPS.UIP;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class TimeFence : XmlUIPParserObject
    {
        private TimeFenceDS __data;
        public TimeFence()
            : base(EnumDocType.TimeFence)
        {
            this.__data = (TimeFenceDS)base._DataSource;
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
            get { return "MP12"; }
        }

        /// <summary>
        /// Reads Header[topTableRowNo] and returns true after Save. There is no try/catch, so
        /// exceptions reach the caller.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (TimeFenceDS)base._DataSource;
            TimeFenceDS.HeaderRow topRow;
            MP01002 Bill = new MP01002();
            IBill iB = Bill;
            topRow = this.__data.Header[topTableRowNo];
            // New() runs before any field is set, so the values below fill an empty bill.
            Bill.New();
            Bill.TfCode = topRow.TfCode;
            Bill.Description = topRow.Description;
            // Index j follows SortSeq order from 0.
            DataRow[] rows = this.__data.Body.Select(" ID = " + topRow.ID, "SortSeq ASC");
            for (int j = 0; j < rows.Length; j++)
            {
                TimeFenceDS.BodyRow row = (TimeFenceDS.BodyRow)(rows[j]);
                iB.SetDetailProperty(j, "DSortSeq", row.SortSeq.ToString());
                iB.SetDetailProperty(j, "DDemOrgType", row.DemOrgType);
                iB.SetDetailProperty(j, "DDays", row.Days);
            }
            // VTid takes the base default just before Save.
            Bill.VTid = this._GetDefaultVTID();
            Bill.Save();
            return true;
        }
    }
}
