/*
 * Imports one Header row of TimeBucketDS as a new MP01003 bill with code and description. Each
 * Body row with the same ID becomes a detail line, in SortSeq order. The line's type picks its
 * extra field: days for enum value 1, a start location for value 2, and neither otherwise. There
 * is no try/catch, so exceptions go straight to the caller.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.MPS.UIP;
using System.Data;
using SelsaRo.U8.WELNOREN.Base;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class TimeBucket : XmlUIPParserObject
    {
        private TimeBucketDS __data;
        public TimeBucket()
            : base(EnumDocType.TimeBucket)
        {
            this.__data = (TimeBucketDS)base._DataSource;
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
            get { return "MP13"; }
        }

        /// <summary>
        /// Reads Header[topTableRowNo] and returns true after Save.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (TimeBucketDS)base._DataSource;
            TimeBucketDS.HeaderRow topRow = this.__data.Header[topTableRowNo];
            MP01003 Bill = new MP01003();
            Bill.New();
            IBill iB = Bill;
            Bill.TbCode = topRow.TbCode;
            Bill.Description = topRow.Description;
            DataRow[] rows = this.__data.Body.Select(" ID = " + topRow.ID, "SortSeq ASC");
            for (int j = 0; j < rows.Length; j++)
            {
                TimeBucketDS.BodyRow row = (TimeBucketDS.BodyRow)(rows[j]);
                iB.SetDetailProperty(j, "DSortSeq", row.SortSeq.ToString());
                // A null TbType is written as an empty string.
                iB.SetDetailProperty(j, "DTbType", row.IsTbTypeNull() ? string.Empty : row.TbType);
                // The enum lookup runs only for a non-empty type. For example, a type mapping to 2
                // writes DStartLoc and leaves DDays unset.
                if (!row.IsTbTypeNull() && row.TbType.Length > 0)
                {
                    if (_GetEnumValue(EnumDisplayType.EnumTbType, row.TbType) == 1)
                    {
                        iB.SetDetailProperty(j, "DDays", row.Days);
                    }
                    if (_GetEnumValue(EnumDisplayType.EnumTbType, row.TbType) == 2)
                    {
                        iB.SetDetailProperty(j, "DStartLoc", row.StartLoc);
                    }
                }
            }
            // VTid takes the base default just before Save.
            Bill.VTid = this._GetDefaultVTID();
            Bill.Save();
            return true;
        }
    }
}
