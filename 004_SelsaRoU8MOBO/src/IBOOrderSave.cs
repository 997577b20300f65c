/*
 * Declares the save and automatic document-number update operations that order business objects
 * expose.
 */
using System.Data;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.BO
{
    public interface IBOOrderSave
    {
        DataSet Save(DataSet ds);
        void UpdateAutoDocNo(AutoDocNoGenerateParam param, int[] ids, string[] docNo);
        void UpdateAutoDocNo(AutoDocNoGenerateParam param);
    }
}
