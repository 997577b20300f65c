/*
 * A CollectionBase list of PriceArchiveDetailItem results. Add appends to the inherited inner
 * List, and the other members come from CollectionBase.
 */
using System.Collections.Generic;
using SelsaRo.U8.EX.Framework.DataModel;
using System.Collections;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 价格数据校验结果集
    /// </summary>
    public class PriceValidateResult : CollectionBase
    {
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="obj"></param>
        public void Add(PriceArchiveDetailItem obj)
        {
            List.Add(obj);
        }
    }
}
