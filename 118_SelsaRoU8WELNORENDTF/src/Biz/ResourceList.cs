/*
 * Imports one Header row of ResourceListDS as a new CP01003 bill. The bill is identified by part
 * code, ten free items and version. Each Body row with the same ID becomes a detail line. A row
 * that carries its own InvCode also sets a source part on that line before its other fields are
 * written.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.CRP.UIP;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class ResourceList : XmlUIPParserObject
    {
        private ResourceListDS __data;
        public ResourceList()
            : base(EnumDocType.ResourceList)
        {
            this.__data = (ResourceListDS)base._DataSource;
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
            get { return "CP17"; }
        }

        /// <summary>
        /// Reads Header[topTableRowNo] and returns true after Save. Exceptions pass on to the
        /// caller.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (ResourceListDS)base._DataSource;
            try
            {
                ResourceListDS.HeaderRow topRow = this.__data.Header[topTableRowNo];
                ResourceListDS.BodyRow row;
                CP01003 crBill = new CP01003();
                crBill.New();
                IBill iB = crBill;

                // The part identity is set first, before the version and any detail lines.
                crBill.SetPartId(topRow.InvCode, new string[] { topRow.InvFree_1, topRow.InvFree_2, topRow.InvFree_3, topRow.InvFree_4, topRow.InvFree_5,
                        topRow.InvFree_6, topRow.InvFree_7, topRow.InvFree_8, topRow.InvFree_9, topRow.InvFree_10 });
                crBill.ResListVersionCode = topRow.Version;
                // Body rows are matched by ID and sorted by DID. Index j follows that order from
                // 0.
                DataRow[] rows = this.__data.Body.Select(" ID = " + topRow.ID, "DID ASC");
                for (int j = 0; j < rows.Length; j++)
                {
                    row = (ResourceListDS.BodyRow)(rows[j]);
                    // The source part is set for line j only when InvCode is non-null. The row's
                    // InvFree_1 to InvFree_10 go with it.
                    if (!row.IsInvCodeNull())
                    {
                        crBill.DSetSourcePartId(j, row.InvCode, new string[] { row.InvFree_1, row.InvFree_2, row.InvFree_3, row.InvFree_4, row.InvFree_5,
                        row.InvFree_6, row.InvFree_7, row.InvFree_8, row.InvFree_9, row.InvFree_10 });
                    }
                    // The remaining detail fields are written for every row, whatever the source
                    // part.
                    iB.SetDetailProperty(j, "DWcCode", row.WcCode);
                    iB.SetDetailProperty(j, "DBaseType", row.BaseType);
                    iB.SetDetailProperty(j, "DOffSet", row.OffSet);
                    iB.SetDetailProperty(j, "DResCode", row.ResCode);
                    iB.SetDetailProperty(j, "DUseQty", row.UseQty);
                    iB.SetDetailProperty(j, "DBaseQtyN", row.BaseQtyN);
                    iB.SetDetailProperty(j, "DBaseQtyD", row.BaseQtyD);
                    iB.SetDetailProperty(j, "DOpSeq", row.OpSeq);
                    iB.SetDetailProperty(j, "DWorkHours", row.WorkHr);
                    iB.SetDetailProperty(j, "DEfficiencyRate", row.EffRate);
                    iB.SetDetailProperty(j, "DSourceType", row.SourceType);
                }
                // VTid takes the base default just before Save.
                crBill.VTid = this._GetDefaultVTID();
                crBill.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }
    }
}
