namespace SelsaRo.U8.Framework.Common
{
    /// <summary>Values by name: the parameters of a service call read as a name-value collection.</summary>
    public interface IU8NameValueCollection
    {
        object this[string name] { get; set; }
    }
}
