#region 备注
/********************************************************************
 * 
 * 功能描述(Descriptor)：  数据导航插件汇总工票
 * 
 *******************************************************************/
#endregion


using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Connects the navigation interface to DACWorkHrNote with data authority control switched on
    /// and the OrgTotal style, so navigation uses the FirstId, LastId, PrevId and NextId queries.
    /// </summary>
    public class DataNavigateWorkHrNoteTotal : DACWorkHrNote, IDataNavigateDAC
    {
        #region IDataNavigateDAC 成员

        object IDataNavigateDAC.GetFirstId()
        {
            return base.GetFirstId(true, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return base.GetLastId(true, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The navigation id is cast to string and used as the document code. A non-string id
            // throws InvalidCastException, and a boxed -1 comes back when the query gives null.
            return base.GetNextId((string)id, true, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return base.GetPrevId((string)id, true, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal);
        }

        #endregion
    }
}
