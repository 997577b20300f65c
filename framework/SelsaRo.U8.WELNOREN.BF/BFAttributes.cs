using System;

namespace SelsaRo.U8.WELNOREN.BF
{
    /// <summary>Marks a facade method that opens and ends its own transaction (it closes the call's shared connection first).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SelfTransactionManageBFAttribute : Attribute
    {
    }

    /// <summary>Marks a facade method that is also called through the COM interop of the older modules.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InteropInvokeBFAttribute : Attribute
    {
    }
}
