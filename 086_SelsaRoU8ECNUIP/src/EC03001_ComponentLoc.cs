/*
 * Serves the location rows of one BOM component as the detail grid of a form; the header and
 * navigation are inherited from EC03001_EntryObject. The row index in _CurrentDetailPropertyRow
 * picks the ComponentLoc. A cached ComponentLocProxy around that row provides its SortSeq and Loc
 * as strings and appends its XML columns.
 */
namespace SelsaRo.U8.ECN.UIP {
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.BO;
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.DP;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
    
    /// <summary>
    /// <remarks>
    ///类 EC03001_ComponentLoc具体描述。
    /// </remarks>
    /// </summary>
    public class EC03001_ComponentLoc : EC03001_EntryObject {
        protected override BusinessRowCollection _Details {
            get {
                return _Compoment.ComponentLocs;
            }
        }
        /// <summary>
        /// Cached proxy. __CurrentLocProxy replaces it whenever the row it wraps is not the current
        /// one.
        /// </summary>
        private ComponentLocProxy __locProxy = null;
        #region 属性设置相关
        private string __detailDSortSeq {
            get {
                return this.__CurrentLocProxy.SortSeq;
            }
            set {
                this.__CurrentLocProxy.SortSeq = value;
            }
        }
        private string __detailDLoc {
            get {
                return this.__CurrentLocProxy.Loc;
            }
            set {
                this.__CurrentLocProxy.Loc = value;
            }
        }
        #endregion
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC03001_ComponentLocDetail";
            if ((_Compoment == null)) {
                dataXml = "";
                return true;
            }
            DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
            // Writes one XML row per location. The loop moves _CurrentDetailPropertyRow so that
            // __CurrentLocProxy rebinds to each row in turn; for 3 locations it assigns 0, 1, 2,
            // so the last value assigned is count - 1.
            int count = _Compoment.ComponentLocs.Count;
            for (int i = 0; (i < count); i = (i + 1)) {
                this._CurrentDetailPropertyRow = i;
                xmlDataCreator.NewDataRow();
                __CurrentLocProxy.AppendStandardXmlData(xmlDataCreator, true);
                xmlDataCreator.EndDataRow();
            }
            dataXml = xmlDataCreator.PushData();
            return true;
        }
        protected override int _DetailCount {
            get {
                return this._Compoment.ComponentLocs.Count;
            }
        }
        private ComponentLocProxy __CurrentLocProxy {
            get {
                // The empty branch keeps the cached proxy when it already targets the current
                // ComponentLoc instance. Otherwise a new proxy is built around that instance.
                if (((this.__locProxy != null) 
                            && this.__locProxy.SameTargetInstance(this.__CurrentLoc))) {
                }
                else {
                    this.__locProxy = new ComponentLocProxy(this.__CurrentLoc);
                }
                return this.__locProxy;
            }
        }
        private ComponentLoc __CurrentLoc {
            get {
                // Indexes the component's location list with the current detail row, so that row
                // must lie within 0..Count-1.
                return this._Compoment.ComponentLocs[this._CurrentDetailPropertyRow];
            }
        }
    }
}
