using System;
using System.Collections;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>A list of FieldInfo, such as the cell edit states a screen is told to apply.</summary>
    [Serializable]
    public class FieldInfoList : CollectionBase
    {
        public FieldInfo this[int index]
        {
            get { return (FieldInfo)List[index]; }
        }

        public int Add(FieldInfo field)
        {
            return List.Add(field);
        }

        public bool Contains(FieldInfo field)
        {
            return List.Contains(field);
        }

        public void Remove(FieldInfo field)
        {
            List.Remove(field);
        }
    }
}
