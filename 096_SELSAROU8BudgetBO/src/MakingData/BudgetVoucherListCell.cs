/*
 * Defines a DataSet with one table, BudgetVoucherListCell, for voucher header rows on budget
 * forms. A row holds the voucher ID, form code, voucher date, version code, three caliber
 * key/value pairs, ten custom header items, the organizer, submitter and auditor, a state, two
 * flags and the item code. The constants give the column names, and the constructor builds the
 * table so a new instance is ready to take rows.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
    /// <summary>
    /// 单据头显示信息,预算版
    /// </summary>
    public class BudgetVoucherListCell : DataSet
    {
        /// <summary>
        /// 表名
        /// </summary>
        public const string TableName = "BudgetVoucherListCell";

        #region 字段
        /// <summary>
        /// ID
        /// </summary>
        public const string BudgetVoucherID_Field = "cBudgetVoucherID";
        /// <summary>
        /// 表单
        /// </summary>
        public const string FormCode_Field = "cFormCode";
        /// <summary>
        /// 单据日期
        /// </summary>
        public const string VoucherDate_Field = "cVoucherDate";
        /// <summary>
        /// 版本号
        /// </summary>
        public const string Version_Field = "cVersionCode";
        /// <summary>
        /// 版本名称
        /// </summary>
        public const string VersionName_Field = "cVersionName";

        /// <summary>
        /// 口径关键1
        /// </summary>
        public const string CaliberKey1_Field = "cCaliberKey1";
        /// <summary>
        /// 口径值1
        /// </summary>
        public const string CaliberCode1_Field = "cCaliberCode1";
        /// <summary>
        /// 口径关键2
        /// </summary>
        public const string CaliberKey2_Field = "cCaliberKey2";
        /// <summary>
        /// 口径值2
        /// </summary>
        public const string CaliberCode2_Field = "cCaliberCode2";
        /// <summary>
        /// 口径关键3
        /// </summary>
        public const string CaliberKey3_Field = "cCaliberKey3";
        /// <summary>
        /// 口径值3
        /// </summary>
        public const string CaliberCode3_Field = "cCaliberCode3";

        /// <summary>
        /// 表头项目1
        /// </summary>
        public const string HeadCustomItem1_Field = "cHeadCustomItem1";
        /// <summary>
        /// 表头项目2
        /// </summary>
        public const string HeadCustomItem2_Field = "cHeadCustomItem2";
        /// <summary>
        /// 表头项目3
        /// </summary>
        public const string HeadCustomItem3_Field = "cHeadCustomItem3";
        /// <summary>
        /// 表头项目4
        /// </summary>
        public const string HeadCustomItem4_Field = "cHeadCustomItem4";
        /// <summary>
        /// 表头项目5
        /// </summary>
        public const string HeadCustomItem5_Field = "cHeadCustomItem5";
        /// <summary>
        /// 表头项目6
        /// </summary>
        public const string HeadCustomItem6_Field = "cHeadCustomItem6";
        /// <summary>
        /// 表头项目7
        /// </summary>
        public const string HeadCustomItem7_Field = "cHeadCustomItem7";
        /// <summary>
        /// 表头项目8
        /// </summary>
        public const string HeadCustomItem8_Field = "cHeadCustomItem8";
        /// <summary>
        /// 表头项目9
        /// </summary>
        public const string HeadCustomItem9_Field = "cHeadCustomItem9";
        /// <summary>
        /// 表头项目10
        /// </summary>
        public const string HeadCustomItem10_Field = "cHeadCustomItem10";

        /// <summary>
        /// 制单人
        /// </summary>
        public const string Organizer_Field = "cOrganizer";
        /// <summary>
        /// 提交人
        /// </summary>
        public const string Submitter_Field = "cSubmitter";
        /// <summary>
        /// 审核人
        /// </summary>
        public const string Auditor_Field = "cAuditor";
        /// <summary>
        /// 状态 0未提交1提交未审2已审3批准
        /// </summary>
        public const string iState_Field = "iState";
        /// <summary>
        /// 是否只读
        /// </summary>
        public const string bReadOnly_Field = "bReadOnly";
        /// <summary>
        /// 记录可编辑状态EEE
        /// </summary>
        public const string bInput_Field = "bInput";
        /// <summary>
        /// 预算项目
        /// </summary>
        public const string cItemCode_Field = "cItemCode";

        #endregion 字段

        /// <summary>
        /// 构造函数
        /// </summary>
        public BudgetVoucherListCell()
        {
            // The table exists as soon as the object is created; running BuildDataTables a second
            // time would throw DuplicateNameException, because a table with this name would
            // already be in Tables.
            BuildDataTables();
        }


        /// <summary>
        /// 构造结构
        /// </summary>
        private void BuildDataTables()
        {
            // No column gets a default value, so every column of a new row starts as DBNull until
            // it is assigned.
            DataTable dt = new DataTable(TableName);
            DataColumnCollection dcs = dt.Columns;
            dcs.Add(BudgetVoucherID_Field, typeof(string));
            dcs.Add(FormCode_Field, typeof(string));
            // The voucher date is a DateTime column although its name starts with c like the
            // string columns, so assigned values must convert to DateTime.
            dcs.Add(VoucherDate_Field, typeof(DateTime));
            dcs.Add(Version_Field, typeof(string));
            // Each caliber key is added directly before its value for 1, 2 and 3, and this order
            // fixes their positions in ItemArray.
            dcs.Add(CaliberKey1_Field, typeof(string));
            dcs.Add(CaliberCode1_Field, typeof(string));
            dcs.Add(CaliberKey2_Field, typeof(string));
            dcs.Add(CaliberCode2_Field, typeof(string));
            dcs.Add(CaliberKey3_Field, typeof(string));
            dcs.Add(CaliberCode3_Field, typeof(string));
            // Ten custom header columns follow, all strings, in numeric order.
            dcs.Add(HeadCustomItem1_Field, typeof(string));
            dcs.Add(HeadCustomItem2_Field, typeof(string));
            dcs.Add(HeadCustomItem3_Field, typeof(string));
            dcs.Add(HeadCustomItem4_Field, typeof(string));
            dcs.Add(HeadCustomItem5_Field, typeof(string));
            dcs.Add(HeadCustomItem6_Field, typeof(string));
            dcs.Add(HeadCustomItem7_Field, typeof(string));
            dcs.Add(HeadCustomItem8_Field, typeof(string));
            dcs.Add(HeadCustomItem9_Field, typeof(string));
            dcs.Add(HeadCustomItem10_Field, typeof(string));
            dcs.Add(Organizer_Field, typeof(string));
            dcs.Add(Submitter_Field, typeof(string));
            dcs.Add(Auditor_Field, typeof(string));
            // The state is a string column, so its codes 0 to 3 are stored and compared as text,
            // for example "2" rather than 2.
            dcs.Add(iState_Field, typeof(string));
            // ReadOnly and Input are bool columns with no default, so an unset cell holds DBNull,
            // and a direct cast of it to bool throws InvalidCastException.
            dcs.Add(bReadOnly_Field, typeof(bool));
            dcs.Add(bInput_Field, typeof(bool));
            dcs.Add(cItemCode_Field, typeof(string));


            // The finished table is added last, so after construction the DataSet holds exactly
            // this one table.
            this.Tables.Add(dt);
        }
    }
}
