/*
 * Declares a submit operation and its reversal, both taking the document as a DataSet.
 */
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 该类主要是保存付款申请单与其他单据的关系，例如 付款申请单与格生成筹资事项单之间的关系
    /// </summary>
    public interface ISubmitBO
    {
        void DoSubmit(DataSet data);
        void UnDoSubmit(DataSet data);
    }
}
