/*
 * Defines serializable user-setting and image records, and an app record that builds its icon URL
 * from ID and Icon and raises a change notification when its icon bytes change.
 */
using BLCommon;

using System;
using System.Drawing;

namespace VelleTix
{
    [Serializable]
    public class SVLUserSetupData {
        public string Lang { get; set; }
        public string Skin { get; set; }
        public bool MinimizeShowInTaskBar { get; set; }
        public bool ShowExtensions { get; set; } = false;
    }
    [Serializable]
    public class TORRINORImageData {
        public string Path { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Skipped by Newtonsoft JSON, so only Path and FileName are written.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string OrderName { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public Image ImgData { get; set; }
    }

    public class AppInfo : BaseDataObject
    {
        private byte[] _IconData = null;

        public UInt32 ID { get; set; } = 0;

        public string Name { get; set; } = string.Empty;

        public string Icon { get; set; } = string.Empty;
        public string IconUrl {
            get {
                // ID is unsigned, so this means ID 0; for example, ID 440 with Icon "abc" gives
                // .../apps/440/abc.jpg.
                if (ID <= 0 || Icon.IsNullorEmpty()) return string.Empty;
                return @"https://cdn.cloudflare.steamstatic.com/steamcommunity/public/images/apps/" + ID.ToString() + @"/" + Icon + @".jpg";
            }
        }

        /// <summary>
        /// Compares array references, not contents, so assigning an equal copy still notifies.
        /// </summary>
        public byte[] IconData { get { return _IconData; } set { if (_IconData != value) { _IconData = value; OnPropertyChanged("IconData", value); } } }

        public override string ToString()
        {
            return ID.ToString();
        }

        public UInt32 ToolsID { get; set; } = 0;
    }
}
