/*
 * Extends the detail parameters with a time bucket item for total demand queries, unwrapped from
 * the same ParaSchema Hashtable key.
 */
using System.Collections;

using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema
{
    /// <summary>
     /// [类]需求合计查询参数结构
     /// </summary>
    public class TotalQueryParaSchema : DetailQueryParaSchema
    {
        /// <summary>
        /// [成员变量]时界引用项
        /// </summary>
        private TimeBucketRefItem _TbItem;

        /// <summary>
        /// [无参构造方法]
        /// </summary>
        public TotalQueryParaSchema() : base() { }

        /// <summary>
        /// [成员属性]时界引用项
        /// </summary>
        public TimeBucketRefItem TimeBucketItem
        {
            get { return _TbItem; }
            set { _TbItem = value; }
        }

        /// <summary>
        /// (静态方法) 从Hashtable中获取TotalQueryParaSchema对象
        /// </summary>
        /// <param name="ht">Hashtable</param>
        /// <returns>TotalQueryParaSchema</returns>
        public static new TotalQueryParaSchema GetHashPara(Hashtable ht)
        {
            // Delegates to the base lookup and then casts; a missing key gives null, while a
            // stored object of another schema type, such as a DetailQueryParaSchema, throws
            // InvalidCastException.
            ParaSchemaBase psb = ParaSchemaBase.GetHashPara(ht);
            if (psb == null)
            {
                return null;
            }
            else
            {
                return (TotalQueryParaSchema)psb;
            }
        } 
    }
}
