/*
 * Presents the substitute rows of the current component as the detail grid of a BOM entry form.
 * Detail cells are read and written through one ComponentSubstituteProxy. That proxy is kept for
 * the row chosen by _CurrentDetailPropertyRow and is rebuilt whenever that row points at another
 * substitute. Callers therefore set the row index first and then touch the __detailD properties.
 * The same row cursor drives the XML export, which walks every substitute to build one data row
 * each.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
	public class BO01000_ComponentSubstitute : BO01000_EntryObject
	{
        /// <summary>
        /// Cached proxy for the substitute at the current detail row; null until _CurrentSubProxy
        /// is first read.
        /// </summary>
        SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentSubstituteProxy __subProxy = null;

        #region 多表体属性划分

        /// <summary>
        /// Detail rows come from the substitutes of _Component, so every row index used in this
        /// class indexes that collection.
        /// </summary>
        protected override BusinessRowCollection _Details {
            get { return _Component.Substitutes; }
        }

        protected string __detailDSequence
        {
            get { return _CurrentSubProxy.Sequence; }
            set { _CurrentSubProxy.Sequence = value; }
        }

        protected string __detailDEffBegDate
        {
            get { return _CurrentSubProxy.EffBegDate; }
            set { _CurrentSubProxy.EffBegDate = value; }
        }

        protected string __detailDEffEndDate
        {
            get { return _CurrentSubProxy.EffEndDate; }
            set { _CurrentSubProxy.EffEndDate = value; }
        }

        protected string __detailDFactor
        {
            get { return _CurrentSubProxy.Factor; }
            set { _CurrentSubProxy.Factor = value; }
        }

        /// <summary>
        /// Part fields have getters only here; the part itself is changed through
        /// SetComponentSubstituteId.
        /// </summary>
        protected string __detailDInvCode
        {
            get { return _CurrentSubProxy.PartProperty.InvCode; }
        }

        protected string __detailDInvAddCode
        {
            get { return _CurrentSubProxy.PartProperty.InvAddCode; }
        }

        /// <summary>
        /// The index is handed unchanged to the proxy's part property, which decides its valid
        /// range.
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        protected string __GetDetailDInvDefineProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        protected string __GetDetailDBStrFreeProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetBStrFreeProperty(index);
        }

        protected string __detailDInvName
        {
            get { return _CurrentSubProxy.PartProperty.InvName; }
        }

        protected string __detailDInvStd
        {
            get { return _CurrentSubProxy.PartProperty.InvStd; }
        }

        protected string __detailDBasEngineerFigNo
        {
            get { return _CurrentSubProxy.PartProperty.BasEngineerFigNo; }
        }

        protected string __detailDInvUnit
        {
            get { return _CurrentSubProxy.PartProperty.InvUnit; }
        }

        protected string __detailDInvUnitName
        {
            get { return _CurrentSubProxy.PartProperty.InvUnitName; }
        }

        #endregion

        #region 业务方法
        /// <summary>
        /// When the row is the current detail row, the change goes through the cached proxy. Any
        /// other row is updated directly on its business object with SetPartId, which leaves the
        /// row cursor and the cached proxy as they were.
        /// </summary>
        public void SetComponentSubstituteId(int row, string invCode, string[] freeItem)
        {
            if (row == _CurrentDetailPropertyRow)
            {
                _CurrentSubProxy.SetComponentSubstituteId(invCode, freeItem);
            }
            else
            {
                _Component.Substitutes[row].SetPartId(invCode, freeItem);
            }
        }
        #endregion


        #region 私有变量和方法

        /// <summary>
        /// 用于释放明细数据相关的Xml架构和Xml数据的挂缀。
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is assigned before the null check so that the out parameter is set
            // on every path.
            schemaName = "BO01001_ComponentSubstituteDetail";
            // With no component there are no substitute rows, so an empty data string is returned
            // and still reported as success.
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator xmlCreater = new XmlDataCreator();

            int count = _Component.Substitutes.Count;
            // Each pass moves the shared row cursor, so after the loop it rests on the last
            // substitute, or keeps its old value when there are none. For example, with three
            // substitutes the cursor goes 0, 1, 2, the XML gets three rows, and _CurrentSubProxy
            // ends up wrapping row 2.
            for (int i = 0; i < count; ++i)
            {
                _CurrentDetailPropertyRow = i;

                xmlCreater.NewDataRow();
                _CurrentSubProxy.AppendStandardXmlData(xmlCreater, true);
                // User-defined item columns of the same substitute are appended into the same data
                // row, after the standard columns.
                new DetailUserDefineItemPropertyProxy(__CurrentSubstitute).AppendStandardXmlData(xmlCreater, true);
                xmlCreater.EndDataRow();
            }
            dataXml = xmlCreater.PushData();
            return true;
        }


        protected string __detailDReplaceFlag
        {
            get { return _CurrentSubProxy.ReplaceFlag; }
            set { _CurrentSubProxy.ReplaceFlag = value; }
        }
        protected override int _DetailCount
        {
            get { return _Component.Substitutes.Count; }
        }

        /// <summary>
        /// Business object at the current detail row; the proxy and the user-defined item accessors
        /// both go through it.
        /// </summary>
        private ComponentSubstitute __CurrentSubstitute
        {
            get { return _Component.Substitutes[_CurrentDetailPropertyRow]; }
        }

        public SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentSubstituteProxy _CurrentSubProxy
        {
            get
            {
                // A new proxy is built only when none exists yet or the cached one wraps a
                // different substitute, so repeated reads on the same row reuse one proxy
                // instance.
                if (__subProxy == null || !__subProxy.SameTargetInstance(__CurrentSubstitute))
                {
                    __subProxy = new ComponentSubstituteProxy(__CurrentSubstitute);
                }
                return __subProxy;
            }
        }

        #endregion

        #region DefineItem

        /// <summary>
        /// User-defined items are read and written straight on the business object, bypassing the
        /// proxy, and are returned as text.
        /// </summary>
        protected string __GetDetailDDefineProperty(int index)
        {
            return (__CurrentSubstitute.UserDefinedItem[index]).ToString();
        }

        protected void __SetDetailDDefineProperty(int index, string val)
        {
            __CurrentSubstitute.UserDefinedItem[index] = val;
        }
        #endregion
    }
}
