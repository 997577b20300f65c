namespace SelsaRo.U8.CRM.DO.Document
{
    /// <summary>What a document belongs to (Crm_Document.bcSourceType).</summary>
    public enum SourceType
    {
        Opportunity = 1
    }
}
