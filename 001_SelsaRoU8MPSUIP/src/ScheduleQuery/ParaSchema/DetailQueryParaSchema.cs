/*
 * Typed counterpart of the base Hashtable unwrapping, for detail query parameters passed between
 * screens.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema
{
    /// <summary>
    /// [类]明细查询参数结构
    /// </summary>
    public class DetailQueryParaSchema : ParaSchemaBase
    {
        /// <summary>
        /// [无参构造方法]
        /// </summary>
        public DetailQueryParaSchema() : base() { }

        /// <summary>
        /// (静态方法) 从Hashtable中获取DetailQueryParaSchema对象
        /// </summary>
        /// <param name="ht">Hashtable</param>
        /// <returns>DetailQueryParaSchema</returns>
        public static new DetailQueryParaSchema GetHashPara(Hashtable ht)
        {
            DetailQueryParaSchema psb = null;
            if (ht.Contains("ParaSchema"))
            {
                // Null when the key is absent; a stored object that is not a
                // DetailQueryParaSchema, such as a plain ParaSchemaBase, throws
                // InvalidCastException.
                psb = (DetailQueryParaSchema)ht["ParaSchema"];
            }

            return psb;
        } 
    }
}
