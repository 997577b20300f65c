/*
 * A mutable description of one list grid column: key, caption, width, alignment, sort text,
 * visibility, statistic settings, format, position, fixed state and an enum-type string. Each
 * value sits in a backing field behind a plain get/set property, with no validation and nothing
 * that reacts when a value changes.
 */
using System.Collections.Generic;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.Columns
{
    public class GridColumnInfo
    {
        #region 定义变量

        /// <summary>
        /// The string fields start as empty strings, not null, so callers can call Trim or compare
        /// with "" on a new instance without a null check.
        /// </summary>
        private string _key = "";
        private string _caption = "";
        /// <summary>
        /// A new column is 50 wide, left aligned, hidden, without statistics and at position 0
        /// until its properties are set.
        /// </summary>
        private int _width = 50;
        private ColumnAlignEnum _align = ColumnAlignEnum.LEFT;
        private string _order = "";
        private bool _visible = false;
        private bool _needStatistic = false;
        private string _statisticType = "";
        private string _format = "";
        private int _position = 0;
        private bool _fixed = false;
        private string _enumTypeString = "";

        #endregion

        #region 定义属性

        /// <summary>
        /// 列关键字。
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 列标题。
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// 列宽度。
        /// </summary>
        public int Width
        {
            get { return _width; }
            // Any int is stored as given, including zero or negative widths; no range is enforced
            // here.
            set { _width = value; }
        }

        /// <summary>
        /// 对齐方式。
        /// </summary>
        public ColumnAlignEnum Align
        {
            get { return _align; }
            set { _align = value; }
        }

        /// <summary>
        /// 排序信息。
        /// </summary>
        public string Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        /// 需要统计。
        /// </summary>
        public bool NeedStatistic
        {
            get { return _needStatistic; }
            set { _needStatistic = value; }
        }

        /// <summary>
        /// 统计值类型。
        /// </summary>
        public string StatisticType
        {
            get { return _statisticType; }
            set { _statisticType = value; }
        }

        /// <summary>
        /// 可见。
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// 格式化方式。
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// 固定列
        /// </summary>
        public bool Fixed
        {
            get { return _fixed; }
            set { _fixed = value; }
        }

        /// <summary>
        /// 定类信息
        /// </summary>
        public string EnumTypeString
        {
            get { return _enumTypeString; }
            set { _enumTypeString = value; }
        }

        #endregion

        /// <summary>
        /// 对齐枚举
        /// </summary>
        public enum ColumnAlignEnum
        {
            /// <summary>
            /// The members carry explicit values 1, 4 and 7, so reordering or inserting members
            /// does not change the numbers of the existing ones.
            /// </summary>
            LEFT = 1,
            CENTER = 4,
            RIGHT = 7
        }
    }
}
