using System;

namespace SelsaRo.U8.Framework.BE.DataElement
{
    /// <summary>Marks a property of a business item whose value may be null (read back as null rather than a default).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BusinessPropertyNullableAttribute : Attribute
    {
        private readonly bool _nullable;

        public BusinessPropertyNullableAttribute(bool nullable)
        {
            _nullable = nullable;
        }

        public bool Nullable
        {
            get { return _nullable; }
        }
    }
}
