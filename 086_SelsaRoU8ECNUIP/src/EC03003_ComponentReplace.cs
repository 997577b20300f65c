/*
 * Batch-replaces one part with another in the selected BOMs. The old part comes from _Filter.Part
 * and the new one from _ReplaceFilter.ReplacePart. Every New* getter returns an empty string while
 * ReplacePartID is 0, so nothing is read from ReplacePart before a replacement is chosen. The head
 * XML combines the sequence fields, the old part, the new part and the date fields in one row.
 * Save sends the filter to EcnBomBatchProcess.ComponentReplace, and QueryClose hands back
 * _FilterCopied.
 */
using System.Collections;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

namespace SelsaRo.U8.ECN.UIP
{
    public class EC03003_ComponentReplace : EC03003_ComponentDeleteAndReplace
    {
        #region NewPart
        /// <summary>
        /// ReplacePartID 0 means no replacement part has been chosen. This guard, repeated in each
        /// getter below, keeps ReplacePart from being dereferenced in that state.
        /// </summary>
        public string NewInvCode
        {
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.InvCode;
            }
        }
        /// <summary>
        /// 存货代码
        /// </summary>
        public string NewInvAddCode
        {
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.Inventory.InvAddCode;
            }

        }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string NewInvName
        {
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.Inventory.InvName;
            }

        }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string NewInvStd
        {
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.Inventory.InvStd;
            }

        }

        /// <summary>
        /// 计量单位编码
        /// </summary>
        public string NewInvUnit
        {
            // The unit code comes from the inventory's ComUnitCode.
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.Inventory.ComUnitCode;
            }

        }

        /// <summary>
        /// 计量单位名称
        /// </summary>
        public string NewInvUnitName
        {
            get
            {
                // Looks the unit name up in MetricUnitRef under the code that NewInvUnit returns.
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return MetricUnitRef.Instance[NewInvUnit].UnitName;
            }

        }

        /// <summary>
        /// 图号
        /// </summary>
        public string NewBasEngineerFigNo
        {
            get
            {
                if (_ReplaceFilter.ReplacePartID == 0)
                    return string.Empty;
                else
                    return _ReplaceFilter.ReplacePart.BasEngineerFigNo;
            }

        }
        /// <summary>
        /// Indexes PartFreeItems directly with the caller's index; the indexer handles the range.
        /// </summary>
        public string GetNewInvFreeProperty(int index)
        {
            if (_ReplaceFilter.ReplacePartID == 0)
                return string.Empty;
            else
                return _ReplaceFilter.ReplacePart.PartFreeItems[index];

        }
        /// <summary>
        /// Indexes the inventory's user-defined items and converts the chosen one with ToString.
        /// </summary>
        public string GetNewUserDefinedItemProperty(int index)
        {
            if (_ReplaceFilter.ReplacePartID == 0)
                return string.Empty;
            else
                return _ReplaceFilter.ReplacePart.Inventory.InvDefined[index].ToString();
        }
        /// <summary>
        /// Picks the replacement part by inventory code and free item values. The New* getters then
        /// read whatever part the filter holds.
        /// </summary>
        public void SetNewComponentId(string invCode, string[] freeItem)
        {
            _ReplaceFilter.SetReplacePartId(invCode, freeItem);
        }
        #endregion


        #region overload
        /// <summary>
        /// This guard checks _ReplaceFilter, which is null when _Filter is not a
        /// ComponentReplaceFilter. In that case empty data is returned with the schema name still
        /// set.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            #region 替代料表头基本信息绑定

            schemaName = "EC03003_ComponentReplace";
            if (Equals(_ReplaceFilter, null))
            {
                dataXml = string.Empty;
                return true;
            }
            else
            {
                // Two separate part proxies are built so the old and new parts can each append
                // their own fields to the same row.
                SelsaRo.U8.WELNOREN.UIP.PropertyProxy.PartProperyProxy _old_part = new SelsaRo.U8.WELNOREN.UIP.PropertyProxy.PartProperyProxy(_Filter.Part);
                SelsaRo.U8.WELNOREN.UIP.PropertyProxy.PartProperyProxy _new_part = new SelsaRo.U8.WELNOREN.UIP.PropertyProxy.PartProperyProxy(_ReplaceFilter.ReplacePart);
                XmlDataCreator dc = new XmlDataCreator();

                #region 基本信息数据绑定
                dc.NewDataRow();
                //用当前的sortseq和opseq
                dc.AddData("SortSeq", SortSeq);
                dc.AddData("OpSeq", OpSeq);
                _old_part.AppendStandardXmlData(dc, false);
                // The new part's fields go through the overload that takes "New", while the old
                // part's fields use the false overload.
                _new_part.AppendStandardXmlData(dc, "New");
                dc.AddData("DateRange", DateRange);
                dc.AddData("EffDate", EffDate);
                // The editprop column is always written empty.
                dc.AddData("editprop","");
                dc.EndDataRow();

                dataXml = dc.PushData();
                return true;

                #endregion


            }
            #endregion
        }
        /// <summary>
        /// Skips the base structure check and returns _FilterCopied under "EntityDataSet". It
        /// always returns true, whether isOk is true or false.
        /// </summary>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable dsHash = new Hashtable();
            dsHash["EntityDataSet"] = _FilterCopied;
            data = dsHash;
            return true;
        }
        #endregion
        #region overrride pulic
        /// <summary>
        /// An as-cast over _Filter, so it is null for other filter types.
        /// </summary>
        public ComponentReplaceFilter _ReplaceFilter
        {
            get { return _Filter as ComponentReplaceFilter; }
        }
        /// <summary>
        /// Passes the filter itself, not a data object, and returns 1 whenever the batch call does
        /// not throw.
        /// </summary>
        public override int Save()
        {
            EcnBomBatchProcess.Instance.ComponentReplace(_ReplaceFilter, this);
            return 1;
        }
        #endregion
    }
}
