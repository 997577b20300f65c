/*
 * Handles the order-BOM variant of the BO01001 business object. It forces the BOM type to order
 * BOM, accepts only three order types, and resolves an order detail id from an order code plus a
 * line sequence. The private fields carry order type and detail id into LoadById as load
 * parameters. OrderType should be set first because it clears code and sequence. Code and sequence
 * can then follow in either order, and the detail id resolves once the sequence is nonzero.
 * SetCopyPara writes copy-source values into the loaded dataset, so a BOM must already be loaded.
 */
using System;

using SelsaRo.U8.Framework.Resource;
using BE = SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;  //For Ps2099 new  BFOrderBom_LoadById parameters

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// PURPOSE: 订单标准委外
    /// </summary>
    [Serializable()]
    public class BO02011 : BO01001
    {
        /// <summary>
        /// Order line sequence as last set; zero means no line is chosen yet, and SetOrderDId
        /// ignores it.
        /// </summary>
        int _OrderSeq;
        string _OrderCode = "";  //U870为了编辑标准物料清单，需要临时将该变量的修改值存入用，故重新定义
        int _ParaOrderType;
        /// <summary>
        /// Detail id sent to LoadById; refreshed from _bom whenever SetOrderDId resolves a code and
        /// sequence, and also settable through ParaOrderDId.
        /// </summary>
        int _ParaOrderDId;
        #region Attributes of EditStandardBom


        public override String BomType
        {
            get
            { return _GetDisplayValue(_bom.BomType); }
            set
            {
                // The incoming value is ignored; any assignment forces the order BOM type.
                _bom.BomType = EnumBOMCatalogType.OrderBOM;
            }
        }

        public override String OrderType
        {
            get
            {
                // Order getters return empty text unless the BOM is an order BOM.
                if (_bom.BomType == EnumBOMCatalogType.OrderBOM)
                {
                    return _GetDisplayValue(_bom.OrderType);
                }
                else
                    return String.Empty;
            }
            set
            {
                //转化为枚举
                EnumOrderType orderType = (EnumOrderType)_GetEnumValueFromDisplayValue(EnumDisplayType.OrderType_Print, value);


                // Only the three listed order types pass; any other display value throws before
                // _bom is changed.
                switch (orderType)
                {
                    case EnumOrderType.POOrder:
                    case EnumOrderType.MOMOrder:
                    case EnumOrderType.STOrder:
                        break;
                    default:
                        throw new UFBusinessException(CResource.CreateResource("U8.WELNOREN.DataConvert"));
                }

                _bom.OrderType = orderType;
                // A new order type invalidates the earlier order line, so code and sequence are
                // cleared and must be assigned again.
                _OrderCode = "";
                _OrderSeq = 0;

                //传入 value
                _ParaOrderType = DataConvertor.ToInt32(value);
            }
        }


        public override String OrderDId
        {
            get
            {
                if (_bom.BomType == EnumBOMCatalogType.OrderBOM)
                {
                    return _bom.OrderDId.ToString();
                }
                else
                    return String.Empty;
            }
        }


        public override String OrderCode
        {
            get
            {
                if (_bom.BomType == EnumBOMCatalogType.OrderBOM)
                {
                    return _bom.OrderCode;
                }
                else
                    return String.Empty;
            }
            set
            {
                // Resolution uses the new code with the sequence already held; right after
                // OrderType is set that sequence is 0, so nothing resolves until OrderSeq is
                // assigned.
                this.SetOrderDId(value, _OrderSeq);
                _OrderCode = value;
            }
        }


        public override String OrderSeq
        {
            get
            {
                // A zero sequence shows as empty text rather than "0".
                if (_bom.BomType == EnumBOMCatalogType.OrderBOM && _bom.OrderSeq != 0)
                {
                    return _bom.OrderSeq.ToString();
                }
                else
                    return String.Empty;
            }
            set
            {
                // Uses the new sequence with the stored code, e.g. OrderCode "A" then OrderSeq "2"
                // calls _bom.SetOrderDId("A", 2).
                this.SetOrderDId(_OrderCode, DataConvertor.ToInt32(value));
                _OrderSeq = DataConvertor.ToInt32(value);
            }
        }

        public void SetCopyPara(int CopyBomId, int CopyOrderType, string CopyOrderCode, int CopyOrderSeq)
        {
            //转化为枚举
            EnumOrderType orderType = (EnumOrderType)_GetEnumValueFromDisplayValue(EnumDisplayType.OrderType_Print, CopyOrderType.ToString());


            switch (orderType)
            {

                case EnumOrderType.POOrder:
                case EnumOrderType.MOMOrder:
                case EnumOrderType.STOrder:
                    break;
                default:
                    throw new UFBusinessException(CResource.CreateResource("U8.WELNOREN.DataConvert"));
            }


            // Writes into the first StandardBom row of the dataset behind the current BOM entity,
            // which must already hold at least one row.
            StandardBomDs stdBomDs = (StandardBomDs)(((BE.BusinessEntity)_bom.InstanceBom).DataObject);
            StandardBomDs.StandardBomRow row = stdBomDs.StandardBom[0];
            row.CopyBomId = CopyBomId;
            row.CopyOrderType = CopyOrderType;
            row.CopyOrderCode = CopyOrderCode;
            row.CopyOrderSeq = CopyOrderSeq;


        }

        private void SetOrderDId(String orderCode, int orderSeq)
        {
            // A zero sequence leaves the detail id unchanged.
            if (orderSeq != 0)
            {
                _bom.SetOrderDId(orderCode, orderSeq);

                _ParaOrderDId = DataConvertor.ToInt32(_bom.OrderDId);
            }
        }


        /// <summary>
        /// 业务类型
        /// </summary>
        public String ParaOrderType
        {
            get
            {
                return _ParaOrderType.ToString();
            }
            set
            {
                _ParaOrderType = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 订单辨识
        /// </summary>
        public String ParaOrderDId
        {
            get
            {
                return _ParaOrderDId.ToString();
            }
            set
            {
                _ParaOrderDId = DataConvertor.ToInt32(value);
            }
        }

        #endregion

        #region LoadById


        public override void LoadById(int id)
        {
            this._ResetTempVriables();

            // Ids below 1 are rejected before any backend call.
            if (id < 1)
            {
                throw new UFNoDataException();
            }
            StandardBomDs dsBom;
            try
            {
                // The order type and detail id fields set earlier through the properties travel
                // with the id as load parameters.
                dsBom = BOMExecutor.BFOrderBom_LoadById(id, this._ParaOrderType, this._ParaOrderDId, this);
            }
            catch (UFArgumentException ex)
            {
                // Argument errors from the loader are rethrown as a runtime exception that keeps
                // the original as inner exception.
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFOrderBom_LoadById!", ex);
            }
            // The entity is built only after a successful load.
            this.__CreateBomEntity(dsBom);
        }
        #endregion


        #region IMultiLanguageSupport 成员

        public string GetQueryXML()
        {
            return "";
        }

        #endregion
    }
}
