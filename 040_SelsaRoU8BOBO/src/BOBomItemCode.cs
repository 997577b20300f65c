/*
 * Turns the result of a BOM item-code insertion into an optional user message. Nothing is inserted
 * unless the data layer reports item-code maintenance as enabled, and a result of zero means no
 * message. Any other result N becomes the resource "U8.BOM.N", which is thrown as a BOException
 * when N is 8710004 and returned otherwise.
 */
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.Framework.Exceptions.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.BO
{
    /// <summary>
    /// 在插入物料编码时，根据是否启用物料编码维护来进行业务逻辑的处理
    /// </summary>
    public class BOBomItemCode : BusinessObject
    {
        /// <summary>
        /// 在插入物料编码时，根据是否启用物料编码维护来进行业务逻辑的处理
        /// </summary>
        /// <param name="bomId">bomid</param>
        /// <returns>返回的标志</returns>
        public CResource InsertItemCode(int bomId)
        {
            //返回值
            int iReturn;

            //生成物料编码维护器
            DACBomItemCode dac = new DACBomItemCode();
            // Copies this object's user context to the data accessor before either of its calls
            // runs.
            UserContextHelper.TransUserContext(this, dac);

            //是否启用了物料编码维护
            if (!dac.GetInsertableFlag())
                return null;

            //插入物料编码产品
            iReturn = dac.InsertItemCode(bomId);

            // 如果为0，则表示无需弹出任何提示信息
            if (iReturn == 0)
                return null;

            // 如果为8710004，则表示插入过程中存在错误
            if (iReturn == 8710004)
                throw new BOException(CResource.CreateResource("U8.BOM." + iReturn.ToString()));
            else
                return CResource.CreateResource("U8.BOM." + iReturn.ToString());
        }
    }
}
