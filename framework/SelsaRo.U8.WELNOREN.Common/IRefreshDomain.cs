namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// A cache (parameters, enum texts, document number formulas, ...) that reloads when the user
    /// context or the database data changed, and that can drop what it holds.
    /// </summary>
    public interface IRefreshDomain
    {
        void RefreshUserContext();
        void RefreshDataBaseData();
        void ClearData();
    }

    /// <summary>Registry of the caches, by key.</summary>
    public interface IRefreshDomainService
    {
        void Attach(string key, IRefreshDomain domain);
        void Detach(string key);
        IRefreshDomain GetDomain(string key);
    }
}
