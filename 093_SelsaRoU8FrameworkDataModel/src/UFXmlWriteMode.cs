using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Specifies options for UF DataSet.WriteXml(...).
    /// </summary>
    [Serializable]
    public enum UFXmlWriteMode
    {
        /// <summary>
        /// Write the current contents of the DataSet, including the inline schema.
        /// </summary>
        WriteSchema = 0,
        /// <summary>
        /// Write only the current contents of the DataSet without its inline schema.
        /// </summary>
        IgnoreSchema = 1,
        /// <summary>
        /// Write a UF DiffGram with proposed changes for the file.
        /// </summary>
        DiffGram = 2
    }
}
