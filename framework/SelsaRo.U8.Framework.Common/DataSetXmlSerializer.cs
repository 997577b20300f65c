using System;
using System.Data;
using System.IO;

namespace SelsaRo.U8.Framework.Common
{
    /// <summary>Gives back a typed DataSet from the data object of a service return.</summary>
    public class DataSetXmlSerializer
    {
        private static readonly DataSetXmlSerializer instance = new DataSetXmlSerializer();

        public static DataSetXmlSerializer Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// A DataSet of the given type filled from data: a DataSet is merged in, a string is read
        /// as DataSet XML (with or without schema, or a diffgram).
        /// </summary>
        public DataSet Deserialize(object data, Type dataSetType)
        {
            DataSet ds = (DataSet)Activator.CreateInstance(dataSetType);
            if (data is DataSet)
            {
                ds.Merge((DataSet)data);
            }
            else if (data != null)
            {
                ds.ReadXml(new StringReader((string)data));
            }
            return ds;
        }
    }
}
