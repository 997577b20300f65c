using System;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>Access to the items of a business collection by position or by row key.</summary>
    public interface IBusinessRowItemContainer
    {
        int Count { get; }

        BusinessRowItem this[int index] { get; }

        BusinessRowItem this[Guid id] { get; }

        BusinessRowItem Insert(int index);

        void Remove(BusinessRowItem item);

        void Remove(int index);
    }
}
