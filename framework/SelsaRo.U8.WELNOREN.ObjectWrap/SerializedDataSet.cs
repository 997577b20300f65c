using System;
using System.Data;
using SelsaRo.U8.WELNOREN.ObjectWrap.Serialize;

namespace SelsaRo.U8.WELNOREN.ObjectWrap.Serialize.Specialized
{
    /// <summary>A DataSet (typed or not) packed in the DataSet's binary remoting format.</summary>
    [Serializable]
    public class SerializedDataSet : SerializedObject
    {
        public SerializedDataSet(DataSet value)
            : base(__Binary(value))
        {
        }

        private static DataSet __Binary(DataSet value)
        {
            value.RemotingFormat = SerializationFormat.Binary;
            return value;
        }
    }
}
