using System.Data;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 构成关系集
    /// </summary>
    public class ConstituteTable:System.Data.DataTable
    {
        /// <summary>
        /// 构成关系主体id标识
        /// </summary>
        public const string id = "id";
        /// <summary>
        /// 栏目代码
        /// </summary>
        public const string ItemCode = "ItemCode";
        /// <summary>
        /// 体代码
        /// </summary>
        public const string TargetCode = "TargetCode";
        /// <summary>
        /// 口径1键
        /// </summary>
        public const string CaliberKey1 = "CaliberKey1";
        /// <summary>
        /// 口径1代码
        /// </summary>
        public const string CaliberCode1 = "CaliberCode1";
        /// <summary>
        /// 口径2键
        /// </summary>
        public const string CaliberKey2 = "CaliberKey2";
        /// <summary>
        /// 口径2代码
        /// </summary>
        public const string CaliberCode2 = "CaliberCode2";
        /// <summary>
        /// 口径3键
        /// </summary>
        public const string CaliberKey3 = "CaliberKey3";
        /// <summary>
        /// 口径3代码
        /// </summary>
        public const string CaliberCode3 = "CaliberCode3";
        /// <summary>
        /// 周期类型
        /// </summary>
        public const string PeriodType = "PeriodType";
        /// <summary>
        /// 时区
        /// </summary>
        public const string Period = "Period";
        /// <summary>
        /// 有效性
        /// </summary>
        public const string bValid = "bValid";    
        /// <summary>
        /// 是否动态调整
        /// </summary>
        public const string bDynamic = "bDynamic";
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConstituteTable()
        {
            // Columns are defined at construction so the named constants can be used as soon as
            // the table exists.
            BuildTable();
        }
        /// <summary>
        /// 生成构成关系表结构
        /// </summary>
        private void BuildTable()
        {          
            // Clearing first means the schema is always exactly the list below, even if the method
            // runs again.
            this.Columns.Clear();
            this.Columns.Add(id, typeof(string));
            this.Columns.Add(ItemCode, typeof(string));
            this.Columns.Add(TargetCode, typeof(string));
            this.Columns.Add(CaliberKey1, typeof(string));
            this.Columns.Add(CaliberCode1, typeof(string));
            this.Columns.Add(CaliberKey2, typeof(string));
            this.Columns.Add(CaliberCode2, typeof(string));
            this.Columns.Add(CaliberKey3, typeof(string));
            this.Columns.Add(CaliberCode3, typeof(string));
            // PeriodType and Period are typed short, so values outside Int16 range fail when
            // assigned.
            this.Columns.Add(PeriodType, typeof(short));
            this.Columns.Add(Period, typeof(short));
            // The bValid constant has no column here; only bDynamic is added, and it defaults to
            // false for new rows.
            this.Columns.Add(bDynamic, typeof(bool));
            this.Columns[bDynamic].DefaultValue = false;
        }

        public string GetXml()
        {
            DataSet ds = new DataSet();
            // A DataTable can belong to only one DataSet, so a copy is added to leave this table
            // free of the temporary set.
            ds.Tables.Add(this.Copy());
            return ds.GetXml();
        }
    }



    
}
