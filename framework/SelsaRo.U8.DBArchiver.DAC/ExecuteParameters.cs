using System.Collections;

namespace SelsaRo.U8.DBArchiver.DAC
{
    /// <summary>The values of a command's parameters, by parameter name, in the order they were added.</summary>
    public class ExecuteParameters : IEnumerable
    {
        private readonly ArrayList _names = new ArrayList();
        private readonly Hashtable _values = new Hashtable();

        public void Add(string name, object value)
        {
            if (!_values.ContainsKey(name)) _names.Add(name);
            _values[name] = value;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (string name in _names)
            {
                yield return new DictionaryEntry(name, _values[name]);
            }
        }
    }
}
