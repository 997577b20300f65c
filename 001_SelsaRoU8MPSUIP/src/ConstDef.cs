namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// Summary description for ConstDef.
    /// </summary>
    internal class ConstDef
    {
        /// <summary>
        /// Module name passed to the DPBill base constructor by MP01002; the screen classes share
        /// this one value.
        /// </summary>
        public const string ModuleName = "MPS";
        /// <summary>
        /// Schema names come in Head/Detail pairs; _ApplyHeadXmlSchemaAndData and
        /// _ApplyDetailXmlSchemaAndData return them beside the generated data XML, so a rename must
        /// match the schema the view holds under that name.
        /// </summary>
        public const string MP01002_HeadUIPSchema = "MP01002Head";
        public const string MP01002_DetailUIPSchema = "MP01002Detail";
        public const string MP01003_HeadUIPSchema = "MP01003Head";
        public const string MP01003_DetailUIPSchema = "MP01003Detail";
        public const string MP04006_HeadUIPSchema = "MP04006Head";
        public const string MP04006_DetailUIPSchema = "MP04006Detail";
        /// <summary>
        /// Views that take a single schema have no Head/Detail suffix; the value is the bare view
        /// code.
        /// </summary>
        public const string MP01005_UIPSchema = "MP01005"; //第三层主生产计划查看UIP
        public const string MP01004_UIPSchema = "MP01004"; //第一层主生产计划查看UIP
        /// <summary>
        /// The Process schemas also carry only the bare code, with no Head/Detail split.
        /// </summary>
        public const string MP03001_Process_UIPSchema = "MP03001";
        public const string MP04001_Process_UIPSchema = "MP04001";
        public const string MP04004_Process_UIPSchema = "MP04004";

        #region 物料需求计划查看定义
        /// <summary>
        /// 物料需求计划查看 HeadUIPSchema
        /// </summary>
        public const string MP02001_HeadUIPSchema = "MP02001Head";
        /// <summary>
        /// 物料需求计划查看 DetailUIPSchema
        /// </summary>
        public const string MP02001_DetailUIPSchema = "MP02001Detail";
        #endregion
        #region 计划订单下达层级明细展现
        /// <summary>
        /// 计划订单下达层级明细展现 HeadUIPSchema
        /// </summary>
        public const string MP02002_HeadUIPSchema = "MP02002Head";
        /// <summary>
        /// 计划订单下达层级明细展现 DetailUIPSchema
        /// </summary>
        public const string MP02002_DetailUIPSchema = "MP02002Detail";
        #endregion
        #region 生产计划详细查看
        /// <summary>
        /// 生产计划详细查看 HeadUIPSchema
        /// </summary>
        public const string MP03003_HeadUIPSchema = "MP03003Head";
        /// <summary>
        /// 生产计划详细查看 DetailUIPSchema
        /// </summary>
        public const string MP03003_DetailUIPSchema = "MP03003Detail";   
        #endregion
        #region 生产计划辅助查询
        /// <summary>
        /// 生产计划辅助查询 HeadUIPSchema
        /// </summary>
        public const string MP03002_HeadUIPSchema = "MP03002Head";
        /// <summary>
        /// 生产计划辅助查询 DetailUIPSchema
        /// </summary>
        public const string MP03002_DetailUIPSchema = "MP03002Detail";   
        #endregion
        #region 生产订单需求展现
        /// <summary>
        /// 生产订单需求展现 HeadUIPSchema
        /// </summary>
        public const string MP03004_HeadUIPSchema = "MP03004Head";
        /// <summary>
        /// 生产订单需求展现 DetailUIPSchema
        /// </summary>
        public const string MP03004_DetailUIPSchema = "MP03004Detail";   
        #endregion
        #region 物料需求分析
        /// <summary>
        /// 物料需求分析 HeadUIPSchema
        /// </summary>
        public const string MP03005_HeadUIPSchema = "MP03005Head";
        /// <summary>
        /// 物料需求分析 DetailUIPSchema
        /// </summary>
        public const string MP03005_DetailUIPSchema = "MP03005Detail";   
        #endregion

        #region 工序加工能力需求计划查看
        /// <summary>
        /// 工序加工能力需求计划查看 HeadUIPSchema
        /// </summary>
        public const string MP04002_HeadUIPSchema = "MP04002Head";
        /// <summary>
        /// 工序加工能力需求计划查看 DetailUIPSchema
        /// </summary>
        public const string MP04002_DetailUIPSchema = "MP04002Detail";
        /// <summary>
        /// 工序加工能力需求计划查看综合视角 HeadUIPSchema
        /// </summary>
        public const string MP04002_Total_HeadUIPSchema = "MP04002Head_Total";
        /// <summary>
        /// 工序加工能力需求计划查看综合视角 DetailUIPSchema
        /// </summary>
        public const string MP04002_Total_DetailUIPSchema = "MP04002Detail_Total";
        /// <summary>
        /// 工序加工能力需求计划查看详细视角 HeadUIPSchema
        /// </summary>
        public const string MP04002_Detail_HeadUIPSchema = "MP04002Head_Detail";
        /// <summary>
        /// 工序加工能力需求计划查看详细视角 DetailUIPSchema
        /// </summary>
        public const string MP04002_Detail_DetailUIPSchema = "MP04002Detail_Detail";
        #endregion
        #region 工序加工能力需求计划下达层级明细查看
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看 HeadUIPSchema
        /// </summary>
        public const string MP04003_HeadUIPSchema = "MP04003Head";
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看 DetailUIPSchema
        /// </summary>
        public const string MP04003_DetailUIPSchema = "MP04003Detail";
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看综合视角 HeadUIPSchema
        /// </summary>
        public const string MP04003_Total_HeadUIPSchema = "MP04003Head_Total";
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看综合视角 DetailUIPSchema
        /// </summary>
        public const string MP04003_Total_DetailUIPSchema = "MP04003Detail_Total";
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看详细视角 HeadUIPSchema
        /// </summary>
        public const string MP04003_Detail_HeadUIPSchema = "MP04003Head_Detail";
        /// <summary>
        /// 工序加工能力需求计划下达层级明细查看详细视角 DetailUIPSchema
        /// </summary>
        public const string MP04003_Detail_DetailUIPSchema = "MP04003Detail_Detail";
        #endregion

        #region 工序加工能力需求日常查看
        /// <summary>
        /// 工序加工能力需求日常查看 HeadUIPSchema
        /// </summary>
        public const string MP04005_HeadUIPSchema = "MP04005Head";
        /// <summary>
        /// 工序加工能力需求日常查看 DetailUIPSchema
        /// </summary>
        public const string MP04005_DetailUIPSchema = "MP04005Detail";
        #endregion

        #region 关键设备瓶颈计划展现
        /// <summary>
        /// 关键设备瓶颈计划展现 HeadUIPSchema
        /// </summary>
        public const string MP04008_HeadUIPSchema = "MP04008Head";
        /// <summary>
        /// 关键设备瓶颈计划展现 DetailUIPSchema
        /// </summary>
        public const string MP04008_DetailUIPSchema = "MP04008Detail";
        #endregion
        /// <summary>
        /// Private constructor: the class only holds constants and is never instantiated.
        /// </summary>
        private ConstDef() { }
    }
}
