/*
 * Entry screen for deleting a component across BOMs in a batch change. It works on a
 * ComponentDeleteFilter held as the parent parameter and shows the filter's criteria as one head
 * row. On save it hands the filter to EcnBomBatchProcess.
 */
using System;
using System.Collections;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.ECN.UIP
{
    public class EC03003_ComponentDelete : EC03003_ComponentDeleteAndReplace
    {
        #region DP层数据提交
        /// <summary>
        /// Writes a single head row: sort and operation sequence, the part fields from
        /// PartProperyProxy, the date range and effective date as display strings, and an empty
        /// editprop column.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC03003_ComponentDelete";

            if (object.Equals(_DeleteFilter, null))
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator xdm = new XmlDataCreator();
            PartProperyProxy pp = new PartProperyProxy(_Filter.Part);
            xdm.NewDataRow();
            xdm.AddData("SortSeq", this.SortSeq);
            xdm.AddData("OpSeq", this.OpSeq);
            pp.AppendStandardXmlData(xdm, false);
            xdm.AddData("DateRange", this.DateRange);
            xdm.AddData("EffDate", this.EffDate);
            xdm.AddData("editprop", "");
            xdm.EndDataRow();

            dataXml = xdm.PushData();
            return true;
        }
        #endregion
        //删除物料
        public override bool QueryClose(bool isOk, out object data)
        {
            // Returns the filter captured at init under EntityDataSet and never blocks closing; no
            // validation runs here.
            Hashtable ht = new Hashtable();
            ht["EntityDataSet"] = _FilterCopied;
            data = ht;
            return true;
        }

        public ComponentDeleteFilter _DeleteFilter
        {
            get
            {
                // Null when the filter is another absComponentFilter type, in which case the head
                // XML is empty.
                return _Filter as ComponentDeleteFilter;
            }
        }

        public override int Save()
        {
            // Submits the filter and reports 1 whatever the processing outcome.
            EcnBomBatchProcess.Instance.ComponentDelete(_DeleteFilter, this);
            return 1;
        }
    }
}
