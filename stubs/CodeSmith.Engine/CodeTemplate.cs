// Stand-in for the CodeSmith template engine: a compiled template; its properties (the template's Property
// directives) are set by name from text, converted to the property's type.
using System;
using System.ComponentModel;
using System.Reflection;

namespace CodeSmith.Engine
{
    public abstract partial class CodeTemplate : Control
    {
        public void SetProperty(string propertyName, object value)
        {
            PropertyInfo property = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                throw new ArgumentException("The template has no property " + propertyName + ".", "propertyName");
            }
            if (value is string && property.PropertyType != typeof(string))
            {
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)value);
            }
            property.SetValue(this, value, null);
        }
    }
}
