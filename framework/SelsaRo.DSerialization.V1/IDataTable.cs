using System.Data;

namespace SelsaRo.DSerialization.V1
{
    /// <summary>
    /// The DataTable queries a typed table offers through its table interface (IOrderDataTable, ...).
    /// </summary>
    public interface IDataTable
    {
        DataRow[] Select();
        DataRow[] Select(string filterExpression);
        DataRow[] Select(string filterExpression, string sort);
        DataRow[] Select(string filterExpression, string sort, DataViewRowState recordStates);
    }
}

// The row interfaces of 003 name these two namespaces in their using lines.
namespace SelsaRo.DSerialization.V1.Design { }
namespace SelsaRo.DSerialization.V1.Serialization { }
