/*
 * Declares fetching reference source data by key and filter, optionally showing all.
 */
using System.Data;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 该类主要是参照的接口部分，参照实现类的方法用
    /// </summary>
    public interface IReferBO
    {
        DataSet GetReferSourceData(string mckey, string filterString, bool showAll);
    }
}
