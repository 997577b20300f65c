/*
 * Entry form for the operation locations of one BOM component. The base class supplies the
 * component and its proxies. This class points the detail rows at the component's ComponentLocs
 * and writes one detail XML row per location through a cached location proxy that
 * _CurrentDetailPropertyRow selects.
 */
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// 组成工序作为 进入条目基类
    /// </summary>
    public class BO01000_ComponentLoc : BO01000_EntryObject
    {
        #region Provider
        /// <summary>
        /// 获得当前表体实体集合
        /// </summary>       
        protected override BusinessRowCollection _Details
        {
            //子类决定是什么子类，会得到什么样不同的结果
            get { return this._Component.ComponentLocs; }
        }
        #endregion

        #region 表体字段broswer
        /// <summary>
        /// 表体工序行号
        /// </summary>
        protected string __detailDSortSeq
        {
            // Reads and writes go to whichever location row _CurrentDetailPropertyRow currently
            // selects.
            get { return this._CurrentLocProxy.SortSeq; }
            set { this._CurrentLocProxy.SortSeq = value; }
        }

        /// <summary>
        /// 表体工序
        /// </summary>
        protected string __detailDLoc
        {
            get { return this._CurrentLocProxy.Loc; }
            set { this._CurrentLocProxy.Loc = value; }
        }

        #endregion

        #region 数据交换
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO01001_ComponentLocDetail";

            // With no component bound, an empty data string is returned as a success.
            if (this._Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator xml = new XmlDataCreator();
            int count = this._Component.ComponentLocs.Count;
            for (int i = 0; i < count; i++)
            {
                // The row index must be set before _CurrentLocProxy is read so that the proxy
                // targets location i.
                _CurrentDetailPropertyRow = i;
                //这里必须要新建新的, 而不能用token方式
                xml.NewDataRow();
                this._CurrentLocProxy.AppendStandardXmlData(xml, true);

                xml.EndDataRow();
            }
            dataXml = xml.PushData();
            return true;
        }
        protected override int _DetailCount
        {
            get { return this._Component.ComponentLocs.Count; }
        }

        /// <summary>
        /// 获得当前表体实体
        /// </summary>
        protected ComponentLoc _CurrentLoc
        {
            get { return this._Component.ComponentLocs[this._CurrentDetailPropertyRow]; }
        }

        /// <summary>
        /// 获得当前表体实体Proxy
        /// </summary>
        protected ComponentLocProxy _CurrentLocProxy
        {
            get
            {
                //如果PropertyProxyBase不适合当前的Component对象
                //则，重新映射当前的对象
                if (this.__locProxy == null || !this.__locProxy.SameTargetInstance(_CurrentLoc))
                {
                    // A new proxy is built when none exists yet or when the cached one wraps a
                    // different location than the current row.
                    this.__locProxy = new ComponentLocProxy(this._CurrentLoc);
                }
                return this.__locProxy;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// 组成工序代理接口
        /// </summary>
        private ComponentLocProxy __locProxy;
        #endregion

    }
}
