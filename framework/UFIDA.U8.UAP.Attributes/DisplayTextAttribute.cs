using System;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>The name under which the property grid shows a property.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class DisplayTextAttribute : Attribute
    {
        private string _text;

        public DisplayTextAttribute(string text)
        {
            _text = text;
        }

        public string Text
        {
            get { return _text; }
        }
    }
}
