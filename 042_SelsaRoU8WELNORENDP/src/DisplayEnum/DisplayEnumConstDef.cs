using System;

namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum
{
    /// <summary>The display types by name, as screens name them in their tasks.</summary>
    public sealed class DisplayEnumConstDef
    {
        private DisplayEnumConstDef() { }

        /// <summary>The display type of this name ("EnumSoType", ...); an unknown name throws.</summary>
        public static EnumDisplayType ConvertEnumType(string enumTypeName)
        {
            return (EnumDisplayType)Enum.Parse(typeof(EnumDisplayType), enumTypeName);
        }
    }
}
