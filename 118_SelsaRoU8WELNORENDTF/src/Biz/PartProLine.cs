/*
 * Imports one Header row of PartProLineDS as a new MO01003 bill. The header supplies the part
 * code, its ten free items and the auxiliary unit. Each Body row with the same ID becomes one
 * detail line. A body row without a positive daily quantity throws before Save, so no bill is
 * stored for that header. The overrides give the XmlUIPParserObject base its top table name, card
 * number and per-row import.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.MO.UIP;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class PartProLine : XmlUIPParserObject
    {
        /// <summary>
        /// Typed view of the base _DataSource. It is set again at the start of each import.
        /// </summary>
        private PartProLineDS __data;
        public PartProLine()
            : base(EnumDocType.PartProLine)
        {
            this.__data = (PartProLineDS)base._DataSource;
        }

        /// <summary>
        /// Gives null for every property name.
        /// </summary>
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
            get { return "MO13"; }
        }

        /// <summary>
        /// topTableRowNo indexes the Header table. The method returns true after Save, and any
        /// exception passes on to the caller.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (PartProLineDS)base._DataSource;
            int topRowCount = this.__data.Header.Rows.Count;
            try
            {
                PartProLineDS.HeaderRow topRow = this.__data.Header[topTableRowNo];
                MO01003 operationDoc = new MO01003();
                // New() comes before any property is set, so the fields below fill an empty bill.
                operationDoc.New();
                IBill iB = operationDoc;

                // InvFree_1 to InvFree_10 are passed in order as the part's free items.
                operationDoc.SetPartId(topRow.InvCode, new string[] { topRow.InvFree_1, topRow.InvFree_2, topRow.InvFree_3, topRow.InvFree_4, topRow.InvFree_5,
                   topRow.InvFree_6, topRow.InvFree_7, topRow.InvFree_8, topRow.InvFree_9, topRow.InvFree_10 });


                operationDoc.AuxUnitCode = topRow.AuxUnitCode;
                // Body rows are linked to their header by ID and sorted by DId. Detail index j
                // starts at 0 in that order.
                DataRow[] rows = this.__data.Body.Select(" ID = " + topRow.ID, "DId ASC");
                for (int j = 0; j < rows.Length; j++)
                {
                    PartProLineDS.BodyRow row = (PartProLineDS.BodyRow)(rows[j]);
                    iB.SetDetailProperty(j, "DWcCode", row.WcCode);
                    iB.SetDetailProperty(j, "DPriority", row.Priority);
                    // A null, blank or non-positive DailyQty throws. For example, " " and "0" fail
                    // and "5" passes. ToDecimal is reached only for non-blank text.
                    if ((row.IsDailyQtyNull()) || row.DailyQty.Trim().Length == 0 || DataConvertor.ToDecimal(row.DailyQty) <= 0)
                    {
                        throw new U8MUIPException(new CResource("U8.MOM.1013078"));
                    }

                    if (!row.IsDailyQtyNull())
                    {
                        iB.SetDetailProperty(j, "DDailyQty", row.DailyQty);
                    }

                    // Optional columns are written only when present. Otherwise the bill's own
                    // values stay.
                    if (!row.IsAuxDailyQtyNull())
                    {
                        iB.SetDetailProperty(j, "DAuxDailyQty", row.AuxDailyQty);
                    }

                    if (!row.IsIdentCodeNull())
                    {
                        iB.SetDetailProperty(j, "DIdentCode", row.IdentCode);
                    }

                    if (row.IsChangeRateNull() == false)
                    {
                        iB.SetDetailProperty(j, "DChangeRate", row.ChangeRate);
                    }
                }
                // VTid takes the base default just before Save.
                operationDoc.VTid = this._GetDefaultVTID();
                operationDoc.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }
    }
}
