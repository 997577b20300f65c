using System;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>Who created and last changed an entity, and when.</summary>
    public interface IEntityCommonItem
    {
        string CreateUser { get; }
        DateTime CreateDate { get; }
        DateTime CreateTime { get; }
        string ModifyUser { get; }
        DateTime ModifyDate { get; }
        DateTime ModifyTime { get; }

        bool IsPropertyNull(string name);
    }
}
