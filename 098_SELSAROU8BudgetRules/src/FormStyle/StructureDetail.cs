/*
 * A header entry holding a Code, a Name and ordered column values, each read back by the position
 * at which AddColumnValue added it. IsSum is true when Code contains SumCode anywhere. ItemDetail
 * adds the collection of targets linked to an item.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
    /// <summary>
    /// 结构明细值对象。
    /// </summary>
    public class StructureDetail
    {
        private string code;
        private string name;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual bool IsSum
        {
            get
            {
                // A null code throws here; PeriodDetail overrides this test with its own rule.
                if (code.IndexOf(ConstData.SumCode) > -1) //若果code为 '' 关键字则为合计
                    return true;
                else
                    return false;
            }
        }

        private System.Collections.ArrayList columnValues = new System.Collections.ArrayList();

        public StructureDetail()
        {
        }

        /// <summary>
        /// 增加样表列字段值
        /// </summary>
        /// <param name="columnValue"></param>
        public void AddColumnValue(string columnValue)
        {
            columnValues.Add(columnValue);
        }

        /// <summary>
        /// 取得对应列号的列值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetColumnValue(int index)
        {
            // index is the 0-based position of the matching AddColumnValue call, and an index out
            // of range throws.
            return columnValues[index].ToString();
        }
    }
    
    /// <summary>
    /// 项目明细类。
    /// </summary>
    public class ItemDetail : StructureDetail
    {
        public StructureDetailCollection TargetDetails
        {
            get { return targetDetails; }
        }

        private StructureDetailCollection targetDetails = new StructureDetailCollection();
    }
}
