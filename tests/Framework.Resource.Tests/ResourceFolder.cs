using System;
using System.IO;
using SelsaRo.U8.Framework.Resource;
using Xunit;

// The services keep their settings in statics (resource path, locale, trade id): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Framework.Resource.Tests
{
    /// <summary>
    /// Points the resource service at the folder the build ships (bin/Resources, i.e. &lt;install path&gt;\Resources),
    /// as ResSrvCommon.SetResPath does from the version file and the CurrentInstPath registry value.
    /// </summary>
    internal static class ResourceFolder
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Resources"));

        public static void Use()
        {
            ResSrvCommon.ResourcePath = Root;
        }
    }
}
