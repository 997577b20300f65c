using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// The registry, the engine's caches and log4net's root logger are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Framework.Tests
{
    /// <summary>
    /// Registers the build output (bin/) as the program's install folder, as a start script does: the sign-in service
    /// reads its settings and data sources from bin/AppServer, the DAC engine its templates folder from there.
    /// </summary>
    internal static class InstallPath
    {
        public static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        public static void Use()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath"))
            {
                key.SetValue("", Bin);
            }
        }
    }
}
