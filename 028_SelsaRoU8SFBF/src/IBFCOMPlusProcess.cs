/*
 * Declares the two COM+ entry points for deleting and saving operation transfers, on top of the
 * context container contract.
 */
using System.Data;
using System.EnterpriseServices;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.Common;
namespace SelsaRo.U8.SF.BF
{
    public interface IBFCOMPlusProcess : IContextContainer
    {
        bool DeleteTransform(int Id, DataSet sds);
        IServiceReturn OpTransFormSave(IPersistParameterBase param);
    }
}
