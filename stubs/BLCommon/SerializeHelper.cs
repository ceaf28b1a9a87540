// Stand-in for the maker's common library BLCommon (SerializeHelper): objects kept as JSON files
// with Newtonsoft.Json.
using System;
using System.IO;
using Newtonsoft.Json;

namespace BLCommon
{
    public static class SerializeHelper
    {
        /// <summary>
        /// The object read from the JSON file, or null when the file is missing or unreadable.
        /// </summary>
        public static T GetData<T>(string path) where T : class
        {
            try
            {
                string file = IOHelper.ToLocalPath(path);
                if (!File.Exists(file)) return null;
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(file));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes obj as JSON, creating the folder; write errors reach the caller.
        /// </summary>
        public static void SaveData(object obj, string path)
        {
            string file = Path.GetFullPath(IOHelper.ToLocalPath(path));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(obj, Formatting.Indented));
        }
    }
}
