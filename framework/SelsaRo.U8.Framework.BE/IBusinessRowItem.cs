using System.Data;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>The contract of a row of a business collection (BusinessRowItem) that an entity's own interface extends.</summary>
    public interface IBusinessRowItem : IBusinessDataItem
    {
        DataRow DataRow { get; }

        DataRowState ItemState { get; }

        bool IsBlank();

        void Pack();

        void Delete();

        void CheckStructureIntegrity();

        void CheckDataIntegrity();

        void CheckCoherence();
    }
}
