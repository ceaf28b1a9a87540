// Stand-in for the Steam client and its Workshop server: the state they would hold (the logged-in
// user, the app's items, the user's subscriptions, votes and achievements) kept in one JSON file
// named by the environment variable STEAMWORKS_STANDIN and written back on every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Steamworks
{
    internal class Standin
    {
        public const string EnvironmentVariable = "STEAMWORKS_STANDIN";

        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            Formatting = Formatting.Indented,
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// The state of the running client; null while the client is not initialised.
        /// </summary>
        public static Standin Current { get; private set; }

        public readonly object Sync = new object();

        private Standin(string filePath, StandinData data)
        {
            FilePath = filePath;
            Folder = Path.GetDirectoryName(filePath);
            Data = data;
        }

        public string FilePath { get; }

        public string Folder { get; }

        public StandinData Data { get; }

        public static void Start()
        {
            var path = Environment.GetEnvironmentVariable(EnvironmentVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new Exception("Steam is not running (" + EnvironmentVariable + " names no file).");
            }
            path = Path.GetFullPath(path);
            var data = JsonConvert.DeserializeObject<StandinData>(File.ReadAllText(path), settings);
            if (data?.User == null)
            {
                throw new Exception("Steam is not running (no logged-in user in " + path + ").");
            }
            Current = new Standin(path, data);
        }

        public static void Stop()
        {
            Current = null;
        }

        /// <summary>
        /// Writes the state back to the file; call it inside lock (Sync).
        /// </summary>
        public void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, settings));
        }

        /// <summary>
        /// A path from the file made absolute against the file's folder.
        /// </summary>
        public string FullPath(string path)
        {
            return string.IsNullOrEmpty(path) ? null : Path.GetFullPath(Path.Combine(Folder, path));
        }

        public ItemData FindItem(ulong id)
        {
            return Data.Items.FirstOrDefault(i => i.Id == id);
        }

        public AuthorData FindAuthor(ulong id)
        {
            return Data.User.Id == id ? Data.User : Data.Authors.FirstOrDefault(a => a.Id == id);
        }

        public bool IsUser(ulong id)
        {
            return Data.User.Id == id;
        }
    }

    internal class StandinData
    {
        public AuthorData User { get; set; }

        public List<AuthorData> Authors { get; set; } = new List<AuthorData>();

        public List<ItemData> Items { get; set; } = new List<ItemData>();

        /// <summary>
        /// Ids of the items the user subscribed to.
        /// </summary>
        public List<ulong> Subscriptions { get; set; } = new List<ulong>();

        /// <summary>
        /// The user's vote per item id: "up", "down" or "skip".
        /// </summary>
        public Dictionary<ulong, string> Votes { get; set; } = new Dictionary<ulong, string>();

        /// <summary>
        /// Achievement identifier to achieved.
        /// </summary>
        public Dictionary<string, bool> Achievements { get; set; } = new Dictionary<string, bool>();
    }

    internal class AuthorData
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Avatar PNG, relative to the file's folder.
        /// </summary>
        public string Avatar { get; set; }
    }

    internal class ItemData
    {
        public ulong Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public List<string> Tags { get; set; } = new List<string>();

        public ulong Owner { get; set; }

        public bool Public { get; set; }

        public int Subscriptions { get; set; }

        public int UniqueVisitors { get; set; }

        public int VotesUp { get; set; }

        public int VotesDown { get; set; }

        public DateTime Updated { get; set; }

        /// <summary>
        /// Preview PNG, relative to the file's folder (or absolute).
        /// </summary>
        public string Preview { get; set; }

        /// <summary>
        /// Content folder, relative to the file's folder (or absolute).
        /// </summary>
        public string Content { get; set; }

        public long FileSize { get; set; }

        public bool Installed { get; set; }
    }
}
