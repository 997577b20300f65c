/*
 * Holds one tracked table's name, caption and fields, set once in the constructor and only read
 * afterwards through the IVariationBillTable properties.
 */
using System;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>A tracked table of a bill type as variationbilltable and variationbillfield define it.</summary>
    [Serializable]
    public class VariationBillTable : IVariationBillTable
    {
        private readonly string _tableName;
        private readonly string _caption;
        /// <summary>
        /// The array reference is stored as given, so Fields returns that same array to every
        /// caller.
        /// </summary>
        private readonly VariationBillField[] _fields;

        public VariationBillTable(string tableName, string caption, VariationBillField[] fields)
        {
            _tableName = tableName;
            _caption = caption;
            _fields = fields;
        }

        public string TableName { get { return _tableName; } }

        public string Caption { get { return _caption; } }

        public VariationBillField[] Fields { get { return _fields; } }
    }
}
