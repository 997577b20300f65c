/*
 * Wraps DocumentBO for a source's documents, passing view data converted with To in and converting
 * the BO's returned data back to DocumentViewData.
 */
using System;
using SelsaRo.U8.CRM.BO.Document;
using SelsaRo.U8.CRM.DO.Document;
using SelsaRo.U8.CRM.ViewDO.Document;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>The documents of an opportunity (or another source): new, saved, removed.</summary>
    public class DocumentBF : BFBase
    {
        public DocumentViewData CreateDocument(int sourceType, string sourceId)
        {
            // sourceType and sourceId tie the new document to its source.
            return Try(() => To<DocumentViewData>(Bo<DocumentBO>().Create(sourceType, sourceId)));
        }

        public DocumentViewData SaveDocument(DocumentViewData document)
        {
            return Try(() => To<DocumentViewData>(Bo(new DocumentBO(To<DocumentData>(document))).Save()));
        }

        public void RemoveDocument(string oid)
        {
            Try(() => Bo<DocumentBO>().Remove(oid));
        }
    }
}
