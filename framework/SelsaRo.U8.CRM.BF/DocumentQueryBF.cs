/*
 * Lists the documents of one source, oldest first by creation date.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.ViewDO.Document;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>The documents of a source (1 an opportunity).</summary>
    public class DocumentQueryBF : BFBase
    {
        public IList GetDoucmentList(int sourceType, string sourceId)
        {
            // Both the source type and the source ID must match.
            return Try(() => Db.Select(typeof(DocumentViewData), "SELECT * FROM Crm_Document WHERE bcSourceType = @p0 AND SourceID = @p1 ORDER BY dCreatDate", sourceType, sourceId));
        }
    }
}
