using System;
using System.ComponentModel;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>A property grid category given as a resource id; the grid shows its text.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class LocalizeCategoryAttribute : CategoryAttribute
    {
        public LocalizeCategoryAttribute(string category) : base(category)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return ResourceHelper.GetString(value);
        }
    }

    /// <summary>A property name shown in the property grid, given as a resource id.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class LocalizeDisplayAttribute : DisplayNameAttribute
    {
        private readonly string key;

        public LocalizeDisplayAttribute(string key) : base(key)
        {
            this.key = key;
        }

        public override string DisplayName
        {
            get { return ResourceHelper.GetString(key); }
        }
    }

    /// <summary>A property description shown under the property grid, given as a resource id.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class LocalizeDescriptionAttribute : DescriptionAttribute
    {
        private readonly string key;

        public LocalizeDescriptionAttribute(string key) : base(key)
        {
            this.key = key;
        }

        public override string Description
        {
            get { return ResourceHelper.GetString(key); }
        }
    }
}
