// Stand-in for the maker's common library BLCommon (ResManager, LanguageData): texts of the
// current language read from the language files, one flat JSON object per language.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace BLCommon
{
    /// <summary>
    /// A language file found in the language folder: its name (without extension) and its caption.
    /// </summary>
    public class LanguageData
    {
        public string FileName { get; set; }
        public string LanguageCaption { get; set; }
    }

    /// <summary>
    /// Texts by key for the current language. English is the keys themselves (CurrentLang "");
    /// any other language is the file &lt;folder&gt;/&lt;CurrentLang&gt;.json.
    /// </summary>
    public static class ResManager
    {
        private const string CaptionKey = "LanguageCaption";
        private static string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
        private static string currentLang = "";
        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        public static event Action LangChaged;

        /// <summary>
        /// An empty folder means the folder "Lang" beside the executable. The starting language is
        /// the file named cultureName when it exists, else English.
        /// </summary>
        public static void Init(string cultureName, string folder)
        {
            ResManager.folder = string.IsNullOrEmpty(folder)
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang")
                : IOHelper.ToLocalPath(folder);
            currentLang = File.Exists(GetLangFile(cultureName)) ? cultureName : "";
            texts = ReadFile(currentLang);
        }

        /// <summary>
        /// The current language file's name, "" for English. Null or a name without a file means
        /// English; a change raises LangChaged.
        /// </summary>
        public static string CurrentLang
        {
            get { return currentLang; }
            set
            {
                string lang = File.Exists(GetLangFile(value)) ? value : "";
                if (lang == currentLang) return;
                texts = ReadFile(lang);
                currentLang = lang;
                LangChaged?.Invoke();
            }
        }

        /// <summary>
        /// The current language's text for key, else the key itself.
        /// </summary>
        public static string GetRes(string key)
        {
            if (key != null && texts.TryGetValue(key, out string text) && text != null) return text;
            return key;
        }

        /// <summary>
        /// Every language file of the folder, ordered by name; English is not listed.
        /// </summary>
        public static List<LanguageData> GetAlllangs()
        {
            if (!Directory.Exists(folder)) return new List<LanguageData>();
            return Directory.GetFiles(folder, "*.json")
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f =>
                {
                    string name = Path.GetFileNameWithoutExtension(f);
                    ReadFile(name).TryGetValue(CaptionKey, out string caption);
                    return new LanguageData { FileName = name, LanguageCaption = caption ?? name };
                })
                .ToList();
        }

        private static string GetLangFile(string lang)
        {
            if (string.IsNullOrEmpty(lang) || lang.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return null;
            return Path.Combine(folder, lang + ".json");
        }

        private static Dictionary<string, string> ReadFile(string lang)
        {
            string file = GetLangFile(lang);
            try
            {
                if (file != null && File.Exists(file))
                    return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file))
                        ?? new Dictionary<string, string>();
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex, "Language file " + file);
            }
            return new Dictionary<string, string>();
        }
    }
}
