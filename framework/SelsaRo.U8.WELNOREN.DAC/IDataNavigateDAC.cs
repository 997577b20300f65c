namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// Record navigation of a document's DAC: the key of the first, last, next and previous record.
    /// </summary>
    public interface IDataNavigateDAC
    {
        object GetFirstId();
        object GetLastId();
        object GetNextId(object id);
        object GetPrevId(object id);
    }
}
