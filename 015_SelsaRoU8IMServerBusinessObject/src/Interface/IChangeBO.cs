/*
 * Declares a single check of whether a document, passed as a DataSet, may be changed.
 */
using System.Data;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    public interface IChangeBO
    {
        /// <summary>
        /// 是否可以变更 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool CanChange(DataSet data);
    }
}
