/*
 * Reports the properties of one item that are null where they may not be, under the number
 * -1010202, with the exceptions of items below it.
 */
using System;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>An item has properties that are null (or wrong) where they may not be.</summary>
    [Serializable]
    public class DataIntegrityException : BEException
    {
        private readonly string[] nullProperties;
        private readonly DataIntegrityException[] inner;

        /// <summary>
        /// For an item named Head with nullProperties Code and Date the message reads "Data of Head
        /// is incomplete: Code, Date"; a null list leaves the tail empty.
        /// </summary>
        public DataIntegrityException(BusinessItem source, string[] nullProperties, DataIntegrityException[] inner)
            : base(-1010202, source, "Data of " + (source == null ? "?" : source.Name) + " is incomplete: " + string.Join(", ", nullProperties ?? new string[0]), null)
        {
            // Kept as given, so NullProperties may still return null.
            this.nullProperties = nullProperties;
            this.inner = inner;
        }

        public string[] NullProperties { get { return nullProperties; } }

        public DataIntegrityException[] InnerDataIntegrityExceptions { get { return inner; } }
    }
}
