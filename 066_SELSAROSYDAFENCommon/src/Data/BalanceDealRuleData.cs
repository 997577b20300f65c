/*
 * Holds balance-difference rules in a single serializable table named BalanceDealRule, built on
 * DataBase. The parameterless constructor creates that table with ten typed columns, and the
 * serialization constructor only passes its arguments to the base. The public constants give
 * callers the table name and column names, so they can reach rows without repeating string
 * literals.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>平衡差异规则表</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class BalanceDealRuleData : DataBase
    {
        /// <summary>数据表</summary>
        public const string BALANCEDEALRULE_TABLE = "BalanceDealRule";
        /// <summary>规则ID</summary>
        public const string RULEID = "RuleID";
        /// <summary>样表ID</summary>
        public const string SAMPLEID = "SampleID";
        /// <summary>实例ID</summary>
        public const string INSTANCEID = "InstanceID";
        /// <summary>对方单位编码</summary>
        public const string FIRMCODE = "FirmCode";
        /// <summary>抵销项目ID</summary>
        public const string ELIMINATIONRELATEID = "EliminationRelateID";
        /// <summary>抵销项目名称</summary>
        public const string ELIMINATIONRELATENAME = "EliminationRelateName";
        /// <summary>最重要的单位编码</summary>
        public const string PRIORITYFIRMCODE = "PriorityFirmCode";
        /// <summary>最重要的单位名称</summary>
        public const string PRIORITYFIRMNAME = "PriorityFirmName";
        /// <summary>差异处理规则</summary>
        public const string BALANCERULE = "BalanceRule";
        /// <summary>报表/变动表类型</summary>
        public const string ISINCLUDE = "IsInclude";

        /// <summary> 构造函数 </summary>
        public BalanceDealRuleData()
            : base()
        {
            //creat the tables for some typed datasets
            BuildDataTables();
        }

        /// <summary>
        /// Deserialization constructor: it skips BuildDataTables, so this constructor creates no
        /// table.
        /// </summary>
        public BalanceDealRuleData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Creates the table, adds its columns in a fixed order, and then attaches it to this
        /// instance.
        /// </summary>
        private void BuildDataTables()
        {
            System.Data.DataTable dtDefine = new System.Data.DataTable(BalanceDealRuleData.BALANCEDEALRULE_TABLE);
            System.Data.DataColumnCollection cols = dtDefine.Columns;

            // The ID columns are int, and the codes, names, rule and IsInclude are strings, so
            // values read from them must be cast to match.
            cols.Add(BalanceDealRuleData.RULEID, typeof(int));
            cols.Add(BalanceDealRuleData.SAMPLEID, typeof(int));
            cols.Add(BalanceDealRuleData.INSTANCEID, typeof(int));
            cols.Add(BalanceDealRuleData.FIRMCODE, typeof(string));
            cols.Add(BalanceDealRuleData.ELIMINATIONRELATEID, typeof(int));
            cols.Add(BalanceDealRuleData.ELIMINATIONRELATENAME, typeof(string));
            cols.Add(BalanceDealRuleData.PRIORITYFIRMCODE, typeof(string));
            cols.Add(BalanceDealRuleData.PRIORITYFIRMNAME, typeof(string));
            cols.Add(BalanceDealRuleData.BALANCERULE, typeof(string));
            cols.Add(BalanceDealRuleData.ISINCLUDE, typeof(string));

            // The table is added only after every column is defined, so it reaches Tables with its
            // full schema.
            this.Tables.Add(dtDefine);
        }


    }
}
