/*
 * Four edge flags whose setters each notify borderChanged listeners, even when the new value
 * equals the old one. Clone and ToString read the fields directly.
 */
using System;
using System.ComponentModel;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>Which edges of a report element carry a border line; every toggle raises borderChanged.</summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BorderSide : ICloneable
    {
        private bool left, top, right, bottom;

        /// <summary>
        /// The event is kept out of serialization, so a serialized copy carries only the four flags
        /// and no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler borderChanged;

        public bool Left
        {
            get { return left; }
            set { left = value; OnBorderChanged(); }
        }

        public bool Top
        {
            get { return top; }
            set { top = value; OnBorderChanged(); }
        }

        public bool Right
        {
            get { return right; }
            set { right = value; OnBorderChanged(); }
        }

        public bool Bottom
        {
            get { return bottom; }
            set { bottom = value; OnBorderChanged(); }
        }

        /// <summary>A copy of the four flags without the listeners of this one.</summary>
        public object Clone()
        {
            // Clone writes the fields rather than the properties, so building the copy raises no
            // borderChanged event.
            BorderSide b = new BorderSide();
            b.left = left;
            b.top = top;
            b.right = right;
            b.bottom = bottom;
            return b;
        }

        public override string ToString()
        {
            // Gives, for example, "True,False,True,False" when only left and right are set.
            return string.Format("{0},{1},{2},{3}", left, top, right, bottom);
        }

        private void OnBorderChanged()
        {
            if (borderChanged != null)
                borderChanged(this, EventArgs.Empty);
        }
    }
}
