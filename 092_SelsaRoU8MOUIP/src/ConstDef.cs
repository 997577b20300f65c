namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// Holds only string constants that name screen schemas and entity types, so it is never
    /// instantiated; the private constructor enforces that.
    /// </summary>
    class ConstDef
    {
        #region 公共

        /// <summary>
        /// Module key passed to the screen framework; LogQuery passes the same literal to its base
        /// constructor, so the two must change together.
        /// </summary>
        public const string ModuleName = "MOM";

        /// <summary>
        /// MO01001名称
        /// </summary>
        public const string MO01001_UIPSchema = "MO01001";

        /// <summary>
        /// MO01002名称
        /// </summary>
        public const string MO01002_UIPSchema = "MO01002";

        /// <summary>
        /// MO01003BOM比较
        /// </summary>
        public const string MO01003_HeadUIPSchema = "MO01003Head";

        /// <summary>
        /// MO01003BOM比较
        /// </summary>
        public const string MO01003_DetailUIPSchema = "MO01003Detail";

        /// <summary>
        /// MO02001生产订单
        /// </summary>
        public const string MO02001_HeadUIPSchema = "MO02001Head";

        /// <summary>
        /// MO02001生产订单
        /// </summary>
        public const string MO02001_DetailUIPSchema = "MO02001Detail";

        /// <summary>
        /// MO02001生产订单单据--->生产订单分配--->生产订单
        /// </summary>
        public const string MO02001_MoAllocate_HeadUIPSchema = "MO02001_MoAllocateHead";

        /// <summary>
        /// MO02001生产订单单据--->生产订单分配
        /// </summary>
        public const string MO02001_MoAllocate_DetailUIPSchema = "MO02001_MoAllocateDetail";

        /// <summary>
        /// MO02001生产订单单据--->生产订单分配--->替代料头
        /// </summary>
        public const string MO02001_MoAllocate_SubPart_HeadUIPSchema = "MO02001_MoAllocate_SubPartHead";

        /// <summary>
        /// MO02001生产订单--->生产订单分配--->替代料体
        /// </summary>
        public const string MO02001_MoAllocate_SubPart_DetailUIPSchema = "MO02001_MoAllocate_SubPartDetail";


        /// <summary>
        /// MO02002计划订单
        /// </summary>
        public const string MO02002_HeadUIPSchema = "MO02002Head";

        /// <summary>
        /// MO02002计划订单
        /// </summary>
        public const string MO02002_DetailUIPSchema = "MO02002Detail";

        /// <summary>
        /// MO02002计划订单单据--->生产订单分配--->生产订单
        /// </summary>
        public const string MO02002_MoAllocate_HeadUIPSchema = "MO02002_MoAllocateHead";

        /// <summary>
        /// MO02002计划订单单据--->生产订单分配
        /// </summary>
        public const string MO02002_MoAllocate_DetailUIPSchema = "MO02002_MoAllocateDetail";

        /// <summary>
        /// MO02002计划订单单据--->生产订单分配--->替代料头
        /// </summary>
        public const string MO02002_MoAllocate_SubPart_HeadUIPSchema = "MO02002_MoAllocate_SubPartHead";

        /// <summary>
        /// MO02002计划订单--->生产订单分配--->替代料体
        /// </summary>
        public const string MO02002_MoAllocate_SubPart_DetailUIPSchema = "MO02002_MoAllocate_SubPartDetail";


        /// <summary>
        /// MO02003生产订单查询
        /// </summary>
        public const string MO02003_Condition = "MO02003";

        /// <summary>
        /// MO02003生产订单查询
        /// </summary>
        public const string MO02003_Entry = "MO02003_Entry";

        /// <summary>
        /// MO02004计划订单查询
        /// </summary>
        public const string MO02004_Condition = "MO02004";

        /// <summary>
        /// MO02004计划订单查询
        /// </summary>
        public const string MO02004_Entry = "MO02004_Entry";

        /// <summary>
        /// MO03001制造订单明细查询
        /// </summary>
        public const string MO03001 = "MO03001";

        /// <summary>
        /// MO03001制造订单明细查询
        /// </summary>
        public const string MO03001_CLSEntry = "MO03001_CLSEntry";

        /// <summary>
        /// MO03001制造订单明细查询
        /// </summary>
        public const string MO03001_DCLEntry = "MO03001_DCLEntry";

        /// <summary>
        /// MO03002汇总查询生产订单
        /// </summary>
        public const string MO03002_HeadUIPSchema = "MO02001Head";

        /// <summary>
        /// MO03002汇总查询生产订单
        /// </summary>
        public const string MO03002_DetailUIPSchema = "MO02001Detail";

        /// <summary>
        /// MO03002汇总查询生产订单--->生产订单分配--->生产订单
        /// </summary>
        public const string MO03002_MoAllocate_HeadUIPSchema = "MO02001_MoAllocateHead";

        /// <summary>
        /// MO03002汇总查询生产订单--->生产订单分配
        /// </summary>
        public const string MO03002_MoAllocate_DetailUIPSchema = "MO02001_MoAllocateDetail";

        /// <summary>
        /// MO03003汇总查询计划订单
        /// </summary>
        public const string MO03003_HeadUIPSchema = "MO02002Head";

        /// <summary>
        /// MO03003汇总查询计划订单
        /// </summary>
        public const string MO03003_DetailUIPSchema = "MO02002Detail";

        /// <summary>
        /// MO03003汇总查询计划订单--->生产订单分配--->生产订单
        /// </summary>
        public const string MO03003_MoAllocate_HeadUIPSchema = "MO02002_MoAllocateHead";

        /// <summary>
        /// MO03003汇总查询计划订单--->生产订单分配
        /// </summary>
        public const string MO03003_MoAllocate_DetailUIPSchema = "MO02002_MoAllocateDetail";

        /// <summary>
        /// MO04003分配查询
        /// </summary>
        public const string MO04003_Condition = "MO04003";
        #endregion

        #region ATP查询
        /// <summary>
        /// 来源单据：具体单据
        /// </summary>
        public const string ATPQuery_HeadUIPSchema = "MO02001_MoAllocate_ATPQueryHead";
        /// <summary>
        /// 来源单据：具体单据
        /// </summary>
        public const string ATPQuery_DetailUIPSchema = "MO02001_MoAllocate_ATPQueryDetail";

        /// <summary>
        /// 来源单据：生产订单 实体名称
        /// </summary>
        public const string MO_MoAllocate_EntryType_ATPQuery = @"MoAllocate_ATPQuery";
        /// <summary>
        /// 来源单据：替代料源单分配 实体名称
        /// </summary>
        public const string MO_MoAllocateSub_EntryType_ATPQuery = @"MoAllocate_ATPQuery";
        /// <summary>
        /// 来源单据：同批工单查询 实体类型
        /// </summary>
        public const string MO_EntryType_Log = @"Log";
        #endregion

        #region 工艺路线

        /// <summary>
        /// MO05001
        /// </summary>
        public const string MO05001 = "MO03001";

        /// <summary>
        /// MO非常重要
        /// </summary>
        public const string MO03005_MoAllocates_HeadUIPSchema = "MO03005_EntryObjectHead";

        /// <summary>
        /// MO非常重要
        /// </summary>
        public const string MO03005_MoAllocates_DetailUIPSchema = "MO03005_MoAllocatesDetail";
        /// <summary>
        /// MO非常重要
        /// </summary>
        public const string MO03005_MoRoutings_HeadUIPSchema = "MO03005_EntryObjectHead";

        /// <summary>
        /// MO非常重要
        /// </summary>
        public const string MO03005_MoRoutings_DetailUIPSchema = "MO03005_MoRoutingsDetail";
        #endregion

        /// <summary>
        /// Private so that the class stays a constant holder; every member is a const and needs no
        /// instance.
        /// </summary>
        private ConstDef()
        {
            // Restrict to creating class instance.
        }

    }
}
