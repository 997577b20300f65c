namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// 常量定义类
    /// </summary>
    internal class ConstDef
    {
        #region 数据表常量
        /// <summary>
        /// ATP规则主表 
        /// </summary>
        public const string DataTable_ATP = "ATPRule";
        /// <summary>
        /// 计划代号表 
        /// </summary>
        public const string DataTable_PlanCode = "PlanCode";
        /// <summary>
        /// 计划项目表 
        /// </summary>
        public const string DataTable_PlanProject = "PlanProject";
        /// <summary>
        /// 需求预测主表 
        /// </summary>
        public const string DataTable_Forecast = "Forecast";
        /// <summary>
        /// 需求预测子表 
        /// </summary>
        public const string DataTable_ForecastDetail = "ForecastDetail";
        /// <summary>
        /// 需求预测子表 
        /// </summary>
        public const string DataTable_ForecastData = "ForecastData";
        /// <summary>
        /// 预测版本表
        /// </summary>
        public const string DataTable_ForecastVersion = "ForecastVs"; 
        /// <summary>
        /// MPS参数表 
        /// </summary>
        public const string DataTable_Parameter = "Parameter";
        /// <summary>
        /// 时间段主表 
        /// </summary>
        public const string DataTable_TimeBucket = "TimeBucket";
        /// <summary>
        /// 时间段子表 
        /// </summary>
        public const string DataTable_TimeBucketDetail = "TimeBucketD";
        /// <summary>
        /// 时界表 
        /// </summary>
        public const string DataTable_TimeFence = "TimeFence";
        /// <summary>
        /// 时界子表 
        /// </summary>
        public const string DataTable_TimeFenceDetail = "TimeFenced";
        /// <summary>
        /// 预计算
        /// </summary>
        public const string DataTable_NetDemand = "NetDemand";

        #endregion

        #region 单据类型常量
        /// <summary>
        /// ATP规则单据类型 
        /// </summary>
        public const string VoucherType_ATP = "mps_atp";
        /// <summary>
        /// 计划代号单据类型 
        /// </summary>
        public const string VoucherType_PlanCode = "mps_plancode";
        /// <summary>
        /// 计划项目单据类型 
        /// </summary>
        public const string VoucherType_PlanProject = "mps_planproject";
        /// <summary>
        /// 需求预测单据类型 
        /// </summary>
        public const string VoucherType_Forecast = "mps_forecast";
        /// <summary>
        /// 需求预测子表主键类型
        /// </summary>
        public const string VoucherType_ForecastDetail = "mps_forecastdetail";
        /// <summary>
        /// 需求预测主键类型
        /// </summary>
        public const string VoucherType_ForecastData = "mps_forecastdata";
        /// <summary>
        /// 预测版本表
        /// </summary>
        public const string VoucherType_ForecastVersion = "mps_forecastvs"; 
        /// <summary>
        /// MPS参数单据类型 
        /// </summary>
        public const string VoucherType_Parameter = "mps_parameter";
        /// <summary>
        /// 时间段单据类型 
        /// </summary>
        public const string VoucherType_TimeBucket = "mps_timebucket";
        /// <summary>
        /// 时间段细表单据类型
        /// </summary>
        public const string VoucherType_TimeBucketDetail = "mps_timebucketd";
        /// <summary>
        /// 时界单据类型 
        /// </summary>
        public const string VoucherType_TimeFence = "mps_timefence";
        /// <summary>
        /// 时界细表单据类型
        /// </summary>
        public const string VoucherType_TimeFenceDetail = "mps_timefenced";
        /// <summary>
        /// 预计算
        /// </summary>
        public const string VoucherType_NetDemand = "mps_netdemand";
        #endregion

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ConstDef()
        { }
    }
}
