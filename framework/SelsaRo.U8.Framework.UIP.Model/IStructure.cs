namespace SelsaRo.U8.Framework.UIP.Model
{
    /// <summary>One record of a DataView, read and written by property name.</summary>
    public interface IStructure
    {
        object GetProperty(string propertyName);

        string GetPropertyAsString(string propertyName);

        void SetProperty(string propertyName, string value);

        void SetPropertyNull(string propertyName);
    }
}
