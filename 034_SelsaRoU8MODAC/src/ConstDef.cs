/*
 * Collects the fixed names shared by the production-order data layer: the DataSet table names, the
 * voucher-type codes paired with them, and the integer and string codes used to step through and
 * classify order records.
 */
namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// With no access modifier the class is internal to its assembly, and every member is a const
    /// read through the type name.
    /// </summary>
    class ConstDef
    {
        /// <summary>
        /// The private constructor stops callers from creating instances, since only the constants
        /// are meant to be used.
        /// </summary>
        private ConstDef()
        { }

        // 注册数据表 -- Begin

        // 参数表
        public const string DataTable_Parameter = "Parameter";

        // 主表 生产订单头表
        public const string DataTable_Order = "Order";

        // 生产订单子表
        public const string DataTable_Order_MOrderDetails = "MOrderDetails";

        // 生产订单子表
        public const string DataTable_Order_RemOrderDetails = "RemOrderDetails";

        // 生产完工入库单子表
        public const string DataTable_Order_MoAllocates = "MoAllocates";

        // 生产类型
        public const string DataTable_MoType = "MoType";

        // 配套关系
        public const string DataTable_PartProLine = "PartProline";

        // 配套关系详细表
        public const string DataTable_PartProLineDetail = "PartProlineDetail";

        // 联副产品表
        public const string DataTable_Order_MoAllocateSubs = "MoAllocateSubs";

        public const string DataTable_hyparameter = "hyparameter";
        // 注册数据表 -- End

        //单据类型
        public const string VoucherType_Parameter = "crp_parameter";
        public const string VoucherType_Order = "mom_order";
        public const string VoucherType_Order_MOrderDetails = "mom_orderdetail";
        /// <summary>
        /// This constant and VoucherType_Order_MOrderDetails hold the same string, so anything
        /// keyed on voucher type alone treats both detail tables as one.
        /// </summary>
        public const string VoucherType_Order_RemOrderDetails = "mom_orderdetail";
        public const string VoucherType_Order_MoAllocates = "mom_moallocate";
        public const string VoucherType_MoType = "mom_motype";
        public const string VoucherType_PartProLine = "mom_partproline";
        public const string VoucherType_PartProLineDetail = "mom_partprolinedetail";
        public const string VoucherType_Order_MoAllocateSubs = "mom_moallocatesub";

        /// <summary>
        /// Table names and voucher types come in matching pairs, for example DataTable_Order
        /// "Order" with VoucherType_Order "mom_order"; DACMom.GetMOMOrderDsH fills a table
        /// literally named "Order", the same value as DataTable_Order.
        /// </summary>
        public const string VoucherType_hyparameter = "hy_parameter";

        //记录标识
        //当前
        public const int MoId_Navigation_Current = 0;
        //第一条
        public const int MoId_Navigation_First = 1;
        //上一条
        public const int MoId_Navigation_Prev = 2;
        //下一条
        public const int MoId_Navigation_Next = 3;
        //最后一条
        public const int MoId_Navigation_Last = 4;

        //未定义
        public const string MoId_Navigation_NA = "NA";

        //一般单表
        public const string MoId_Navigation_OP = "OP";

        //完工入库单
        public const string MoId_Navigation_MOrder = "1";

        //退货检验单
        public const string MoId_Navigation_RemOrder = "2";


    }
}
