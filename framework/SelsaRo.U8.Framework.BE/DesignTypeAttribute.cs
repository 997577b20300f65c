using System;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>What a member of a business item is to its designer: InnerBehavior, a handler of the item's own events.</summary>
    public enum DesignType
    {
        InnerBehavior,
    }

    /// <summary>Marks a member of a business item with its DesignType; the running code does not read it.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class DesignTypeAttribute : Attribute
    {
        private readonly DesignType _type;

        public DesignTypeAttribute(DesignType type)
        {
            _type = type;
        }

        public DesignType Type
        {
            get { return _type; }
        }
    }
}
