// Stand-in for the Steamworks library (namespace Steamworks): client init/shutdown, the user's id,
// friends (authors), achievements and Workshop deletes, all kept in the stand-in's JSON file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace Steamworks
{
    public static class SteamClient
    {
        public static bool IsValid
        {
            get { return Standin.Current != null; }
        }

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public static SteamId SteamId
        {
            get { return Require().Data.User.Id; }
        }

        /// <summary>
        /// Loads the file named by STEAMWORKS_STANDIN; throws as Steam does when it is not running
        /// (variable unset, file missing) or when the client is already initialised.
        /// </summary>
        public static void Init(uint appId)
        {
            if (IsValid)
            {
                throw new Exception("Calling SteamClient.Init but is already initialized");
            }
            Standin.Start();
        }

        public static void Shutdown()
        {
            Standin.Stop();
        }

        internal static Standin Require()
        {
            return Standin.Current ?? throw new Exception("Steam is not initialized.");
        }
    }

    public struct SteamId
    {
        public ulong Value;

        public static implicit operator SteamId(ulong value)
        {
            return new SteamId { Value = value };
        }

        public static implicit operator ulong(SteamId id)
        {
            return id.Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public enum Result
    {
        OK = 1,
        Fail = 2,
        FileNotFound = 9,
        AccessDenied = 15,
        LimitExceeded = 25
    }

    /// <summary>
    /// An author as the Workshop shows them.
    /// </summary>
    public class Friend
    {
        public Friend(SteamId id)
        {
            Id = id;
            Name = Standin.Current?.FindAuthor(id.Value)?.Name ?? "[unknown]";
        }

        public SteamId Id { get; }

        public string Name { get; }

        public string DispalyName
        {
            get { return Name; }
        }

        public string Url
        {
            get { return "https://steamcommunity.com/profiles/" + Id; }
        }

        /// <summary>
        /// The author's avatar PNG from the file; null when there is none.
        /// </summary>
        public Task<Data.Image?> GetMediumAvatarAsync()
        {
            return Task.Run(() =>
            {
                var standin = Standin.Current;
                var path = standin?.FullPath(standin.FindAuthor(Id.Value)?.Avatar);
                if (path == null || !System.IO.File.Exists(path))
                {
                    return (Data.Image?)null;
                }
                using (var bitmap = new Bitmap(path))
                {
                    return Data.Image.FromBitmap(bitmap);
                }
            });
        }

        public override string ToString()
        {
            return DispalyName;
        }
    }

    public static class SteamFriends
    {
        /// <summary>
        /// True when the user is unknown to the stand-in, i.e. a request would still be pending.
        /// </summary>
        public static bool RequestUserInformation(SteamId id, bool nameOnly = true)
        {
            return SteamClient.Require().FindAuthor(id.Value) == null;
        }
    }

    public class Achievement
    {
        internal Achievement(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }

        /// <summary>
        /// Marks the achievement achieved and writes the file.
        /// </summary>
        public bool Trigger(bool apply = true)
        {
            var standin = Standin.Current;
            if (standin == null)
            {
                return false;
            }
            lock (standin.Sync)
            {
                if (!standin.Data.Achievements.ContainsKey(Identifier))
                {
                    return false;
                }
                standin.Data.Achievements[Identifier] = true;
                standin.Save();
            }
            return true;
        }
    }

    public static class SteamUserStats
    {
        public static IEnumerable<Achievement> Achievements
        {
            get
            {
                var standin = Standin.Current;
                if (standin == null)
                {
                    return Enumerable.Empty<Achievement>();
                }
                lock (standin.Sync)
                {
                    return standin.Data.Achievements.Keys.Select(k => new Achievement(k)).ToList();
                }
            }
        }
    }

    public static class SteamUGC
    {
        /// <summary>
        /// Deletes one of the user's own items; false for another author's item, an unknown id or
        /// when the client is not initialised.
        /// </summary>
        public static Task<bool> DeleteFileAsync(Data.PublishedFileId id)
        {
            var standin = Standin.Current;
            if (standin == null)
            {
                return Task.FromResult(false);
            }
            lock (standin.Sync)
            {
                var item = standin.FindItem(id.Value);
                if (item == null || !standin.IsUser(item.Owner))
                {
                    return Task.FromResult(false);
                }
                standin.Data.Items.Remove(item);
                standin.Data.Subscriptions.Remove(id.Value);
                standin.Data.Votes.Remove(id.Value);
                standin.Save();
            }
            return Task.FromResult(true);
        }
    }
}
