using System.Data;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>The contract of a document head (BusinessEntity) that an entity's own interface extends.</summary>
    public interface IBusinessEntity : IBusinessDataItem
    {
        DataSet DataObject { get; }

        EntityCommonItem CommonItem { get; }

        DataRowState ItemState { get; }

        bool IsBlank();

        void Pack();

        void Delete();

        void CheckStructureIntegrity();

        void CheckDataIntegrity();

        void CheckCoherence();
    }
}
