namespace SelsaRo.U8.Framework.Common
{
    /// <summary>What a service call returns: its data object and named values in Datas.</summary>
    public interface IServiceReturn
    {
        U8NameValueCollection Datas { get; set; }
    }
}
