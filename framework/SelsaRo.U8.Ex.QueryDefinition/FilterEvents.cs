using System;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>Called before a filter dialog shows a query's schema: the caller may set its items and rows.</summary>
    public delegate void BeforeFilterHandler(string queryCode, BeforeArgs e);

    /// <summary>Called when the filter is chosen, before its condition is built.</summary>
    public delegate void AfterFilterHandler(string queryCode, AfterArgs e);

    /// <summary>Called when a row's data item is picked: the caller may add, remove or lock rows.</summary>
    public delegate void SelectedKeyHandler(SelectedKeyArgs e);

    public partial class BeforeArgs : EventArgs
    {
        public BeforeArgs(DataItems dataItems, SchemaDetails schemaDetails)
        {
            DataItems = dataItems;
            SchemaDetails = schemaDetails;
        }

        public DataItems DataItems { get; private set; }
        public SchemaDetails SchemaDetails { get; private set; }
    }

    public partial class AfterArgs : EventArgs
    {
        public AfterArgs(SchemaDetails schemaDetails)
        {
            SchemaDetails = schemaDetails;
        }

        public SchemaDetails SchemaDetails { get; private set; }
    }

    public partial class SelectedKeyArgs : EventArgs
    {
        public string QueryCode { get; set; }
        public string Key { get; set; }
        public QuerySchemaDetail SchemaDetail { get; set; }
        public SchemaDetails SchemaDetails { get; set; }
        public DataItems DataItems { get; set; }
        public SchemaDetails AddedDetails { get; set; }
        public SchemaDetails DeletedDetails { get; set; }
    }
}
