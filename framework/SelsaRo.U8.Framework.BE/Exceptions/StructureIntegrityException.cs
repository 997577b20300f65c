/*
 * Reports an integrity failure in an entity's structure with the fixed code -1010201, and holds
 * the failures found beneath it, each itself a StructureIntegrityException, so failures can nest
 * as a tree.
 */
using System;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>An entity's structure is incomplete; the failures found below it are listed.</summary>
    [Serializable]
    public class StructureIntegrityException : BEException
    {
        /// <summary>
        /// Null when no failures below are listed, as with BlankCollectionException, which always
        /// passes null.
        /// </summary>
        private readonly StructureIntegrityException[] invalidItems;

        public StructureIntegrityException(BusinessItem source, string message, StructureIntegrityException[] invalidItems)
            : base(-1010201, source, message, null)
        {
            this.invalidItems = invalidItems;
        }

        public StructureIntegrityException[] InvalidStructureIntegrityItems { get { return invalidItems; } }
    }
}
