namespace SelsaRo.U8.Framework.BE
{
    /// <summary>The data of a business item by property name (BusinessItem).</summary>
    public interface IBusinessDataItem
    {
        bool IsPropertyNull(string name);

        void SetPropertyNull(string name);
    }
}
