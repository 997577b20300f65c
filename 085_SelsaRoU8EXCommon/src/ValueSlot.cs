/*
 * Pairs a key and a value with a tick count; the two-argument constructor sets Ticks to 0.
 */
using System;

namespace SelsaRo.U8.EX.Common
{
    internal class ValueSlot<TKey, TValue>
    {
        public TKey Key;
        public TValue Value;
        public Int64 Ticks;


        public ValueSlot(TKey key, TValue value)
            : this(key, value, 0)
        {
        }
        public ValueSlot(TKey key, TValue value, Int64 ticks)
        {
            this.Key = key;
            this.Value = value;
            this.Ticks = ticks;
        }
    }
}
