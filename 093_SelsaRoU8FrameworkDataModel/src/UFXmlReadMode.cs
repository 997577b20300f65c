using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Specifies options for UF DataSet.ReadXml(...).
    /// </summary>
    [Serializable]
    public enum UFXmlReadMode
    {
        /// <summary>
        /// Read the Xml data, default to ReadSchema
        /// </summary>
        Auto = 0,
        /// <summary>
        /// Read the Xml data including inline schema.
        /// </summary>
        ReadSchema = 1,
        /// <summary>
        /// Read only the Xml data, ignoring any inline schema.
        /// </summary>
        IgnoreSchema = 2,
        /// <summary>
        /// Read the Xml data and infer the schema by using the current schema in the DataSet as well as any inline schema and extending the schema if the data does not fit the current schema.
        /// </summary>
        InferSchema = 3,
        /// <summary>
        /// Read a DiffGram with proposed changes for the file.
        /// </summary>
        DiffGram = 4,
        /// <summary>
        /// Read document fragments.
        /// </summary>
        Fragment = 5
    }
}
