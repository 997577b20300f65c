/*
 * Reports an item that lacks inner items it must have, listing their names, and optionally the
 * structure failures of items below it.
 */
using System;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>An item lacks inner items it must have, or items below it are incomplete.</summary>
    [Serializable]
    public class RowStructureIntegrityException : StructureIntegrityException
    {
        private readonly string[] missedInnerItems;

        /// <summary>
        /// Leaves the list of failing items below null.
        /// </summary>
        public RowStructureIntegrityException(BusinessItem source, string[] missedInnerItems)
            : this(source, missedInnerItems, null)
        {
        }

        public RowStructureIntegrityException(BusinessItem source, string[] missedInnerItems, StructureIntegrityException[] invalidItems)
            : base(source, "Structure of " + (source == null ? "?" : source.Name) + " is incomplete.", invalidItems)
        {
            this.missedInnerItems = missedInnerItems;
        }

        public string[] MissedInnerItems { get { return missedInnerItems; } }
    }
}
