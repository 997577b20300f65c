/*
 * Data carriers for price queries and price checks. VoucherInfo holds the voucher-header values a
 * price query takes, and PriceCheckVoucherInfo adds the unit price being checked. PriceResult is
 * the mutable outcome of a price computation. PriceQueryResult wraps one for callers, copying its
 * null flag at construction but reading its amount through it, and PriceQueryResult.Null stands
 * for no result. Every type here is marked Serializable.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.EX.Common.PriceManagement
{
    /// <summary>
    /// 价格查询结果
    /// </summary>
    [Serializable]
    public class PriceQueryResult
    {
        /// <summary>
        /// The wrapped result; it is null only in instances made by the Null property.
        /// </summary>
        private PriceResult _result;
        /// <summary>
        /// Copied from result.IsNull at construction, so later changes to the wrapped result's flag
        /// do not show here, although Price still reads the wrapped Value live.
        /// </summary>
        private bool _isNull;
        /// <summary>
        /// Separate from the wrapped result's own PriceDefinePrinciple: it starts empty and is not
        /// copied from it.
        /// </summary>
        private string _priceDefinePrinciple = String.Empty;

        /// <summary>
        /// 使用价格查询结果初始化
        /// </summary>
        public PriceQueryResult(PriceResult result)
        {
            // A null result throws NullReferenceException here, because IsNull is read before
            // anything is stored.
            _isNull = result.IsNull;
            _result = result;
        }

        private PriceQueryResult()
        {
            // Used only by Null; _result stays null.
            _isNull = true;
        }

        /// <summary>
        /// 价格查询结果为空
        /// </summary>
        public static PriceQueryResult Null
        {
            get
            {
                // Returns a new instance on every read, so two Null values are never the same
                // reference; callers should test IsNull instead.
                return new PriceQueryResult();
            }
        }

        /// <summary>
        /// 货币单价
        /// </summary>
        public decimal Price
        {
            get
            {
                // Check IsNull first. On a Null instance _result is null and this throws
                // NullReferenceException. On a wrapped result marked null it returns whatever
                // Value holds, 0 by default.
                return this._result.Value;
            }
        }
        /// <summary>
        /// 价格定义原则
        /// </summary>
        public string PriceDefinePrinciple
        {
            get
            {
                return this._priceDefinePrinciple;
            }
            set
            {
                this._priceDefinePrinciple = value;
            }
        }

        /// <summary>
        /// 查询结果是否为空
        /// </summary>
        public bool IsNull
        {
            get
            {
                return this._isNull;
            }
        }
    }

    /// <summary>
    /// 价格查询运算结果
    /// </summary>
    [Serializable]
    public class PriceResult
    {
        /// <summary>
        /// By default the value is 0 and _isNull is false, so a new PriceResult counts as a found
        /// price of 0 until IsNull is set.
        /// </summary>
        private decimal _value;
        private bool _isNull;
        private string _priceDefinePrinciple = String.Empty;
        /// <param name="priceValue"></param>
        public void Intialize(decimal priceValue)
        {
            // Sets only the amount, with the same effect as the Value setter; IsNull and
            // PriceDefinePrinciple are left unchanged.
            this._value = priceValue;
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Value
        {
            get
            {
                return _value;
            }
            set
            {
                this._value = value;
            }
        }
        /// <summary>
        /// 价格定义原则
        /// </summary>
        public string PriceDefinePrinciple
        {
            get
            {
                return this._priceDefinePrinciple;
            }
            set
            {
                this._priceDefinePrinciple = value;
            }
        }
        /// <summary>
        /// 查询结果是否为空
        /// </summary>
        public bool IsNull
        {
            get
            {
                return this._isNull;
            }
            // The setter stores the assigned value, so a result marked null can be cleared
            // back to non-null.
            set
            {
                this._isNull = value;
            }
        }
    }

    /// <summary>
    /// 价格查询参数:单据头信息
    /// </summary>
    [Serializable]
    public class VoucherInfo
    {
        /// <summary>
        /// 业务日期
        /// </summary>
        public DateTime BusinessDate
        {
            get
            {
                return this._businessDate;
            }
            set
            {
                this._businessDate = value;
            }
        }

        /// <summary>
        /// 主计量单位
        /// </summary>
        public string MainComUnitCode
        {
            get
            {
                return this._mainComUnitCode;
            }
            set
            {
                this._mainComUnitCode = value;
            }
        }

        /// <summary>
        /// 销售计量单位
        /// </summary>
        public string SaleComUnitCode
        {
            get
            {
                return this._saleComUnitCode;
            }
            set
            {
                this._saleComUnitCode = value;
            }
        }

        /// <summary>
        /// 存货编码
        /// </summary>
        public string InventoryCode
        {
            get
            {
                return this._inventoryCode;
            }
            set
            {
                this._inventoryCode = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                this._quantity = value;
            }
        }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string CustomerCode
        {
            get
            {
                return this._customerCode;
            }
            set
            {
                this._customerCode = value;
            }
        }

        /// <summary>
        /// 贸易术语
        /// </summary>
        public string Incoterm
        {
            get
            {
                return this._incoterm;
            }
            set
            {
                this._incoterm = value;
            }
        }

        /// <summary>
        /// 币种
        /// </summary>
        public string ExchName
        {
            get
            {
                return this._exchName;
            }
            set
            {
                this._exchName = value;
            }
        }

        /// <summary>
        /// 汇率
        /// </summary>
        public decimal ExchRate
        {
            get
            {
                return this._exchRate;
            }
            set
            {
                this._exchRate = value;
            }
        }

        /// <summary>
        /// 扣减项目
        /// </summary>
        public ArrayList FreeItems
        {
            // Returns the stored list itself, so adding to it changes this voucher's items. The
            // setter replaces the list and can store null.
            get
            {
                return this._freeItems;
            }
            set
            {
                this._freeItems = value;
            }
        }

        /// <summary>
        /// 单据GUID
        /// </summary>
        public string Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        /// <summary>
        /// 单据版本号, user by 配合价格校验
        /// </summary>
        public int Version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        #region field
        /// <summary>
        /// Defaults: the date is DateTime.MinValue, codes are empty strings, numbers are 0 and
        /// FreeItems is a new empty list. Unset properties therefore read as empty rather than null
        /// unless a caller assigns null.
        /// </summary>
        private DateTime _businessDate = DateTime.MinValue;
        private string _mainComUnitCode = string.Empty;
        private string _saleComUnitCode = string.Empty;
        private string _inventoryCode = string.Empty;
        private decimal _quantity;
        private string _customerCode = string.Empty;
        private string _incoterm = string.Empty;
        private string _exchName = string.Empty;
        private decimal _exchRate;
        private ArrayList _freeItems = new ArrayList();
        private string _guid = string.Empty;
        private int _version;
        #endregion
    }

    /// <summary>
    /// 单价批量校验请求中的单据信息
    /// </summary>
    [Serializable]
    public class PriceCheckVoucherInfo : VoucherInfo
    {
        /// <summary>
        /// Unit price to verify, added to the inherited header fields; defaults to 0.
        /// </summary>
        private decimal _price;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = value;
            }
        }
    }

}
