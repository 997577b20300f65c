using System;

namespace SelsaRo.U8.DBArchiver.Core.Filter
{
    /// <summary>The filter a task selects its rows by; each kind of task has its own.</summary>
    [Serializable]
    public abstract class ConditionBase
    {
    }
}
