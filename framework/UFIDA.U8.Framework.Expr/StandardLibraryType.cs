// The expression engine's function libraries (framework code missing from the repo, written from its callers).
namespace UFIDA.U8.Framework.Expr
{
    public enum StandardLibraryType
    {
        None = 0,
        Math = 1,
        String = 2,
        Logic = 4,
        All = Math | String | Logic
    }
}
