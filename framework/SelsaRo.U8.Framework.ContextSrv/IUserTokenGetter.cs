namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>Gives the token of the user signed in now, to tell when the user has changed.</summary>
    public interface IUserTokenGetter
    {
        string CurrentUserToken { get; }
    }
}
