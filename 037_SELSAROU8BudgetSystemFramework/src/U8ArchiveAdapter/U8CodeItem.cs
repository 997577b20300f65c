/*
 * An unchangeable code–name pair that returns the same two values through the ISortItem members
 * SortItemCode and SortItemName, so a U8 archive entry can be used wherever ISortItem is expected.
 */
using System;
 
namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
    /// <summary>
    /// U8档案项
    /// </summary>
    public class U8CodeItem : ISortItem
    {
        private String code;

        /// <summary>
        /// Code
        /// </summary>
        public String Code
        {
            get { return code; }
        }
        private String name;

        /// <summary>
        /// Name
        /// </summary>
        public String Name
        {
            get { return name; }
        }

        /// <summary>
        /// Values are stored as given, including null; with no setters, they cannot change after
        /// construction.
        /// </summary>
        public U8CodeItem(String code, String name)
        {
            this.code = code;
            this.name = name;
        }

        /// <summary>
        /// 档案项编码
        /// </summary>
        public String SortItemCode
        {
            get
            {
                return Code;
            }
        }

        /// <summary>
        /// 档案项名称
        /// </summary>
        public String SortItemName
        {
            get { return Name; }
        }
    }
}
