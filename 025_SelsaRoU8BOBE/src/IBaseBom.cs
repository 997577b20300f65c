/*
 * Gives BOM entities a common read-only way to reach their BaseBom.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
namespace SelsaRo.U8.BO.BE
{
    public interface IBaseBom
    {
        BaseBom Bom { get;} //二层对象，子件集合。
    }
}
