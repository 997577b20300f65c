/*
 * Carries a code record made of a class name, a code and a code name, and makes it available for
 * sorting through ISortItem.
 */
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    public class Code : SELSARO.U8.Budget.SystemFramework.ISortItem
    {
        public Code()
        {
        }

        private string mcclass_engl;
        private string mccode;
        private string mccode_name;

        public string cclass_engl
        {
            set
            {
                mcclass_engl = value;
            }
            get
            {
                return mcclass_engl;
            }
        }

        public string ccode
        {
            set
            {
                mccode = value;
            }
            get
            {
                return mccode;
            }
        }

        public string ccode_name
        {
            set
            {
                mccode_name = value;
            }
            get
            {
                return mccode_name;
            }
        }

        /// <summary>
        /// SortItemCode and SortItemName are read-only views over ccode and ccode_name that return
        /// the current field values, so changing either field after the item is placed changes what
        /// sorting sees.
        /// </summary>
        public string SortItemCode
        {
            get
            {
                return this.ccode;
            }
        }

        public string SortItemName
        {
            get
            {
                return this.ccode_name;
            }
        }
    }
}
