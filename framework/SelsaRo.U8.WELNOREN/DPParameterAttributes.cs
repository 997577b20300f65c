using System;

namespace SelsaRo.U8.WELNOREN
{
    /// <summary>How a query condition compares its field with the value given.</summary>
    public enum EnumDPParameterType
    {
        Equal,
        GreaterThanOREqual,
        LessThanOREqual,
        LogicalOperate,
    }

    /// <summary>The kinds of value translation a condition names (typeof(EnumTranslatorType) marks a translation by kind name).</summary>
    public enum EnumTranslatorType
    {
        ReferInfo,
        RefType,
    }

    /// <summary>What a column of a result grid is.</summary>
    public enum GridPropertyCategory
    {
        Normal,
        RowSelect,
    }

    /// <summary>
    /// Marks a property of a query screen as a query condition: its name, type, caption, the field
    /// it compares and how. The UI engine builds the condition panel from these.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParameterAttribute : Attribute
    {
        public readonly string Name;
        public readonly Type Type;
        public readonly string Caption;
        public readonly string Field;
        public readonly EnumDPParameterType ParameterType;

        /// <summary>A value the screen takes with the query but compares with no field.</summary>
        public ParameterAttribute(string name, Type type, string caption)
            : this(name, type, caption, null, EnumDPParameterType.Equal)
        {
        }

        public ParameterAttribute(string name, Type type, string caption, string field, EnumDPParameterType parameterType)
        {
            Name = name;
            Type = type;
            Caption = caption;
            Field = field;
            ParameterType = parameterType;
        }
    }

    /// <summary>How a condition's value is translated: by a reference (kind, condition, field) or within a range to a reference type.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParameterTranslateAttribute : Attribute
    {
        public readonly Type TranslatorType;
        public readonly string Kind;
        public readonly string Name;
        public readonly string Field;
        public readonly int MinValue;
        public readonly int MaxValue;

        public ParameterTranslateAttribute(Type translatorType, string kind, string name, string field)
        {
            TranslatorType = translatorType;
            Kind = kind;
            Name = name;
            Field = field;
        }

        public ParameterTranslateAttribute(Type translatorType, string kind, int minValue, int maxValue, string field)
        {
            TranslatorType = translatorType;
            Kind = kind;
            MinValue = minValue;
            MaxValue = maxValue;
            Field = field;
        }
    }

    /// <summary>The reference a condition picks its value from: module, reference program, key and display fields.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParameterFieldPropertyAttribute : Attribute
    {
        public readonly int Kind;
        public readonly string Name;
        public readonly string Caption;
        public readonly string Module;
        public readonly string Reference;
        public readonly string KeyField;
        public readonly string DisplayField;

        public ParameterFieldPropertyAttribute(int kind, string name, string caption, string module, string reference, string keyField, string displayField)
        {
            Kind = kind;
            Name = name;
            Caption = caption;
            Module = module;
            Reference = reference;
            KeyField = keyField;
            DisplayField = displayField;
        }
    }

    /// <summary>Marks a property of a query screen as a column of its result grid.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DetailParameterAttribute : Attribute
    {
        public readonly string Name;
        public readonly Type Type;
        public readonly string Caption;
        public readonly string Field;

        public DetailParameterAttribute(string name, Type type, string caption, string field)
        {
            Name = name;
            Type = type;
            Caption = caption;
            Field = field;
        }
    }

    /// <summary>How a result column's value is translated.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DetailParameterTranslateAttribute : ParameterTranslateAttribute
    {
        public DetailParameterTranslateAttribute(Type translatorType, string kind, string name, string field)
            : base(translatorType, kind, name, field)
        {
        }
    }

    /// <summary>Where a result column stands in the grid and what it is.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DetailParameterGridAttribute : Attribute
    {
        public readonly int Index;
        public readonly int Width;
        public readonly GridPropertyCategory Category;

        public DetailParameterGridAttribute(int index, int width, GridPropertyCategory category)
        {
            Index = index;
            Width = width;
            Category = category;
        }
    }
}
