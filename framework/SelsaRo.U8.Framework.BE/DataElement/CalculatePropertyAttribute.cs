using System;

namespace SelsaRo.U8.Framework.BE.DataElement
{
    /// <summary>Marks a property of a business item that is worked out from its data (a lookup), not stored.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CalculatePropertyAttribute : Attribute
    {
    }
}
