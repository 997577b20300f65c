/*
 * Holds the module name MRP, which the page classes pass to their base constructors, and the
 * schema names used to tag query data, such as MQ04002_Head in MQ04002's query. The private
 * constructor keeps the class from being created.
 */
namespace SelsaRo.U8.MRP.UIP
{
    internal class ConstDef
    {
        public const string ModuleName = "MRP";
        /// <summary>
        /// MQ04001-物料运算
        /// </summary>
        public const string MQ04001_Process_UIPSchema = "MQ04001";

        /// <summary>
        /// MQ04002-物料需求运算
        /// </summary>
        public const string MQ04002_UIPSchema_Head = "MQ04002_Head";
        public const string MQ04002_UIPSchema_Detail = "MQ04002_Detail";
        /// <summary>
        /// MQ04003-物料需求查询
        /// </summary>
        public const string MQ04003_UIPSchema = "MQ04003";

        public const string MQ04003__Entry_HeadUIPSchema = "MQ04003_Entry_Head";
        public const string MQ04003__Entry_DetailUIPSchema = "MQ04003_Entry_Detail";

        /// <summary>
        /// MQ04007-物料需求计划列表
        /// </summary>
        public const string MQ04007_HeadUIPSchema = "MQ04007Head";
        public const string MQ04007_DetailUIPSchema = "MQ04007Detail";

        private ConstDef(){}
    }
}
