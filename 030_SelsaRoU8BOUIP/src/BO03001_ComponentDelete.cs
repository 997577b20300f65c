/*
 * Backs the entry that deletes a component through the BOM batch process, described by a
 * ComponentDeleteFilter. The head XML row shows the filter's sort and operation sequence, its
 * part's standard fields, the date range and the effective date, plus an empty editprop field.
 * Save passes the filter to BomBatchProcess.ComponentDelete and returns 1.
 */
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using System.Collections;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
    public class BO03001_ComponentDelete : BO03001_ComponentDeleteAndReplace
    {
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO03001_ComponentDelete";
            // The check uses the typed _DeleteFilter, so a filter of another absComponentFilter
            // type also yields empty data.
            if (_DeleteFilter == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator XML = new XmlDataCreator();
            PartProperyProxy pProxy = new PartProperyProxy(_Filter.Part);
            XML.NewDataRow();
            XML.AddData("SortSeq", this.SortSeq);
            XML.AddData("OpSeq", this.OpSeq);
            pProxy.AppendStandardXmlData(XML, false);
            XML.AddData("DateRange", DateRange);
            XML.AddData("EffDate", EffDate);
            XML.AddData("editprop", "");
            XML.EndDataRow();

            dataXml = XML.PushData();
            return true;
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            // Unlike the add and modify entry, no integrity check is made: the stored filter copy
            // is handed back under EntityDataSet and true is always returned.
            Hashtable t = new Hashtable();
            t["EntityDataSet"] = _FilterCopied;
            data = t;
            return true;
        }

        public ComponentDeleteFilter _DeleteFilter
        {
            get
            {
                return this._Filter as ComponentDeleteFilter;
            }
        }

        public override int Save()
        {
            // Returns 1 whenever ComponentDelete returns without throwing.
            BomBatchProcess.Instance.ComponentDelete(_DeleteFilter, this);
            return 1;
        }
    }
}
