using System;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>
    /// Base of the objects a designer shows in a property grid. EndInit reads the properties of the object's
    /// type into PropertyCommands, each visible as its Browsable attribute says and read-only as its ReadOnly
    /// attribute says; the object may then hide or lock properties through PropertyCommands. The grid sees only
    /// the visible properties, under the names their DisplayText attributes give.
    /// </summary>
    public class TextCustomTypeDescriptor : ICustomTypeDescriptor
    {
        private PropertyCommands _propertyCommands = new PropertyCommands();

        [Browsable(false)]
        public PropertyCommands PropertyCommands
        {
            get { return _propertyCommands; }
        }

        /// <summary>Reads the commands once; later calls keep what the object has set.</summary>
        public void EndInit()
        {
            if (_propertyCommands.Count > 0)
                return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, true))
                _propertyCommands.Add(new PropertyCommand(pd.Name, pd.IsBrowsable, pd.IsReadOnly));
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            EndInit();
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, true))
            {
                PropertyCommand command = _propertyCommands[pd.Name];
                if (command != null && !command.Visible)
                    continue;
                result.Add(new TextPropertyDescriptor(pd, command != null ? command.ReadOnly : pd.IsReadOnly));
            }
            return result;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        /// <summary>A property as the grid shows it: its display text and the read-only state of its command.</summary>
        private class TextPropertyDescriptor : PropertyDescriptor
        {
            private PropertyDescriptor _inner;
            private bool _readOnly;

            public TextPropertyDescriptor(PropertyDescriptor inner, bool readOnly)
                : base(inner)
            {
                _inner = inner;
                _readOnly = readOnly;
            }

            public override string DisplayName
            {
                get
                {
                    DisplayTextAttribute text = _inner.Attributes[typeof(DisplayTextAttribute)] as DisplayTextAttribute;
                    return text != null ? text.Text : _inner.DisplayName;
                }
            }

            public override bool IsReadOnly { get { return _readOnly; } }
            public override bool IsBrowsable { get { return true; } }
            public override Type ComponentType { get { return _inner.ComponentType; } }
            public override Type PropertyType { get { return _inner.PropertyType; } }
            public override bool CanResetValue(object component) { return _inner.CanResetValue(component); }
            public override object GetValue(object component) { return _inner.GetValue(component); }
            public override void ResetValue(object component) { _inner.ResetValue(component); }
            public override void SetValue(object component, object value) { _inner.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return _inner.ShouldSerializeValue(component); }
        }
    }
}
