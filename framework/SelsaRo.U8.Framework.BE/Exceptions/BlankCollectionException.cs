using System;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>A collection that must have items has none.</summary>
    [Serializable]
    public class BlankCollectionException : StructureIntegrityException
    {
        public BlankCollectionException(BusinessItem source)
            : base(source, "Collection " + (source == null ? "?" : source.Name) + " is empty.", null)
        {
        }
    }
}
