// STAND-IN install step for the PLC tool: writes to the registry what an installed edition leaves
// there for the editor (CProcess, CUnityApp), and makes the libset folder with the library that the
// editor's RTU_Library resource names. Run by the README's start command and by the tests that
// need it, never by the program itself:  mono UnityProBroker.exe [folder]
using System;
using System.IO;
using Microsoft.Win32;

namespace UnityProBroker
{
    public static class Install
    {
        public const string Edition = "Unity Pro XL";
        public const string Version = "4.0.0";
        public const string RtuLibrary = "Unity_Pro_Application";
        public const string LibsetKey = @"SOFTWARE\Zallanex Electric\UnityTypesLibrary\ProductVersion0\Install";

        /// <summary>Installs under the given folder; returns the libset path.</summary>
        public static string Run(string folder)
        {
            string libset = Path.Combine(folder, "Libset");
            string custom = Path.Combine(folder, "CustomLib");
            Directory.CreateDirectory(Path.Combine(libset, RtuLibrary));
            Directory.CreateDirectory(custom);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Zallanex Electric\" + Edition))
            {
                key.SetValue("Version", Version);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LibsetKey))
            {
                key.SetValue("LibsetPath", libset);
                key.SetValue("CustomPath", custom);
            }
            return libset;
        }

        public static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "PlcToolStandIn");
            Console.WriteLine("PLC tool stand-in installed, libset at " + Run(Path.GetFullPath(folder)));
            return 0;
        }
    }
}
