using System;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// Converts between enum values, their member names and their display texts, through the
    /// display enum service. An enum value finds its display type by its own type name.
    /// </summary>
    public class DisplayEnumConvert
    {
        private static readonly DisplayEnumConvert __instance = new DisplayEnumConvert();

        private DisplayEnumConvert() { }

        public static DisplayEnumConvert Instance
        {
            get { return __instance; }
        }

        private static IDisplayEnumService __Service
        {
            get { return DefaultDisplayEnumService.Instance; }
        }

        /// <summary>The display text of an enum value of one of the display types.</summary>
        public string GetDisplayValue(Enum value)
        {
            return __Service.TransValue2Display(DisplayEnumConstDef.ConvertEnumType(value.GetType().Name), value);
        }

        /// <summary>The display text of a stored value (a member name, or "true"/"false").</summary>
        public string GetDisplayValueFromDataValue(EnumDisplayType type, string dataValue)
        {
            return __Service.TransStringValue2Display(type, dataValue);
        }

        public int GetEnumValueFromDisplayValue(EnumDisplayType type, string displayValue)
        {
            return __Service.TransDisplay2IntValue(type, displayValue);
        }

        public string GetEnumNameFromDisplayValue(EnumDisplayType type, string displayValue)
        {
            return __Service.TransDisplay2StringValue(type, displayValue);
        }

        /// <summary>The enum value (of the type the display type names) that a display text stands for.</summary>
        public Enum GetEnumValue(EnumDisplayType type, string displayValue)
        {
            Type enumType = SelsaRo.U8.Framework.AssemblyAssist.TypeBuffer.GetType(DefaultDisplayEnumService.ConDefaultEnumAssembly,
                DefaultDisplayEnumService.ConDefaultEnumNamespace + "." + type);
            return (Enum)Enum.Parse(enumType, GetEnumNameFromDisplayValue(type, displayValue));
        }
    }
}
