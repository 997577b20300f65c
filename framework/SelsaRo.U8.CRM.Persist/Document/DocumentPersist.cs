/*
 * Loads, saves and removes document rows of Crm_Document by OID, using the table and key logic of
 * EntityPersist.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Document;

namespace SelsaRo.U8.CRM.Persist.Document
{
    /// <summary>The persistence of the documents of an opportunity (Crm_Document).</summary>
    public class DocumentPersist : EntityPersist<DocumentData>
    {
        /// <summary>
        /// With SourceID as the parent column, LoadAllByID returns the documents whose SourceID
        /// equals the given OID.
        /// </summary>
        public DocumentPersist(CalledContext context)
            : base(context, "Crm_Document", "SourceID")
        {
        }
    }
}
