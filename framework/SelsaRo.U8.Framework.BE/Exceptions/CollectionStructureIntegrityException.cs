/*
 * Gathers the structure failures of a collection's items into one exception, as
 * BusinessRowCollection.CheckStructureIntegrity throws it.
 */
using System;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>Items of a collection are incomplete. The source collection is not serialized.</summary>
    [Serializable]
    public class CollectionStructureIntegrityException : StructureIntegrityException
    {
        [NonSerialized]
        private readonly BusinessRowCollection collection;

        public CollectionStructureIntegrityException(BusinessRowCollection source, StructureIntegrityException[] invalidItems)
            : base(null, "Structure of " + (source == null ? "?" : source.Name) + " is incomplete.", invalidItems)
        {
            // The base gets null as its source, so the collection is kept here and exposed only
            // through this type's SourceObject.
            collection = source;
        }

        public new BusinessRowCollection SourceObject { get { return collection; } }
    }
}
