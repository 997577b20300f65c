/*
 * Imports one Header row of ResourceDS as a new FC01004 bill. The header supplies code,
 * description, the type fields and sixteen define values. Each Body row with the same ID becomes a
 * detail line with work-centre settings, defines 22 to 37 and an optional fee rate.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.SF.UIP;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class Resource : XmlUIPParserObject
    {
        private ResourceDS __data;
        public Resource()
            : base(EnumDocType.Resource)
        {
            // Typed view of the base _DataSource. It is read again at the start of each import.
            this.__data = (ResourceDS)base._DataSource; 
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
            get { return "FC14"; }
        }

        /// <summary>
        /// Reads Header[topTableRowNo] and returns true after Save. Exceptions pass on to the
        /// caller.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (ResourceDS)base._DataSource;
            try
            {
                ResourceDS.HeaderRow topRow = this.__data.Header[topTableRowNo];
                FC01004 rBill = new FC01004();
                rBill.New();
                IBill iB = rBill;
                rBill.ResCode = topRow.ResCode;
                rBill.Description = topRow.Description;
                rBill.ResType = topRow.ResType;
                rBill.BaseType = topRow.BaseType;
                rBill.FeeType = topRow.FeeType;
                // Header columns Define_1 to Define_16 map to define slots 1 to 16. ToString turns
                // a DBNull cell into an empty string.
                for (int i = 1; i <= 16; i++)
                {
                    rBill.SetDefineProperty(i, topRow["Define_" + i.ToString()].ToString());
                }

                // Body rows are matched by ID and ordered by WcResId. The position j in that order
                // is the detail index.
                DataRow[] rows = this.__data.Body.Select(" ID = " + topRow.ID, "WcResId ASC");
                for (int j = 0; j < rows.Length; j++)
                {
                    ResourceDS.BodyRow row = (ResourceDS.BodyRow)(rows[j]);
                    iB.SetDetailProperty(j, "DWcCode", row.WcCode);
                    iB.SetDetailProperty(j, "DIsCrp", row.IsCrp);
                    iB.SetDetailProperty(j, "DQty", row.Qty);
                    iB.SetDetailProperty(j, "DIsKey", row.IsKey);
                    iB.SetDetailProperty(j, "DEfficiencyRate", row.EffRate);
                    iB.SetDetailProperty(j, "DUsedRate", row.UseRate);
                    iB.SetDetailProperty(j, "DFiniteScheduleRel", row.FiniteScheduleRel);
                    iB.SetDetailProperty(j, "DOverRate", row.OverRate);
                    // Sixteen detail defines keep their number in the property name. For example,
                    // Define_22 is written to "DDefine_22".
                    for (int k = 22; k <= 37; k++)
                    {
                        iB.SetDetailProperty(j, "DDefine_" + k.ToString(), row["Define_" + k.ToString()].ToString());
                    }
                    // FeeRate is the only body column checked for null before it is written.
                    if (!row.IsFeeRateNull())
                    {
                        iB.SetDetailProperty(j, "DFeeRate", row.FeeRate);
                    }
                }
                rBill.VTid = this._GetDefaultVTID();
                rBill.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }
    }
}
