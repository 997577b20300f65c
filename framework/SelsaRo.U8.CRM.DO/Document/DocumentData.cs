/*
 * Holds one attached document as a serializable set of properties, including its source, size and
 * address. The key and timestamp come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Document
{
    /// <summary>The persisted form of the CRM's Document (the fields of its view, DocumentViewData).</summary>
    [Serializable]
    public class DocumentData : DataObject
    {
        public int AutoID { get; set; }
        /// <summary>
        /// bcSourceType is a plain int. SourceType.Opportunity equals 1, so comparing the two needs
        /// a cast, and the default 0 matches no SourceType member.
        /// </summary>
        public int bcSourceType { get; set; }
        public string SourceID { get; set; }
        public string cDocCode { get; set; }
        public string cSubject { get; set; }
        public decimal fFileSize { get; set; }
        public string cDocAddress { get; set; }
        public string cCreator { get; set; }
        public System.DateTime dCreatDate { get; set; }
        public string cRevisor { get; set; }
        public string cMemo { get; set; }
    }
}
