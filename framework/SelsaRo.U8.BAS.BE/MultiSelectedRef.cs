using System;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// Several yes/no options kept in one number: the option at position i of the names is bit i
    /// (1, 2, 4, ...) of the value. An option reads 1 when chosen, 0 when not.
    /// </summary>
    [Serializable]
    public class MultiSelectedRef
    {
        private readonly string[] __names;
        private int __value;

        public MultiSelectedRef(string[] names, int value)
        {
            __names = names;
            __value = value;
        }

        public int this[string name]
        {
            get { return (__value >> __Bit(name)) & 1; }
            set
            {
                int bit = 1 << __Bit(name);
                __value = value != 0 ? __value | bit : __value & ~bit;
            }
        }

        /// <summary>The option at position index: 1 when chosen, 0 when not.</summary>
        public int this[int index]
        {
            get { return (__value >> index) & 1; }
        }

        /// <summary>The options as one number.</summary>
        public int SelectesValue
        {
            get { return __value; }
            set { __value = value; }
        }

        private int __Bit(string name)
        {
            int i = Array.IndexOf(__names, name);
            if (i < 0) throw new ArgumentException("No option " + name + ".", "name");
            return i;
        }
    }
}
