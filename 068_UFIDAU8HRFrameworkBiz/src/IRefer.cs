/*
 * Defines reference-data lookups that return DataTables, by filter text or by catalog.
 */
using System.Data;

namespace UFIDA.U8.HR.Framework.Biz
{
    public interface IRefer
    {
        DataTable GetDataByFielter(string fielter);
        DataTable GetDataByCatalog(string catalog);
    }
}
