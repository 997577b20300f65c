namespace SelsaRo.U8.Framework.InvokeService.Context
{
    /// <summary>Whether a server service enters (Login) or leaves (Logout) its service context.</summary>
    public enum ContextServiceOption
    {
        Login,
        Logout,
    }
}
