using System;

namespace SelsaRo.U8.Framework.BE.DataElement
{
    /// <summary>Marks a property of a business item as one of its data; the flag tells whether the user may leave it empty.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BusinessPropertyAttribute : Attribute
    {
        private readonly bool _nullable;

        public BusinessPropertyAttribute(bool nullable)
        {
            _nullable = nullable;
        }

        public bool Nullable
        {
            get { return _nullable; }
        }
    }
}
