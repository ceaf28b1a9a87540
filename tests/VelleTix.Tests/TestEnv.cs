using System;
using System.IO;

namespace VelleTix.Tests
{
    /// <summary>
    /// Test data: a fresh writable copy of the Steam stand-in's sample for each use.
    /// </summary>
    public static class TestEnv
    {
        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vtx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Copies the sample to a new folder, points STEAMWORKS_STANDIN at it and returns the JSON file's path.
        /// </summary>
        public static string UseSampleCopy()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
            string target = NewTempDir();
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string json = Path.Combine(target, "workshop.json");
            Environment.SetEnvironmentVariable("STEAMWORKS_STANDIN", json);
            return json;
        }
    }
}
