namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>Whether the property grid shows one property of an object, and whether it may be edited there.</summary>
    public class PropertyCommand
    {
        public PropertyCommand(string name, bool visible, bool readOnly)
        {
            Name = name;
            Visible = visible;
            ReadOnly = readOnly;
        }

        public string Name { get; private set; }
        public bool Visible { get; set; }
        public bool ReadOnly { get; set; }
    }
}
