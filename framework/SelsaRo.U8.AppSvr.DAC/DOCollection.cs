using System.Collections;

namespace SelsaRo.U8.AppSvr.DAC.DODataTypeConvert
{
    /// <summary>The recordsets of a converted DataSet; Item counts from 1, as the COM collections do.</summary>
    public class DOCollection : IEnumerable
    {
        private readonly ArrayList items = new ArrayList();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(object item)
        {
            items.Add(item);
        }

        public object Item(int index)
        {
            return items[index - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
