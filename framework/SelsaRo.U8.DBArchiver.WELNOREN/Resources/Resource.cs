/*
 * Gives static, culture-aware access to the texts of the manufacturing archiving tasks. A single
 * ResourceManager over the resources named "SelsaRo.U8.DBArchiver.WELNOREN.Resources.Resource" in
 * this assembly is created on first use and reused. Each text property looks up the key equal to
 * its own name in the culture held in Culture.
 */
using System.Globalization;
using System.Resources;

namespace SelsaRo.U8.DBArchiver.WELNOREN.Resources
{
    /// <summary>The texts of the manufacturing archiving tasks (Resource.resx).</summary>
    public class Resource
    {
        /// <summary>
        /// Null until ResourceManager is first read; from then on, every lookup shares this one
        /// manager.
        /// </summary>
        private static ResourceManager __manager;
        /// <summary>
        /// Starts null, and ResourceManager.GetString with a null culture falls back to the current
        /// UI culture, so texts follow the thread until Culture is set.
        /// </summary>
        private static CultureInfo __culture;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (__manager == null) __manager = new ResourceManager("SelsaRo.U8.DBArchiver.WELNOREN.Resources.Resource", typeof(Resource).Assembly);
                return __manager;
            }
        }

        public static CultureInfo Culture
        {
            get { return __culture; }
            set { __culture = value; }
        }

        /// <summary>
        /// Every text property goes through here, so renaming a property without renaming its
        /// resource key breaks the lookup; a key not found in any culture returns null.
        /// </summary>
        private static string Get(string name)
        {
            return ResourceManager.GetString(name, __culture);
        }

        public static string MOArchiveClass_Name { get { return Get("MOArchiveClass_Name"); } }
        public static string MOConditionUC_StatusNA { get { return Get("MOConditionUC_StatusNA"); } }
        public static string MOConditionUC_StatusFM { get { return Get("MOConditionUC_StatusFM"); } }
        public static string MOConditionUC_StatusOP { get { return Get("MOConditionUC_StatusOP"); } }
        public static string MOConditionUC_StatusCL { get { return Get("MOConditionUC_StatusCL"); } }
        public static string MOConditionUC_TypeNormal { get { return Get("MOConditionUC_TypeNormal"); } }
        public static string MOConditionUC_TypeAbnormal { get { return Get("MOConditionUC_TypeAbnormal"); } }
        public static string MOConditionUC_TypeRemOrder { get { return Get("MOConditionUC_TypeRemOrder"); } }
        public static string MOTask_Begin { get { return Get("MOTask_Begin"); } }
        public static string MOTask_Total { get { return Get("MOTask_Total"); } }
        public static string MOTask_Delete { get { return Get("MOTask_Delete"); } }
        public static string MOTask_End { get { return Get("MOTask_End"); } }
        public static string MOTask_Restore_Failure { get { return Get("MOTask_Restore_Failure"); } }
        public static string MOTask_Restore_Success { get { return Get("MOTask_Restore_Success"); } }
    }
}
