namespace SelsaRo.U8.Framework.Common
{
    /// <summary>The action a client asks a business facade to run, named "Assembly.Class.Method".</summary>
    public interface IClientActionBase
    {
        string ActionName { get; }
    }
}
