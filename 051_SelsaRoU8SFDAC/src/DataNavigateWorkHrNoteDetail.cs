/*
 * Adapts the work-hour note data access class to the record-navigation interface, with all four
 * lookups passing true and the WorkNote style to the base methods.
 */
namespace SelsaRo.U8.SF.DAC
{
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DAC;

    public class DataNavigateWorkHrNoteDetail : DACWorkHrNote, IDataNavigateDAC
    {
        object IDataNavigateDAC.GetFirstId()
        {
            return base.GetFirstId(true, EnumWorkHrNoteStyle.WorkNote);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return base.GetLastId(true, EnumWorkHrNoteStyle.WorkNote);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The id must be a string or null, as any other type makes this cast throw
            // InvalidCastException; the same holds for the previous-id lookup.
            return base.GetNextId((string)id, true, EnumWorkHrNoteStyle.WorkNote);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return base.GetPrevId((string)id, true, EnumWorkHrNoteStyle.WorkNote);
        }
    }
}
